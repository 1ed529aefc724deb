/*
 * Holds the values one AddressCell row binds to; only Selected announces its changes.
 */
using DralaVio.Common;
using DralaVio.Core;
using Xamarin.Forms;

namespace DralaVio.ViewModels
{
    public class AddressCellData : ObservableObject
    {
        #region Data

        public int PropertyId { get; set; }
        public string UPRN { get; set; }
        public string Statistics { get; set; }
        public string Address { get; set; }

        /// <summary>
        /// Raises a change on every set, even when the value is unchanged. The other properties
        /// raise no change notification, so setting them after the row is bound does not update the
        /// row.
        /// </summary>
        public bool Selected
        {
            get
            {
                return bSelected;
            }
            set
            {
                bSelected = value;
                OnPropertyChanged("Selected");
            }
        }
        public Color BackgroundColor { get; set; }

        #endregion

        #region Fields

        private bool bSelected;

        #endregion

        #region Constructor

        public AddressCellData()
        {
        }

        #endregion
    }
}
