/*
 * Static helpers on UserInterface for opening bundled documents and web links, checking
 * connectivity, reading and writing files and folders, resizing and stamping images, reading
 * device orientation, and taking or picking photos. Most methods resolve a platform service
 * through DependencyService on each call (IOpenFile, IFileSystem, IResizeImage,
 * IDeviceOrientation) or call the Connectivity, Media and Permissions plugins directly. Document
 * openers and photo capture first run a permission check, which prompts the user and shows an
 * alert on refusal. Photo bytes flow from the media plugin into a byte array, then into
 * ImageSource lambdas that may resize and stamp through ResizeImageStream or StampImageStream. The
 * URL openers share state through the static intNetworkConnection field, which they set on every
 * call.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Xamarin;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions.Abstractions;

using DralaVio.Core;
using DralaVio.Common;
using DralaVio.Core.Dependency;

namespace DralaVio.Common
{
    public partial class UserInterface
    {
        #region Open Help and SAP Documents

        /// <summary>
        /// Waits for storage permission, prompting if needed, and only then asks the platform
        /// IOpenFile service to open the help document. On refusal the permission check has already
        /// shown its alert and nothing opens. Because the method is async void, callers cannot
        /// await it or learn when the document opened.
        /// </summary>
        public async static void OpenHelp()
        {
            if (await UserInterface.CrossMedia_CheckPermission_Storage())
            {
                DependencyService.Get<IOpenFile>().OpenHelp();
            }
        }

        /// <summary>
        /// Same permission-then-open sequence as OpenHelp, routed to IOpenFile.OpenSAP.
        /// </summary>
        public async static void OpenSAP()
        {
            if (await UserInterface.CrossMedia_CheckPermission_Storage())
            {
                DependencyService.Get<IOpenFile>().OpenSAP();
            }
        }

        /// <summary>
        /// Same permission-then-open sequence, routed to IOpenFile.OpenRdSAP.
        /// </summary>
        public async static void OpenRdSAP()
        {
            if (await UserInterface.CrossMedia_CheckPermission_Storage())
            {
                DependencyService.Get<IOpenFile>().OpenRdSAP();
            }
        }

        /// <summary>
        /// Same permission-then-open sequence, routed to IOpenFile.OpenOA.
        /// </summary>
        public async static void OpenOA()
        {
            if (await UserInterface.CrossMedia_CheckPermission_Storage())
            {
                DependencyService.Get<IOpenFile>().OpenOA();
            }
        }
        #endregion


        #region Open URLs
        /// <summary>
        /// Maps a NetworkConnection status to alert text. InvalidNetworkConnection picks the iOS,
        /// Android or WinPhone message through Device.OnPlatform, in that argument order.
        /// InvalidURL has one shared message. Success and any other value fall to the default and
        /// return the literal "Success", so the result is never null.
        /// </summary>
        public static string OpenURL_ErrorMessage(UserInterface.NetworkConnection intError)
        {
            string strAlert;
            switch (intError)
            {
                case NetworkConnection.InvalidNetworkConnection: strAlert = Device.OnPlatform(strAlert_InvalidNetworkConnection_IOS, strAlert_InvalidNetworkConnection_Android, strAlert_InvalidNetworkConnection_WinPhone); break;
                case NetworkConnection.InvalidURL: strAlert = strAlert_InvalidURL; break;
                default: strAlert = "Success"; break;
            }

            return strAlert;
        }

        /// <summary>
        /// Works like OpenURL but first confirms that the address answers, using the local check
        /// when bLocal is true and the remote check otherwise. It is async void and returns
        /// nothing, so its outcome is visible only in the shared intNetworkConnection field, and
        /// only after the awaited check finishes.
        /// </summary>
        private async static void OpenURL_Async(string strURL, bool bLocal = false)
        {
            if (NetworkConnection_IsConnected() == false)
            {
                intNetworkConnection = NetworkConnection.InvalidNetworkConnection;
            }
            else
            {

                // On iOS both reachability helpers return true whenever a connection exists, so on
                // that platform this branch always opens the URL. Elsewhere a probe that fails
                // within the 5000 ms timeout yields InvalidURL.
                bool bInvalideURI = (bLocal == true) ? await NetworkConnection_IsLocalReachable(strURL) : await NetworkConnection_IsRemoteReachable(strURL);

                if (bInvalideURI == true)
                {
                    intNetworkConnection = NetworkConnection.Success;
                    // new Uri throws UriFormatException for a malformed or relative string, so
                    // strURL must be an absolute address.
                    Device.OpenUri(new Uri(strURL));
                }
                else
                {
                    intNetworkConnection = NetworkConnection.InvalidURL;
                }
            }
        }

        /// <summary>
        /// Opens a link in the system handler after checking only that a network connection exists.
        /// It does not probe the address. The status is stored in the shared intNetworkConnection
        /// field and also returned, so a caller can pass it straight to OpenURL_ErrorMessage.
        /// Example: when the connectivity plugin is unsupported, IsConnected reports true, so the
        /// Uri is opened anyway and Success is returned.
        /// </summary>
        public static NetworkConnection OpenURL(string strURL, bool bLocal = false)
        {
            if (NetworkConnection_IsConnected() == false)
            {
                intNetworkConnection = NetworkConnection.InvalidNetworkConnection;
            }
            else
            {
                intNetworkConnection = NetworkConnection.Success;
                Device.OpenUri(new Uri(strURL));
            }

            return intNetworkConnection;
        }

        /// <summary>
        /// Each OpenURL_ wrapper from here on passes one fixed address field of the class to
        /// OpenURL, leaves bLocal false, and returns its status unchanged.
        /// </summary>
        public static NetworkConnection OpenURL_QuanoVio()
        {
            return OpenURL(strURL_QuanoVio);
        }

        public static NetworkConnection OpenURL_QuanoVioRegistration()
        {
            return OpenURL(strURL_QuanoVio_Registration);
        }

        public static NetworkConnection OpenURL_QuanoVio_Housing()
        {
            return OpenURL(strURL_QuanoVio_Housing);
        }

        public static NetworkConnection OpenURL_QuanoVio_Energy()
        {
            return OpenURL(strURL_QuanoVio_Energy);
        }

        public static NetworkConnection OpenURL_QuanoVio_Education()
        {
            return OpenURL(strURL_QuanoVio_Education);
        }

        public static NetworkConnection OpenURL_WHQS()
        {
            return OpenURL(strURL_WHQS);
        }

        public static NetworkConnection OpenURL_BRE_SAP2012()
        {
            return OpenURL(strURL_BRE_SAP2012);
        }

        public static NetworkConnection OpenURL_BuildingEnrgyPerformanceAssessment_Support()
        {
            return OpenURL(strURL_BuidlingEnergyPerformanceAssessment_Support);
        }

        public static NetworkConnection OpenURL_BuildingEnergyPerformanceAssessment_Support_PCDB()
        {
            return OpenURL(strURL_BuidlingEnergyPerformanceAssessment_Support_PCDB);
        }

        public static NetworkConnection OpenURL_BuildingEnergyPerformanceAssessment_Support_AppendixQ()
        {
            return OpenURL(strURL_BuidlingEnergyPerformanceAssessment_Support_AppendixQ);
        }

        public static NetworkConnection OpenURL_BFRC()
        {
            return OpenURL(strURL_BFRC);
        }

        public static NetworkConnection OpenURL_UValueCalc_BRE()
        {
            return OpenURL(strURL_UValueCalc_BRE);
        }

        public static NetworkConnection OpenURL_UValueCalc_KingspanOnline()
        {
            return OpenURL(strURL_UValueCalc_KingspanOnline);
        }

        public static NetworkConnection OpenURL_UValueCalc_KingspanAndroid()
        {
            return OpenURL(strURL_UValueCalc_KingspanAndroid);
        }

        public static NetworkConnection OpenURL_UValueCalc_KingspanApple()
        {
            return OpenURL(strURL_UValueCalc_KingspanApple);
        }

        public static NetworkConnection OpenURL_EnglandEPCRegister_Home()
        {
            return OpenURL(strURL_EnglandEPCRegister_Home);
        }

        public static NetworkConnection OpenURL_EnglandEPCRegister_RetrieveEPC_RRN()
        {
            return OpenURL(strURL_EnglandEPCRegister_RetrieveEPC_RRN);
        }

        public static NetworkConnection OpenURL_EnglandEPCRegister_RetrieveEPC_Address()
        {
            return OpenURL(strURL_EnglandEPCRegister_RetrieveEPC_Address);
        }

        public static NetworkConnection OpenURL_EnglandEPCRegister_LodgementStats()
        {
            return OpenURL(strURL_EnglandEPCRegister_LodgementStats);
        }

        public static NetworkConnection OpenURL_EnglandEPCRegister_FAQ()
        {
            return OpenURL(strURL_EnglandEPCRegister_FAQ);
        }

        /// <summary>
        /// Probes the England address-lookup URL without opening it. It reports true on iOS
        /// whenever any connection exists, because the remote probe is skipped there, and false
        /// when offline.
        /// </summary>
        public async static Task<bool> CheckURL_EnglandEPCRegister_RetrieveEPC_Address()
        {
            return await UserInterface.NetworkConnection_IsRemoteReachable(strURL_EnglandEPCRegister_RetrieveEPC_Address);
        }

        public static NetworkConnection OpenURL_ScotlandEPCRegister_Home()
        {
            return OpenURL(strURL_ScotlandEPCRegister_Home);
        }

        public static NetworkConnection OpenURL_ScotlandEPCRegister_RetrieveEPC_RRN()
        {
            return OpenURL(strURL_ScotlandEPCRegister_RetrieveEPC_RRN);
        }

        public static NetworkConnection OpenURL_ScotlandEPCRegister_RetrieveEPC_Address()
        {
            return OpenURL(strURL_ScotlandEPCRegister_RetrieveEPC_Address);
        }

        public static NetworkConnection OpenURL_ScotlandEPCRegister_FAQ()
        {
            return OpenURL(strURL_ScotlandEPCRegister_FAQ);
        }

        /// <summary>
        /// Same probe for the Scotland address-lookup URL, with the same iOS and offline results.
        /// </summary>
        public async static Task<bool> CheckURL_ScotlandEPCRegister_RetrieveEPC_Address()
        {
            return await UserInterface.NetworkConnection_IsRemoteReachable(strURL_ScotlandEPCRegister_RetrieveEPC_Address);
        }
        #endregion


        #region Network Connection Status
        public static bool NetworkConnection_IsSupported()
        {
            return CrossConnectivity.IsSupported;
        }

        /// <summary>
        /// Falls back to true when the plugin reports it is unsupported, so on such platforms every
        /// caller proceeds as if online. Example: an unsupported plugin gives true, while a
        /// supported plugin with no connection gives false.
        /// </summary>
        public static bool NetworkConnection_IsConnected()
        {
            return (NetworkConnection_IsSupported() == true) ? CrossConnectivity.Current.IsConnected : true;
        }

        /// <summary>
        /// Checks the remote host only when connected. On iOS it returns true without contacting
        /// the host. On other platforms it awaits the plugin's IsRemoteReachable with
        /// intWidthCalcLarge as the second argument and a 5000 ms timeout, so one call can take up
        /// to about five seconds. When offline it returns false at once.
        /// </summary>
        public static async Task<bool> NetworkConnection_IsRemoteReachable(string strURL)
        {
            int intWidth = intWidthCalcLarge;
            int intTimeout = 5000;

            if (NetworkConnection_IsConnected() == true)
            {
                if (DeviceType_iOS == true)
                {
                    return true;
                }
                else
                {
                    return await CrossConnectivity.Current.IsRemoteReachable(strURL, intWidth, intTimeout);
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same shape as the remote check, but calls the plugin's IsReachable with only the 5000 ms
        /// timeout. iOS again returns true whenever connected.
        /// </summary>
        public static async Task<bool> NetworkConnection_IsLocalReachable(string strURL)
        {
            int intTimeout = 5000;

            if (NetworkConnection_IsConnected() == true)
            {
                if (DeviceType_iOS == true)
                {
                    return true;
                }
                else
                {
                    return await CrossConnectivity.Current.IsReachable(strURL, intTimeout);
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike NetworkConnection_IsConnected, this falls back to false when the plugin is
        /// unsupported. An unsupported platform therefore reads as connected, yet as neither WiFi
        /// nor cellular.
        /// </summary>
        public static bool NetworkConnection_IsConnection_WiFi()
        {
            return (NetworkConnection_IsSupported() == true) ? CrossConnectivity.Current.ConnectionTypes.Contains(ConnectionType.WiFi) : false;
        }

        /// <summary>
        /// Same false fallback as the WiFi test, checked against the Cellular connection type.
        /// </summary>
        public static bool NetworkConnection_IsConnection_Cellular()
        {
            return (NetworkConnection_IsSupported() == true) ? CrossConnectivity.Current.ConnectionTypes.Contains(ConnectionType.Cellular) : false;
        }
        #endregion


        #region File Management
        /// <summary>
        /// The file helpers resolve IFileSystem from DependencyService on every call and pass their
        /// arguments straight through. Path handling, overwriting and error behavior all come from
        /// the platform implementation.
        /// </summary>
        public static bool FileDelete(string strFileName)
        {
            return DependencyService.Get<IFileSystem>().FileDelete(strFileName);
        }

        public static void FileCopy(string strFileNameSource, string strFileNameDestination)
        {
            DependencyService.Get<IFileSystem>().FileCopy(strFileNameSource, strFileNameDestination);
        }

        public static void FileRename(string strFileNameSource, string strFileNameDestination)
        {
            DependencyService.Get<IFileSystem>().FileRename(strFileNameSource, strFileNameDestination);
        }

        public static bool FileExists(string strFileName)
        {
            return DependencyService.Get<IFileSystem>().FileExists(strFileName);
        }

        public static byte[] FileRead(string strFileName)
        {
            return DependencyService.Get<IFileSystem>().FileRead(strFileName);
        }

        public static void FileWrite(string strFileName, byte[] aBuffer)
        {
            DependencyService.Get<IFileSystem>().FileWrite(strFileName, aBuffer);
        }
        #endregion


        #region Resize Image
        //
        // Resize Image File  
        // 
        public static ImageSource ResizeImageSource(string strFileName, int intQuality = 100, float dblWidth = 0.0f, float dblHeight = 0.0f)
        {
            // Reads the whole file and resizes it at once. It skips the FileExists check that
            // ResizeImageFile makes, so a missing file surfaces from FileRead. Width and height
            // default to 0 and quality to 100; how a zero dimension is treated is up to
            // IResizeImage.
            byte[]          aImageData         = FileRead(strFileName);
            byte[]          aImageDataResized  = DependencyService.Get<IResizeImage>().ResizeImage(ref aImageData, intQuality, dblWidth, dblHeight);

            // The lambda builds a fresh MemoryStream over the same resized array each time the
            // ImageSource asks for a stream, so the image can be reloaded. The array stays alive
            // for as long as the ImageSource holds the lambda.
            return ImageSource.FromStream(() => new MemoryStream(aImageDataResized));
        }

        public static void ResizeImageFile(string strFileNameSource, string strFileNameDestination, int intQuality = 100, float dblWidth = 0.0f, float dblHeight = 0.0f)
        {
            // When the source file is missing the method does nothing, leaving any existing
            // destination untouched. The source bytes are replaced by the resized result before
            // being written to the destination path.
            if (FileExists(strFileNameSource))
            {
                byte[] aImageData = FileRead(strFileNameSource);
                aImageData = DependencyService.Get<IResizeImage>().ResizeImage(ref aImageData, intQuality, dblWidth, dblHeight);

                FileWrite(strFileNameDestination, aImageData);
            }
        }

        /// <summary>
        /// Returns resized bytes instead of writing them, or null when the file does not exist, so
        /// callers must handle null. Quality comes from intWidthNext and height is fixed at 0.
        /// </summary>
        public static byte[] ResizeImageFile(string strFileName, float dblWidth)
        {
            int      intQuality         = intWidthNext;
            float    dblHeight          = 0.0f;
            byte[]   aImageData         = null;
            byte[]   aImageDataResized  = null;

            if (FileExists(strFileName))
            {
                aImageData          = FileRead(strFileName);
                aImageDataResized   = DependencyService.Get<IResizeImage>().ResizeImage(ref aImageData, intQuality, dblWidth, dblHeight);
            }

            return aImageDataResized;
        }

        //
        // Stamp
        //
        public static bool StampImageFile(string strFileName)
        {
            // Stamps the file in place. It returns true both after a successful write and when the
            // file does not exist. Exceptions from reading or stamping propagate to the caller.
            if (FileExists(strFileName))
            {
                byte[]   aImageData = FileRead(strFileName);

                aImageData = DependencyService.Get<IResizeImage>().StampImage(ref aImageData);

                try
                {
                    FileWrite(strFileName, aImageData);
                }

                catch (IOException e)
                {
                    // Only an IOException raised by the write is caught; it is logged with the
                    // exception and turned into a false result.
                    Log.Error("Cannot stamp image file.  IO Exception occurred.", e);

                    return false;
                }
            }

            return true;
        }

        //
        // Resize Image File  
        // 
        public static void ResizeImageData(ref byte[] aImageData, string strFileName, int intQuality = 100, float dblWidth = 0.0f, float dblHeight = 0.0f)
        {
            // Resizes bytes the caller already holds and writes them to strFileName. The array is
            // passed by ref into IResizeImage, so the caller's variable reflects any reassignment
            // the resizer makes. The data written is the returned array, not aImageData.
            byte[]   aImageDataResized = DependencyService.Get<IResizeImage>().ResizeImage(ref aImageData, intQuality, dblWidth, dblHeight);

            FileWrite(strFileName, aImageDataResized);
        }

        /// <summary>
        /// Returns resized bytes without touching storage. It uses quality from intWidthNext and a
        /// height of 0, the same settings as the file overload that takes only a width.
        /// </summary>
        public static byte[] ResizeImageData(ref byte[] aImageData, float dblWidth)
        {
            int      intQuality = intWidthNext;
            float    dblHeight  = 0.0f;

            return DependencyService.Get<IResizeImage>().ResizeImage(ref aImageData, intQuality, dblWidth, dblHeight);
        }


        /// <summary>
        /// Takes ownership of objImageStream: the outer using disposes it once its bytes are
        /// copied, so callers must not reuse it. The bytes are resized first and, when bPhotoStamp
        /// is true, the stamp is applied to the resized result, so the stamp sits on the final-size
        /// image. The caller owns the returned MemoryStream.
        /// </summary>
        public static MemoryStream ResizeImageStream(Stream objImageStream, float dblWidth, bool bPhotoStamp)
        {
            int intQuality = intWidthNext;
            float dblHeight = 0.0f;

            byte[] aImageData;
            byte[] aImageDataResized;

            using (objImageStream) 
            {
                using (MemoryStream objImageMemoryStream = new MemoryStream())
                {
                    // CopyTo reads from the stream's current position, so a stream that has
                    // already been partly read yields only its remainder.
                    objImageStream.CopyTo(objImageMemoryStream);
                    aImageData = objImageMemoryStream.ToArray();
                }
            }
                   
            aImageDataResized = DependencyService.Get<IResizeImage>().ResizeImage(ref aImageData, intQuality, dblWidth, dblHeight);

            if (bPhotoStamp == true)
            {
                return new MemoryStream(DependencyService.Get<IResizeImage>().StampImage(ref aImageDataResized));
            }
            else
            {
                return new MemoryStream(aImageDataResized);
            }
        }

        /// <summary>
        /// Stamps without resizing. It also disposes the stream passed in, and returns a new
        /// MemoryStream owned by the caller.
        /// </summary>
        public static MemoryStream StampImageStream(Stream objImageStream)
        {
            byte[] aImageData;

            using (objImageStream)
            {
                using (MemoryStream objImageMemoryStream = new MemoryStream())
                {
                    objImageStream.CopyTo(objImageMemoryStream);
                    aImageData = objImageMemoryStream.ToArray();
                }
            }

            return new MemoryStream(DependencyService.Get<IResizeImage>().StampImage(ref aImageData));
        }


        //
        // Resize Image - Measure Aspect Ratio  
        // 
        public static double GetImageAspectRatioV(string strFileName = null)
        {
            // Starts from the default dblPhotoAspectRatioV and keeps it when the name is null,
            // empty or whitespace, or when the file is missing, so callers always get a ratio.
            // Only an existing file is read and measured by IResizeImage.
            double dblPhotoAspectRatio1 = dblPhotoAspectRatioV;

            if (string.IsNullOrWhiteSpace(strFileName) == false)
            {
                if (FileExists(strFileName) == true)
                {
                    byte[] aImageData = FileRead(strFileName);

                    dblPhotoAspectRatio1 = DependencyService.Get<IResizeImage>().GetImageAspectRatioV(ref aImageData);
                }
            }

            return dblPhotoAspectRatio1;
        }

        public static double GetImageAspectRatioH(string strFileName = null)
        {
            // Same fallback logic as the vertical version, defaulting to dblPhotoAspectRatio and
            // measuring with GetImageAspectRatioH.
            double dblPhotoAspectRatio1 = dblPhotoAspectRatio;

            if (string.IsNullOrWhiteSpace(strFileName) == false)
            {
                if (FileExists(strFileName) == true)
                {
                    byte[] aImageData = FileRead(strFileName);

                    dblPhotoAspectRatio1 = DependencyService.Get<IResizeImage>().GetImageAspectRatioH(ref aImageData);
                }
            }

            return dblPhotoAspectRatio1;
        }
        #endregion


        #region Create and Save Image Files
        /// <summary>
        /// Replaces every occurrence of the exact, case-sensitive text ".jpg" with the suffix.
        /// Example: "room1.jpg" with "_thumb.jpg" gives "room1_thumb.jpg", while "ROOM1.JPG" comes
        /// back unchanged because ".JPG" does not match. A null suffix removes the matches, and a
        /// null source throws NullReferenceException.
        /// </summary>
        public static string CreatePhotoFileName(string strFileNameSource, string strPhotoSuffix)
        {
            return strFileNameSource.Replace(".jpg", strPhotoSuffix);
        }

        /// <summary>
        /// Writes a stream's contents to a file using a buffer sized from objStream.Length, so the
        /// stream must support Length. A single Read call fills the buffer from the current
        /// position. The whole buffer is written only when that call returned at least one byte; a
        /// null stream or a zero-length read writes nothing.
        /// </summary>
        public static void SaveImageStream(string strFileName, Stream objStream)
        {
            if (objStream != null)
            {
                byte[]  aBuffer = new byte[objStream.Length];
                int     intLen  = objStream.Read(aBuffer, 0, Convert.ToInt32(objStream.Length));

                if (intLen>0)
                {
                    FileWrite(strFileName, aBuffer);
                }
            }
        }
        #endregion


        #region Device Orientation
        //
        // IsOrientation
        //
        public static bool IsOrientationLandscape()
        {
            // Each orientation helper resolves IDeviceOrientation on every call and returns its
            // answer directly, so the result reflects the device at the moment of the call. The
            // _90, _270, _0 and _180 variants call the IDeviceOrientation methods with the same
            // suffixes.
            return DependencyService.Get<IDeviceOrientation>().IsLandscape();
        }

        public static bool IsOrientationLandscape_90()
        {
            return DependencyService.Get<IDeviceOrientation>().IsLandscape_90();
        }

        public static bool IsOrientationLandscape_270()
        {
            return DependencyService.Get<IDeviceOrientation>().IsLandscape_270();
        }

        public static bool IsOrientationPortrait()
        {
            return DependencyService.Get<IDeviceOrientation>().IsPortrait();
        }

        public static bool IsOrientationPortrait_0()
        {
            return DependencyService.Get<IDeviceOrientation>().IsPortrait_0();
        }

        public static bool IsOrientationPortrait_180()
        {
            return DependencyService.Get<IDeviceOrientation>().IsPortrait_180();
        }
        #endregion


        #region Create and Get Folder Paths
        //
        // Local Folder Path
        //
        public static bool FolderCreateAppImages()
        {
            // Folder helpers forward to IFileSystem. The create methods return the platform's bool
            // result, and the path getters read properties of the same service, resolved again on
            // each call.
            return DependencyService.Get<IFileSystem>().FolderCreateAppImages();
        }

        public static bool FolderCreate_LeicaDistoPlan_Exports()
        {
            return DependencyService.Get<IFileSystem>().FolderCreate_LeicaDistoPlan_Exports();
        }

        public static bool FolderCreateImages()
        {
            return DependencyService.Get<IFileSystem>().FolderCreateImages();
        }

        public static bool FolderCreateDocuments()
        {
            return DependencyService.Get<IFileSystem>().FolderCreateDocuments();
        }

        public static bool FolderCreateMovies()
        {
            return DependencyService.Get<IFileSystem>().FolderCreateMovies();
        }

        public static string GetFolderPathAppImages()
        {
            return DependencyService.Get<IFileSystem>().FolderPathAppImages;
        }

        public static string GetFolderPath_LeicaDistoPlan_Exports()
        {
            return DependencyService.Get<IFileSystem>().FolderPath_LeicaDistoPlan_Exports;
        }

        public static string GetFolderPathImages()
        {
            return DependencyService.Get<IFileSystem>().FolderPathImages;
        }

        public static string GetFolderPathDocuments()
        {
            return DependencyService.Get<IFileSystem>().FolderPathDocuments;
        }

        public static string GetFolderPathMovies()
        {
            return DependencyService.Get<IFileSystem>().FolderPathMovies;
        }

        /// <summary>
        /// Name extraction is delegated to IFileSystem.GetFileName rather than System.IO.Path.
        /// </summary>
        public static string GetFileName(string strFileName)
        {
            return DependencyService.Get<IFileSystem>().GetFileName(strFileName);
        }
        #endregion


        #region Cross Media
        public static bool CrossMedia_IsTakePhotoAvailable()
        {
            // Taking a photo requires both a camera and platform support for photo capture.
            // Picking a photo needs only pick support.
            return CrossMedia.Current.IsCameraAvailable && CrossMedia.Current.IsTakePhotoSupported;
        }

        public static bool CrossMedia_IsSelectPhotoAvailable()
        {
            return CrossMedia.Current.IsPickPhotoSupported;
        }

        /// <summary>
        /// Video capture uses the same two-part test as photo capture.
        /// </summary>
        public static bool CrossMedia_IsTakeVideoAvailable()
        {
            return CrossMedia.Current.IsCameraAvailable && CrossMedia.Current.IsTakeVideoSupported;
        }

        public static bool CrossMedia_IsSelectVideoAvailable()
        {
            return CrossMedia.Current.IsPickVideoSupported;
        }


        /// <summary>
        /// Checks camera and storage status first. If either is not granted, both are requested in
        /// one prompt and the statuses are replaced with the results. Camera is tested before
        /// storage, so when both are refused only the camera alert appears. The method returns true
        /// only when both end up Granted. Example: camera Granted and storage Denied leads to a
        /// request for both; if storage stays Denied, the storage alert shows and false is
        /// returned.
        /// </summary>
        public async static Task<bool> CrossMedia_CheckPermission_CameraAndStorage()
        {
            PermissionStatus    objCameraStatus     = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Camera);
            PermissionStatus    objStorageStatus    = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Storage);

            bool                bOK                 = true;

            // When both permissions are already granted, no prompt appears.
            if ((objCameraStatus!=PermissionStatus.Granted) || (objStorageStatus != PermissionStatus.Granted))
            {
                var results = await Plugin.Permissions.CrossPermissions.Current.RequestPermissionsAsync(Plugin.Permissions.Abstractions.Permission.Camera, Plugin.Permissions.Abstractions.Permission.Storage);

                objCameraStatus     = results [Plugin.Permissions.Abstractions.Permission.Camera];
                objStorageStatus    = results [Plugin.Permissions.Abstractions.Permission.Storage];
            }

            if (objCameraStatus != PermissionStatus.Granted)
            {
                bOK = false;  

                UserInterface.Alert("You have been DENIED <Camera> Permission.  Please go to <Settings\\Applications\\Application Manager\\WelveLia\\Permissions> and then switch ON the <Camera> Permission.", true);
            }

            else if (objStorageStatus != PermissionStatus.Granted)
            {
                bOK = false;

                UserInterface.Alert("You have been DENIED <Storage> Permission.  Please go to <Settings\\Applications\\Application Manager\\WelveLia\\Permissions> and then switch ON the <Storage> Permission.", true);
            }
            
            return bOK;
        }

        /// <summary>
        /// Checks storage and requests it only when it is not already granted. Any final status
        /// other than Granted counts as a refusal, which shows the alert and returns false.
        /// </summary>
        public async static Task<bool> CrossMedia_CheckPermission_Storage()
        {
            PermissionStatus objStorageStatus = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Storage);

            bool bOK = true;

            if (objStorageStatus != PermissionStatus.Granted)
            {
                // The request returns statuses keyed by permission, and only the Storage entry is
                // read.
                objStorageStatus = (await Plugin.Permissions.CrossPermissions.Current.RequestPermissionsAsync(Plugin.Permissions.Abstractions.Permission.Storage))[Plugin.Permissions.Abstractions.Permission.Storage];
            }

            if (objStorageStatus != PermissionStatus.Granted)
            {
                bOK = false;

                UserInterface.Alert("You have been DENIED <Storage> Permission.  Please go to <Settings\\Applications\\Application Manager\\WelveLia\\Permissions> and then switch ON the <Storage> Permission.", true);
            }

            return bOK;
        }

        /// <summary>
        /// Same single-permission pattern for Photos. CrossMedia_SelectPhoto relies on this check
        /// rather than the storage check.
        /// </summary>
        public async static Task<bool> CrossMedia_CheckPermission_Photos()
        {
            PermissionStatus objPhotosStatus = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Photos);

            bool bOK = true;

            if (objPhotosStatus != PermissionStatus.Granted)
            {
                objPhotosStatus = (await Plugin.Permissions.CrossPermissions.Current.RequestPermissionsAsync(Plugin.Permissions.Abstractions.Permission.Photos))[Plugin.Permissions.Abstractions.Permission.Photos];
            }

            if (objPhotosStatus != PermissionStatus.Granted)
            {
                bOK = false;

                UserInterface.Alert("You have been DENIED <Photos> Permission.  Please go to <Settings\\Applications\\Application Manager\\WelveLia\\Permissions> and then switch ON the <Photos> Permission.", true);
            }

            return bOK;
        }

        /// <summary>
        /// Same single-permission pattern for Location.
        /// </summary>
        public async static Task<bool> CrossMedia_CheckPermission_Location()
        {
            PermissionStatus objLocationStatus = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Location);

            bool bOK = true;

            if (objLocationStatus != PermissionStatus.Granted)
            {
                objLocationStatus = (await Plugin.Permissions.CrossPermissions.Current.RequestPermissionsAsync(Plugin.Permissions.Abstractions.Permission.Location))[Plugin.Permissions.Abstractions.Permission.Location];
            }

            if (objLocationStatus != PermissionStatus.Granted)
            {
                bOK = false;

                UserInterface.Alert("You have been DENIED <Location> Permission.  Please go to <Settings\\Applications\\Application Manager\\WelveLia\\Permissions> and then switch ON the <Location> Permission.", true);
            }

            return bOK;
        }

        /// <summary>
        /// Copies a captured or picked media file fully into a byte array. Both the plugin stream
        /// and the memory stream are disposed before the array is returned, so the array is the
        /// only copy the caller keeps.
        /// </summary>
        private static byte[] CrossMedia_ReadPhotoData(MediaFile objMediaFile)
        {
            using (Stream objStream = objMediaFile.GetStream())
            using (MemoryStream objMemoryStream = new MemoryStream())
            {
                objStream.CopyTo(objMemoryStream);
                return objMemoryStream.ToArray();
            }
        }

        /// <summary>
        /// Returns the captured file's path, or an empty string when permission is refused, the
        /// camera is unavailable or the plugin returns no file. On success it also sets
        /// imgPhoto.Source. Exceptions are reported through Alert_ErrorMessage instead of being
        /// thrown. A dblImageWidth of 0 shows the photo at its captured size, optionally stamped;
        /// any other width resizes it and stamps it when PhotoStamp is set.
        /// </summary>
        public async static Task<string> CrossMedia_TakePhoto(ImageEx imgPhoto, float dblImageWidth = 0.0f)
        {
            string strAppPath = "";
            try
            {
                if (await UserInterface.CrossMedia_CheckPermission_CameraAndStorage() == true)
                {
                    if (UserInterface.CrossMedia_IsTakePhotoAvailable() == true)
                    {
                        // Makes sure the images folder exists before the camera runs.
                        UserInterface.FolderCreateImages();

                        // Plugin initialization is awaited before capture. The options that follow
                        // choose the rear camera on iOS, the front camera on Android and the rear
                        // camera on Windows Phone, through Device.OnPlatform's argument order.
                        // Size, compression and album saving come from
                        // DralaVio.Core.Modules.General, and cropping is off.
                        await CrossMedia.Current.Initialize();

                        //Reteriving the image 
                        MediaFile objMediaFile = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                        {
                            DefaultCamera       = Device.OnPlatform(CameraDevice.Rear, CameraDevice.Front, CameraDevice.Rear),
                            Directory           = "WelveLiaX",
                            PhotoSize           = PhotoSize.Custom,
                            CustomPhotoSize     = DralaVio.Core.Modules.General.GetPhotoSize,
                            CompressionQuality  = DralaVio.Core.Modules.General.GetPhotoQuality,
                            SaveToAlbum         = DralaVio.Core.Modules.General.PhotoAlbum,
                            AllowCropping       = false
                        }); 

                        // The MediaFile is disposed when this block ends, but
                        // ImageSource.FromStream runs its lambda later, when the image loads. The
                        // photo is therefore read into memory first, and the lambdas below build
                        // their streams from that copy. Any change to this block has to keep that
                        // timing in mind.
                        using (objMediaFile) 
                        {
                            // When the plugin returns no file, the using statement accepts the
                            // null, nothing is displayed and the path stays empty.
                            if (objMediaFile != null)
                            {
                                // The path is stored before any reading. If a later step throws,
                                // the catch shows its alert and the method still returns this
                                // path.
                                strAppPath = objMediaFile.Path;
                                byte[] aPhotoData = CrossMedia_ReadPhotoData(objMediaFile);

                                GC.Collect();

                                // An exact comparison with 0.0f is the no-resize signal. Any
                                // nonzero width, even a negative one, takes the resize branch.
                                if (dblImageWidth == 0.0f)
                                {
                                    if (DralaVio.Core.Modules.General.PhotoStamp == true)
                                    {
                                        // Stamping runs inside the lambda, so it happens when the
                                        // image loads, and again on every reload, each time on a
                                        // new copy of aPhotoData.
                                        imgPhoto.Source = ImageSource.FromStream(() => UserInterface.StampImageStream(new MemoryStream(aPhotoData)));
                                    }
                                    else
                                    {
                                        imgPhoto.Source = ImageSource.FromStream(() => new MemoryStream(aPhotoData));
                                    }
                                }
                                else
                                { 
                                    // ResizeImageStream receives PhotoStamp as its third argument,
                                    // so stamping follows the same setting as in the unresized
                                    // branch. The fresh MemoryStream it is given is disposed
                                    // inside it.
                                    imgPhoto.Source = ImageSource.FromStream(() => UserInterface.ResizeImageStream(new MemoryStream(aPhotoData), dblImageWidth, DralaVio.Core.Modules.General.PhotoStamp));
                                }

                                GC.Collect();
                            }
                        }
                    }
                    else
                    {
                        UserInterface.Alert("The Camera is Currently NOT Accessible.", true);
                    }
                }
            }

            catch (Exception e)
            {
                UserInterface.Alert_ErrorMessage("CrossMedia_TakePhoto", "UserInterface.cs", e.Message, e.StackTrace);
            }

            return strAppPath;
        }

        /// <summary>
        /// Mirrors CrossMedia_TakePhoto for the gallery. It checks Photos permission instead of
        /// camera and storage, picks at full size with compression from intWidthNext, and never
        /// stamps. It returns the picked file's path, or an empty string on refusal,
        /// unavailability, no selection or an error.
        /// </summary>
        public async static Task<string> CrossMedia_SelectPhoto(ImageEx imgPhoto, float dblImageWidth = 0.0f)
        {
            string strAppPath = "";
            try
            {
                if (await UserInterface.CrossMedia_CheckPermission_Photos() == true)
                {
                    if (UserInterface.CrossMedia_IsSelectPhotoAvailable() == true)
                    {
                        await CrossMedia.Current.Initialize();

                        MediaFile objMediaFile = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions { PhotoSize = PhotoSize.Full, CompressionQuality = intWidthNext });

                        using (objMediaFile)
                        {
                            if (objMediaFile != null)
                            {
                                // Stored before the bytes are read, so a later exception still
                                // returns this path alongside the error alert.
                                strAppPath = objMediaFile.Path;
                                byte[] aPhotoData = CrossMedia_ReadPhotoData(objMediaFile);

                                GC.Collect();

                                // A zero width shows the picked image as it is; any other width
                                // resizes it with stamping forced off.
                                if (dblImageWidth == 0.0f)
                                {
                                    imgPhoto.Source = ImageSource.FromStream(() => new MemoryStream(aPhotoData));
                                }

                                else
                                {
                                    imgPhoto.Source = ImageSource.FromStream(() => UserInterface.ResizeImageStream(new MemoryStream(aPhotoData), dblImageWidth, false));
                                }

                                GC.Collect();
                            }
                        }
                    }
                    else
                    {
                        UserInterface.Alert("The Photo Gallery is Currently NOT Accessible.", true);
                    }
                }
            }

            catch (Exception e)
            {
                UserInterface.Alert_ErrorMessage("CrossMedia_SelectPhoto", "UserInterface.cs", e.Message, e.StackTrace);
            }

            return strAppPath;
        }
        #endregion
    }
}
