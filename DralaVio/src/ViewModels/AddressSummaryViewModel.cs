/*
 * Wraps a single Address fixed at construction and exposes its formatted text, giving an empty
 * string when the address is null. PropertyChanged is declared but never raised, since the address
 * never changes.
 */
using DralaVio.Core;
using System.ComponentModel;

namespace DralaVio.ViewModels
{
    class AddressSummaryViewModel : INotifyPropertyChanged
    {
        private Address mAddress;

        public AddressSummaryViewModel( Address address )
        {
            mAddress = address;
        }

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Properties

        public string FormattedAddress
        {
            get
            {
                if ( mAddress != null )
                    return mAddress.FormattedAddress;
                return string.Empty;
            }
        }
        #endregion
    }
}
