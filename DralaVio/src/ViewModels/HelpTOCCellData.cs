/*
 * Carries the chapter index and text for one HelpTOCCell row; neither property raises change
 * notification.
 */
using DralaVio.Common;
using DralaVio.Core;
using Xamarin.Forms;

namespace DralaVio.ViewModels
{
    public class HelpTOCCellData : ObservableObject
    {
        #region Data

        public string ChapterIndex { get; set; }

        public string ChapterText { get; set; }

        #endregion

        #region Constructor

        public HelpTOCCellData()
        {
        }

        #endregion
    }
}
