/*
 * Declares observer callbacks for when address matching completes and when upload details change.
 */
using DralaVio.Core;
using DralaVio.Core.Modules;

namespace DralaVio.ViewModels
{
    public interface IAddressMatchObserver
    {
        void AddressMatchComplete();
    }

    public interface ISyncUploadDetailsObserver
    {
        void OnDetailsChanged(ModifiedAddress address);
    }
}
