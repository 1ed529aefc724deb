/*
 * Provides Android-specific helpers behind the shared service and version interfaces: text
 * hashing, app, device and OS version strings, and simple file and directory operations. Most of
 * the file operations treat a missing path as empty or null rather than throwing. It also launches
 * a separate activity through an explicit intent and returns any error through ref parameters.
 */
using Android.Content;
using Android.Content.PM;
using Android.OS;
using DralaVio.Access.Dependencies;
using DralaVio.Core.Dependency;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DralaVio.Shared
{
    public class ServiceUtility : Core.Dependency.IServiceUtility, IVersionUtility
    {
        /// <summary>
        /// This returns the MD5 of the UTF-8 text as 32 lowercase hex digits, two per byte.
        /// </summary>
        public string Hash(string txt)
        {
            byte[] txtBytes;
            using (var md5 = MD5.Create())
                txtBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(txt));

            // string representation (similar to UNIX format)
            var sb = new StringBuilder(txtBytes.Length * 2);
            foreach (byte b in txtBytes)
                // encoding lower case
                sb.AppendFormat("{0:x2}", b);

            return sb.ToString();
        }
        /// <summary>
        /// Unlike Hash, this returns SHA-256 as a 44-character Base64 string, so the two results
        /// are not interchangeable.
        /// </summary>
        public string HashSHA(string txt)
        {
            using (HashAlgorithm algorithm = SHA256.Create())
                return Convert.ToBase64String(algorithm.ComputeHash(Encoding.UTF8.GetBytes(txt)));
        }

        public string AppVersion()
        {
            var desc = string.Empty;
            // "Android" is the fallback when the context or package info is unavailable or the
            // lookup throws.
            desc = "Android";
            try
            {
                Context context = global::Android.App.Application.Context;
                if (context != null)
                {
                    PackageInfo info = context.PackageManager.GetPackageInfo(context.PackageName, 0);
                    if (info != null)
                    {
                        desc = info.VersionName;
                    }
                }
            }
            catch (Exception) { }
            return desc;
        }

        // Device serial number
        public string DeviceId()
        {
            string id = string.Empty;
            id = global::Android.OS.Build.Serial;
            return id;
        }

        // Device model
        public string DeviceName()
        {
            string name = string.Empty;
            // The result has the form "Model (Manufacturer)".
            name = $"{(global::Android.OS.Build.Model)} ({(global::Android.OS.Build.Manufacturer)})";
            return name;
        }

        public Guid? SoftwareInstallId()
        {
            // This always returns null on this platform.
            Guid? id = null;
            return id;
        }

        public void DeleteFile(string filepath)
        {
            // A missing file is ignored rather than reported.
            if (File.Exists(filepath))
            {
                File.Delete(filepath);
            }
        }

        public bool DoesFileExist(string filepath)
        {
            return File.Exists(filepath);
        }

        public Stream CreateFile(string filepath)
        {
            // An existing file is reopened with FileMode.Truncate, so its old contents are emptied
            // before writing.
            if (File.Exists(filepath))
            {
                return File.Open(filepath, FileMode.Truncate);
            }
            else
            {
                // For a new file, the parent directory is created first so File.Create does not
                // fail on a missing folder.
                var path = Path.GetDirectoryName(filepath);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }

            return File.Create(filepath);
        }

        public Stream OpenFileReadOnly(string filepath)
        {
            // Callers get null, not an exception, when the file is missing.
            Stream stream = null;
            if (File.Exists(filepath))
            {
                return File.OpenRead(filepath);
            }
            return stream;
        }

        public byte[] ReadFileContents(string filePath)
        {
            // Unlike OpenFileReadOnly, a missing file throws an exception here.
            return File.ReadAllBytes(filePath);
        }

        //root of application files
        public string AppRoot()
        {
            // Replace changes every "/files" in the path, so for example "/x/files" becomes "/x/".
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).Replace("/files", "/");
        }

        //makesure to have WRITE_EXTERNAL_STORAGE permission added
        public string StorageRoot()
        {
            //files will be on - sdcard0/emulated/0/*.* as /storage/emulated/0
            return global::Android.OS.Environment.ExternalStorageDirectory.Path;
        }

        public string[] EnumerateDirectory(string path)
        {
            var dir = new List<string>();
            if (Directory.Exists(path))
            {
                // Only files directly in the folder are returned, not subfolders or their
                // contents, and a missing folder yields an empty array.
                var lstFiles = Directory.EnumerateFiles(path, "*.*", SearchOption.TopDirectoryOnly);
                dir.AddRange(lstFiles);
            }
            return dir.ToArray();
        }

        public IEnumerable<string> EnumerateDirectories(string path)
        {
            if (Directory.Exists(path))
            {
                // The result is lazy, so the folder is read as the caller iterates over it.
                return Directory.EnumerateDirectories(path);
            }
            return new string[] { };
        }

        public bool LaunchRdSAP(int propertyId, string username, string password, string company, string deviceId, ref string strErrorMessage, ref string strStackTrace)
        {
            // The outcome starts as success with both ref strings cleared, so callers never see
            // text left over from an earlier call.
            bool success = true;
            strErrorMessage = "";
            strStackTrace = "";

            try
            {
                Intent sendIntent = new Intent("android.intent.action.SEND");
                sendIntent.PutExtra("PropertyId", propertyId);
                sendIntent.PutExtra("Username", username);
                sendIntent.PutExtra("Password", password);
                sendIntent.PutExtra("Company", company);
                sendIntent.PutExtra("DeviceID", deviceId);
                sendIntent.SetComponent(new ComponentName("com.quareto.mobile.rdsap2012", "com.prirelio.dralavio.RdSap2012_992Main"));
                // Any failure to start the activity lands in the catch, which turns it into a
                // false result.
                Xamarin.Forms.Forms.Context.StartActivity(sendIntent);
            }
            catch (Exception ex)
            {
                success = false;
                strErrorMessage = ex.Message;
                strStackTrace = ex.StackTrace;

                // When the target activity cannot be found, the platform message is replaced with
                // guidance for the user and the stack trace is dropped.
                if (strErrorMessage.Contains("Unable to find explicit activity class"))
                {
                    strErrorMessage = "The Energy Module is No Longer an Integral Part of this Software.  \n\nIf you wish to carry out Energy Assessments, then You MUST First Install the OLD Android Version of Lifespan Housing Mobile Software.  The OLD Energy Module will then be integrated with this Software as a PLUGIN.";
                    strStackTrace = "";
                }
            }

            return success;
        }

        public string DeviceSoftwareVersion()
        {
            var desc = string.Empty;
            // This combines the release text with the SDK level in brackets.
            desc = $"{Build.VERSION.Release} ({Build.VERSION.SdkInt})";
            return desc;
        }
    }
}
