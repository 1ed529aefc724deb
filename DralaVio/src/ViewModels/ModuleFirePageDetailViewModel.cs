/*
 * Backs a page that lists the questions of one FraClassification for the selected property.
 * Setting Classification raises change notifications and rebuilds FRAQuestions from the
 * classification's question list. SetQuestionData reads _fraClassification, so Classification must
 * be set first. For each question it then fills in the comment count, photo count and answer
 * preview, and picks a status icon. EditQuestionCommand passes the tapped question to the
 * navigation service. The constructor fills AddressLine once.
 */
using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.ViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DralaVio.ViewModels
{
    class ModuleFirePageDetailViewModel : ViewModelBase
    {
        FraClassification _fraClassification;
        private Util.IFireNavigate _navigation;
        private IList<FraQuestion> _FRAQuestions;
        public ICommand EditQuestionCommand { get; private set; }

        private string _AddressLine;
        

        public ModuleFirePageDetailViewModel(Util.IFireNavigate navigate)
        {
            // The typed command receives the bound FraQuestion as its parameter and awaits
            // navigation to its edit view.
            this.EditQuestionCommand = new Command<FraQuestion>(async q =>
            {
                await OnEditQuestion(q);
            });

            _navigation = navigate;

           

            _AddressLine = string.Empty;
            // If no address is found for the selected property, AddressLine keeps the empty string
            // set just above.
            SetAddressLine();
        }

       
        public IList<FraQuestion> FRAQuestions
        {
            get { return _FRAQuestions; }

            set
            {
                _FRAQuestions = value;
                base.OnPropertyChanged("FRAQuestions");
            }
        }

        public string AddressLine
        {
            get { return _AddressLine; }

            set
            {
                _AddressLine = value;
                base.OnPropertyChanged("AddressLine");
            }
        }

        public FraClassification Classification
        {
            get { return _fraClassification; }

            set
            {
                _fraClassification = value;
                base.OnPropertyChanged("Classification");
                // A null value throws here after the field has already been assigned and notified.
                this.FRAQuestions = new List<FraQuestion>(value.FRAQuestions);
            }
        }


        protected async Task OnEditQuestion(FraQuestion question)
        {
            await _navigation.NavigateEdit(question);

        }

        public void SetQuestionData()
        {
            foreach (var FRAQuestion in _fraClassification.FRAQuestions)
            {
                var commentCount = FraComments.GetCommentCount(UserInterface.SelectedPropertyId, FRAQuestion.LifespanReferenceCode);
                FRAQuestion.CommentCount = commentCount;

                var photoCount = FraPhotos.GetPhotoCount(UserInterface.SelectedPropertyId, FRAQuestion.LifespanReferenceCode);
                FRAQuestion.PhotoCount = photoCount;

                var answerPreview = FraAnswer.GetPreviewAnswer(UserInterface.SelectedPropertyId, FRAQuestion.LifespanReferenceCode);
                FRAQuestion.Answer = answerPreview;
                
                // Warns when answer and comments disagree. For example, an answer of "Yes" with 0
                // comments gives warn.
                if (FRAQuestion.AllowComments)
                {
                    if ( (!string.IsNullOrEmpty(FRAQuestion.Answer) && FRAQuestion.CommentCount == 0) || 
                         (string.IsNullOrEmpty(FRAQuestion.Answer) && FRAQuestion.CommentCount > 0))
                    {
                        FRAQuestion.Status = "ic_status_warn";
                    }
                }


                // Because && binds tighter than ||, this reads as (comments not allowed and
                // answered) or (answered with at least one comment). Either case overrides a warn
                // set above. An empty answer leaves Status unchanged.
                if (!FRAQuestion.AllowComments && !string.IsNullOrEmpty(FRAQuestion.Answer) || 
                      (!string.IsNullOrEmpty(FRAQuestion.Answer) && FRAQuestion.CommentCount >= 1) )
                {
                    FRAQuestion.Status = "ic_status_ok";
                }

            }

        }

        private void SetAddressLine()
        {
            var address = Addresses.Current.GetSelected(UserInterface.SelectedPropertyId);

            if (address != null)
            {
                this.AddressLine = address.FormattedAddress;
            }
        }

    }
}
