/*
 * Lets the user dictate an answer. A click starts voice recording, merges the recognized text into
 * the answer text of the nearest enclosing ModuleFireEditQuestionPage, saves it, then speaks the
 * recognized text back. The page is looked up through the parent chain on every use, so the view
 * depends on being placed inside that page.
 */
using System;
using DralaVio.Core;
using DralaVio.Pages;
using Xamarin.Forms;

namespace DralaVio.Controls
{
    public partial class FRAQuestionInput : ContentView
    {

        #region Constants


        private const string strClassName = "FRAQuestionInput.xaml.cs";


        #endregion Constants


        #region Constructors


        public FRAQuestionInput()
        {
            InitializeComponent();

        }


        #endregion Constructors


        #region PageEvents


        protected async void VoiceRecording_Clicked(object sender, System.EventArgs e)
        {

            try
            {

                string ans_text = await Common.UserInterface.VoiceRecording_Start(false);


                // A blank recognition result leaves the answer untouched, so nothing is saved or
                // spoken.
                if (!(string.IsNullOrWhiteSpace(ans_text)))
                {

                    // Get current text
                    string workingText = GetPage().ViewModel.AnswerText;

                    // A null answer becomes an empty string before being merged with the new text.
                    if(string.IsNullOrEmpty(workingText))
                    {
                        workingText = "";
                    }

                    GetPage().ViewModel.AnswerText = Common.UserInterface.VoiceRecorder_BuildText(workingText, ans_text);
                    GetPage().SaveAnswer();

                    
                    Common.UserInterface.Speek(ans_text);

                }

            }
            catch (System.Exception ex)
            {
                // Any exception, including one from a missing page, is shown as an alert.
                Common.UserInterface.Alert_ErrorMessage("VoiceRecording_Clicked", strClassName, ex.Message, ex.StackTrace);
            }

        }


        #endregion PageEvents


        #region Functions

        private ModuleFireEditQuestionPage GetPage()
        {
            ModuleFireEditQuestionPage frmResults = null;

            // Returns null when no ancestor is that page type.
            for (Element parent = this.Parent; parent != null; parent = parent.Parent)
            {
                if (parent is ModuleFireEditQuestionPage)
                {
                    frmResults = (ModuleFireEditQuestionPage)parent;
                    break;
                }
            }

            return frmResults;
        }

        #endregion Functions

    }
}
