// Stand-in for the phone's rotation sensor (IDeviceOrientation, read on the phone from Android's
// display rotation): the tablet stays in its natural landscape position.
using DralaVio.Common;
using Xamarin.Forms;

namespace DralaVio.Shared
{
    /// <summary>
    /// The tablet stays in its natural landscape position.
    /// </summary>
    public class DeviceOrientation : IDeviceOrientation
    {
        public bool IsLandscape()
        {
            return Device.Info.ScaledScreenSize.Width > Device.Info.ScaledScreenSize.Height;
        }

        public bool IsLandscape_90()
        {
            return IsLandscape();
        }

        public bool IsLandscape_270()
        {
            return false;
        }

        public bool IsPortrait()
        {
            return !IsLandscape();
        }

        public bool IsPortrait_0()
        {
            return IsPortrait();
        }

        public bool IsPortrait_180()
        {
            return false;
        }
    }
}
