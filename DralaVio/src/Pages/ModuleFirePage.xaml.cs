/*
 * Drives the fire risk assessment screen for one property as a master-detail page: the master
 * lists classifications, and the detail shows the questions or actions of the selected one. The
 * master and detail call back into this page, which implements IFireInterface, to edit a question,
 * move between classifications, ask for a picklist choice or swap the detail pane. Toolbar items
 * switch the PAS template, validate the assessment or take a general photograph. Validation walks
 * every classification group, classification and question, collecting unanswered questions, empty
 * mandatory comments and incomplete action items into three separate alert texts. Switching the
 * template records the new version, opens a fresh page for the matching fire module and removes
 * this one.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Command = Xamarin.Forms.Command;
using DralaVio.Util;
using DralaVio.ViewModels;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Common;

namespace DralaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ModuleFirePage : MasterDetailPage, IFireInterface
    {
        /// <summary>
        /// Taken from fire.Property in the constructor and handed to every detail page built later,
        /// so all panes refer to the same property.
        /// </summary>
        private DralaVio.Core.Address CurrentAddress;
        private Label lblValidateTitle;

        /// <summary>
        /// Builds the master and detail panes, adds the toolbar items, and sets the title from the
        /// assessment version held by fire.
        /// </summary>
        public ModuleFirePage(IFire fire)
        {
            this.InitializeComponent();

            // Must be set before the panes are created, because both receive it.
            CurrentAddress = fire.Property;

            // The master gets this page as well as fire so its selections can call back into
            // SwitchClassification and the other navigation methods.
            this.Master = new ModuleFirePageMaster(CurrentAddress, this, fire);

            // Initial always just loads into question list for appropriate page.
            this.Detail = new ModuleFirePageDetail(CurrentAddress, this);

            // Secondary (overflow) item; SwitchPAS replaces this whole page with one built for the
            // chosen template.
            this.ToolbarItems.Add(new ToolbarItem
            {
                Text = "Switch PAS Template - PAS 79-1 :2020",
                Order = ToolbarItemOrder.Secondary,
                Command = new Command(async () =>
                {
                    await SwitchPAS(fire, FireConstants.PAS79_1);
                })
            });


            this.ToolbarItems.Add(new ToolbarItem
            {
                Text = "Switch PAS Template - PAS 79-2 :2020 V2",
                Order = ToolbarItemOrder.Secondary,
                Command = new Command(async () =>
                {
                    await SwitchPAS(fire, FireConstants.PAS79_2_V2);
                })
            });


            // A version of 0 means none is recorded yet, so PAS79_2_V2 is stored for the property.
            // Any other unrecognised value also gets the V2 title, but without storing anything.
            if (fire.ActiveAssessmentVersion == 0)
            {
                fire.UpdatePASVersion(fire.Property.Id, FireConstants.PAS79_2_V2);
                Title = "Fire Risk Assessment - PAS 79-2 : 2020 V2";
            }
            else if (fire.ActiveAssessmentVersion == FireConstants.PAS79_1)
            {
                Title = "Fire Risk Assessment - PAS 79-1 : 2020";
            }
            else if (fire.ActiveAssessmentVersion == FireConstants.PAS79_2_V2)
            {
                Title = "Fire Risk Assessment - PAS 79-2 : 2020 V2";
            }
            else
            {
                Title = "Fire Risk Assessment - PAS 79-2 : 2020 V2";
            }


            // Primary toolbar item; the validation result is shown only through alerts.
            this.ToolbarItems.Add(new ToolbarItem
            {
                Text = "Validate FRA",
                Command = new Command(async () =>
                {
                    await ValidateFRA(fire);
                })
            });

            // Photographs go straight to the attachment store and are not linked to any question.
            this.ToolbarItems.Add(new ToolbarItem
            {
                Text = "Add Photo",
                Icon = "ic_camera",
                Command = new Command(async () => await QuickPhoto())
            });


        }

        /// <summary>
        /// Checks the whole assessment and reports up to three alerts, then asks the master view
        /// model to refresh the classification status markers.
        /// </summary>
        private async Task ValidateFRA(IFire fire)
        {
            // Repository for action plan items, queried once for each validation question.
            LifespanDatabaseAccess<EntityFRAActionPlanItem> actions = LifespanDatabaseAccess<EntityFRAActionPlanItem>.Create();

            // Each flag starts true and turns false on the first failure of its kind. Each flag
            // decides whether its alert is shown and, together, whether the pass message appears.
            Boolean IsQuestionComplete = true;
            Boolean IsActionComplete = true;
            Boolean IsMandatoryCommentComplete = true;

            // Alert headers; a classification heading and one line per failing question are
            // appended below each one.
            string alert = "The following questions are unanswered : \n\n";
            string missingActionsAlert = "The following questions have incomplete actions : \n\n";
            string blankCommentAlert = "The following questions have incomplete mandatory comments : \n\n";
            string questionText = "";

            // All answers for the property are loaded once and then matched in memory by
            // LifespanReference, rather than queried per question.
            IList<EntityFRAAnswer> answers = new FRAAnswer().GetAnswers(fire.Property.Id);

            foreach (FRAClassificationGroup classificationGroup in fire.CategoryItems)
            {
                // Trackers for the last classification heading written to each alert. They are
                // reset per group, so a classification's name is written once, before its first
                // failing question, in each alert.
                string currentClassification = "";
                string currentMandatoryComment = "";
                string currentAction = "";

                foreach (FRAClassification classification in classificationGroup)
                {
                    foreach (FRAValidationQuestion question in GetValidationQuestions(classification))
                    {
                        // If several answers share a reference the first is used; if none exists
                        // the result is null and the question counts as unanswered.
                        EntityFRAAnswer answer = answers.Where(a => a.LifespanReference == question.LifespanRef).FirstOrDefault();
                        // An empty answer counts as missing, but an answer of only spaces passes
                        // because IsNullOrEmpty does not trim.
                        if (answer == null || String.IsNullOrEmpty(answer.Answer))
                        {
                            if (IsQuestionComplete)
                                IsQuestionComplete = false; //this check stops the method from displaying the first alert title again

                            //this check groups the questions by Classification Group so that the title only appears once
                            if (currentClassification != classification.Name)
                            {
                                alert = alert + "\n" + classification.Name + " :\n";
                                currentClassification = classification.Name;
                            }

                            // Texts of 50 characters or more are cut to 50 and given "....". An
                            // 80-character question shows 50 characters plus "....", and a
                            // 49-character one is shown whole.
                            questionText = (question.QuestionText.Length >= 50) ? question.QuestionText.Substring(0, 50) + "...." : question.QuestionText;

                            alert = alert + question.QuestionNumber + " - " + questionText + "\n";
                        }

                        //display a mandatory comment alert if a comment is mandatory and there is no comment
                        if (question.IsCommentMandatory && String.IsNullOrEmpty(FraComments.GetComment(fire.Property.Id, question.LifespanRef)))
                        {
                            if (IsMandatoryCommentComplete)
                                IsMandatoryCommentComplete = false; //this check stops the method from displaying the first alert title again

                            //this check groups the questions by Classification Group so that the title only appears once
                            if (currentMandatoryComment != classification.Name)
                            {
                                // The comment is read through FraComments separately for each
                                // question whose comment is mandatory.
                                blankCommentAlert = blankCommentAlert + "\n" + classification.Name + " :\n";
                                currentMandatoryComment = classification.Name;
                            }

                            questionText = (question.QuestionText.Length >= 50) ? question.QuestionText.Substring(0, 50) + "...." : question.QuestionText;

                            blankCommentAlert = blankCommentAlert + question.QuestionNumber + " - " + questionText + "\n";

                        }//end IF comment is mandatory

                        //get any actions that relate to the current question and check that all fields have been filled correctly
                        foreach (EntityFRAActionPlanItem action in actions.Find(f => f.PropertyId == fire.Property.Id && f.LifespanReference == question.LifespanRef))
                        {
                            // An action is incomplete if it has no priority, a zero quantity or no
                            // rate description. Each incomplete action appends the question line,
                            // so a question with two bad actions is listed twice.
                            if (string.IsNullOrEmpty(action.Priority) || action.Quantity == 0 || string.IsNullOrEmpty(action.RateDescription))
                            {
                                if (IsActionComplete)
                                    IsActionComplete = false; //this check stops the method from displaying the first alert title again

                                //this check groups the questions by Classification Group so that the title only appears once
                                if (currentAction != classification.Name)
                                {
                                    missingActionsAlert = missingActionsAlert + "\n" + classification.Name + " :\n";
                                    currentAction = classification.Name;
                                }

                                questionText = (question.QuestionText.Length >= 50) ? question.QuestionText.Substring(0, 50) + "...." : question.QuestionText;

                                missingActionsAlert = missingActionsAlert + question.QuestionNumber + " - " + questionText + "\n";
                            }

                        }   //foreach action
                    }   //foreach validation question
                }   //foreach  classification
            }   //foreach classification group

            // Each alert is awaited, so the user dismisses them one at a time: unanswered
            // questions first, then comments, then actions.
            if (!IsQuestionComplete)
                await DisplayAlert("", alert, "OK");

            if (!IsMandatoryCommentComplete)
                await DisplayAlert("", blankCommentAlert, "OK");

            if (!IsActionComplete)
                await DisplayAlert("", missingActionsAlert, "OK");

            // The pass message appears only when none of the three alerts was shown.
            if (IsActionComplete && IsQuestionComplete && IsMandatoryCommentComplete)
                await DisplayAlert("", "FRA Validation Passed", "OK");
            
            (((Page)Master).BindingContext as FRAMasterViewModel).SetClassificationStatus(fire);

        }

        /// <summary>
        /// Flattens a classification's FRAQuestions into validation records. Answer is always set
        /// to empty and Category is left unset, since validation reads answers and comments from
        /// storage instead.
        /// </summary>
        private IList<FRAValidationQuestion> GetValidationQuestions(FRAClassification classification)
        {
            List<FRAValidationQuestion> actions = new List<FRAValidationQuestion>();
            foreach (FRAQuestion question in classification.FRAQuestions)
            {
                actions.Add(new FRAValidationQuestion()
                {
                    Answer = "",
                    QuestionNumber = question.QuestionId,
                    QuestionText = question.QuestionText,
                    LifespanRef = question.LifespanReferenceCode,
                    IsCommentMandatory = question.CommentsMandatory
                });
            }

            return actions;
        }

        /// <summary>
        /// Pushes the edit page onto the current detail page's navigation stack, so it opens inside
        /// the detail pane rather than over the whole master-detail page.
        /// </summary>
        public async Task EditQuestion(FRAQuestion question)
        {
            await ((Detail as ContentPage).Navigation.PushAsync(new ModuleFireEditQuestionPage(question)));
        }

        /// <summary>
        /// This method and the two after it forward to the master page, which owns the
        /// classification list and its selection.
        /// </summary>
        public void NextClassification()
        {
            (Master as ModuleFirePageMaster).SelectNextClassification();
        }

        public void PreviousClassification()
        {
            (Master as ModuleFirePageMaster).SelectPreviousClassification();
        }

        public void SetClassificationStatus()
        {
            (Master as ModuleFirePageMaster).SetClassificationStatus();
        }

        /// <summary>
        /// Shows an action sheet with no destructive button; choosing Cancel returns an empty
        /// string, so callers test for empty instead of for Cancel.
        /// </summary>
        public async Task<string> RequestPicklist(string title, string[] options)
        {
            string result = await DisplayActionSheet(title, "Cancel", null, options);
            if (result == "Cancel")
                result = string.Empty;

            return result;
        }

        /// <summary>
        /// Chooses the detail pane for a classification selected in the master.
        /// </summary>
        public void SwitchClassification(FRAClassification classification)
        {

            // Classifications 1001 and 1002 get a new, dedicated action page on every selection.
            if (classification.ClassificationNumber == 1001) //Actions
            {
                Detail = new ModuleFirePageDetailActions(CurrentAddress, this, classification);
            }
            else if (classification.ClassificationNumber == 1002) //Actions Outstanding
            {
                Detail = new ModuleFirePageDetailActionsOutstanding(CurrentAddress, this, classification);
            }
            else
            {
                // When a question-list detail is already showing, it is reused and only told the
                // new classification; otherwise one is built for it.
                if (Detail as ModuleFirePageDetail != null)
                {
                    (Detail as ModuleFirePageDetail).SetActiveClassification(classification);
                }
                else
                {
                    Detail = new ModuleFirePageDetail(CurrentAddress, this, classification);
                }

            }

        }

        /// <summary>
        /// Takes a photo and stores it as a general FRA attachment. A blank or whitespace file name
        /// is treated as a cancelled capture: it is logged, the user is told, and nothing is saved.
        /// </summary>
        protected async Task QuickPhoto()
        {
            var fileName = await UserInterface.CrossMedia_TakePhoto(new ImageEx(), 0f);
            if (string.IsNullOrWhiteSpace(fileName))
            {
                Log.Error("No File Name was returned from the camera.  Cannot save attachment.");
                await DisplayAlert("Action Cancelled", "Photograph not saved", "OK");
                return;
            }

            Log.Debug("FRA Photograph filename from camera: " + fileName);

            // The attachment is tied to UserInterface.SelectedPropertyId, not to CurrentAddress.
            var data = new DralaVio.Core.Modules.Attachment(new Address(UserInterface.SelectedPropertyId));
            // InitData supplies the entity that SaveData writes, so the fields must be filled
            // between these two calls.
            EntityAttachment attachment = data.InitData();

            attachment.FileName = fileName;
            attachment.Description = "FRA General Photograph";
            attachment.AttachmentType = "FRA";

            data.SaveData();
        }

        /// <summary>
        /// Records the new template version first, then builds the matching fire module for the
        /// same property id. PAS79_2 and any unknown version fall back to Fire. Always returns
        /// true.
        /// </summary>
        protected async Task<bool> SwitchPAS(IFire fire, int version)
        {
            ToggleActiveAssessmentVersion(fire, version);

            IFire newFire = null;
            switch(version)
            {
                case FireConstants.PAS79_1:
                    newFire = new DralaVio.Core.Modules.Fire2020_1(fire.Property.Id);
                    break;

                case FireConstants.PAS79_2:
                    newFire = new DralaVio.Core.Modules.Fire(fire.Property.Id);
                    break;

                case FireConstants.PAS79_2_V2:
                    newFire = new DralaVio.Core.Modules.Fire2020_2(fire.Property.Id);
                    break;

                default:
                    newFire = new DralaVio.Core.Modules.Fire(fire.Property.Id);
                    break;
            }

            // The new page is pushed before this one is removed, so going back skips the old
            // template instead of returning to it.
            await Navigation.PushAsync(new ModuleFirePage(newFire));
            this.Navigation.RemovePage(this);
            return true;
        }

        /// <summary>
        /// Calls TogglePASVersion on fire viewed as the concrete Fire type, so fire must be a Fire
        /// or a type derived from it.
        /// </summary>
        private void ToggleActiveAssessmentVersion(IFire fire, int version)
        {
            (fire as DralaVio.Core.Modules.Fire).TogglePASVersion(fire, version);
        }

        /// <summary>
        /// Flat record of one question's validation data, filled by GetValidationQuestions and read
        /// by ValidateFRA.
        /// </summary>
        public class FRAValidationQuestion
        {
            public FRAValidationQuestion()
            { }

            public int LifespanRef { get; set; }
            public string Category { get; set; }
            public string Answer { get; set; }
            public string QuestionNumber { get; set; }
            public string QuestionText { get; set; }
            public Boolean IsCommentMandatory { get; set; }
        }
    }
}
