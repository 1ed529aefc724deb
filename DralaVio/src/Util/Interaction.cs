/*
 * Shows alerts and choice dialogs through the page given to the constructor.
 */
using Xamarin.Forms;
using System.Threading.Tasks;

namespace DralaVio.Util
{
    class Interaction : IInteraction
    {

        private Page mPage;
        
        public Interaction(Page p)
        {
            mPage = p;
        }

        public void DisplayAlert(string alertTitle, string alertText, string btnText)
        {
            // The returned task is not awaited, so this returns before the user dismisses the
            // alert.
            mPage.DisplayAlert(alertTitle, alertText, btnText);
        }

        public async Task<string> ShowConfirmation(string confirmTitle, string confirmText, params string[] actions)
        {
            string strSelectedAction = string.Empty;

            // Two actions map onto the alert's two buttons and its boolean answer. Any other count
            // uses an action sheet with confirmText as its title and no cancel or destroy button.
            if (actions.Length == 2)
            {
                bool blnUseFirstAction = await mPage.DisplayAlert(confirmTitle, confirmText, actions[0], actions[1]);
                strSelectedAction = blnUseFirstAction ? actions[0] : actions[1];
            }
            else
            {
                strSelectedAction = await mPage.DisplayActionSheet(confirmText, null, null, actions);
            }
            return strSelectedAction;
        }
    }
}
