using System;
using System.IO;
using DralaVio.Common;
using Xamarin.Forms;

namespace DralaVio.Shared
{
    /// <summary>
    /// Files are handed to the device's viewer as file addresses; the guides are PDFs among the
    /// app's assets.
    /// </summary>
    public class OpenFile : IOpenFile
    {
        public void OpenFilePrivate(string strFileName)
        {
            // GetFullPath resolves a relative name against the working directory, and Uri turns
            // the absolute path into a file URI.
            Device.OpenUri(new Uri(Path.GetFullPath(strFileName)));
        }

        public void OpenFileExternal(string strFileName)
        {
            Device.OpenUri(new Uri(Path.GetFullPath(strFileName)));
        }

        public void OpenPDFPrivate(string strFileName)
        {
            OpenFilePrivate(strFileName);
        }

        public void OpenPDFExternal(string strFileName)
        {
            OpenFileExternal(strFileName);
        }

        public void OpenHelp()
        {
            OpenAsset("Help.pdf");
        }

        public void OpenSAP()
        {
            OpenAsset("SAP.pdf");
        }

        public void OpenRdSAP()
        {
            OpenAsset("RdSAP.pdf");
        }

        public void OpenOA()
        {
            OpenAsset("OA.pdf");
        }

        public string GetTempPath()
        {
            return Path.GetTempPath();
        }

        private void OpenAsset(string strFileName)
        {
            // Assets are looked up under the Assets folder beside the app's base directory.
            OpenFilePrivate(Path.Combine(AppContext.BaseDirectory, "Assets", strFileName));
        }
    }
}
