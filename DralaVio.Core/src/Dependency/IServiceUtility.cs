using System;
using System.Collections.Generic;
using System.IO;

namespace DralaVio.Core.Dependency
{
    /// <summary>
    /// Unified service utility interface.  This does not belong in "Access" namespace as it
    /// exposes .NET Core specific stream objects.  This is for usage in Core and Mobile
    /// platforms.  Add additional methods developed directly by DralaVio here.
    /// </summary>
    public interface IServiceUtility : DralaVio.Access.Dependencies.IVersionUtility
    {

        /// <summary>
        /// The two hash methods may use different algorithms, so hashes from one cannot be compared
        /// with hashes from the other.
        /// </summary>
        string Hash(string txt);
        string HashSHA(string txt);

        /// <summary>
        /// The device identifier, also passed to LaunchRdSAP so the launched app is tied to this
        /// device.
        /// </summary>
        string DeviceId();

        string DeviceName();

        string DeviceSoftwareVersion();

        /// <summary>
        /// Nullable, so null may be returned when no install id is available.
        /// </summary>
        Guid? SoftwareInstallId();

        /// <summary>
        /// Check that the file at path exists and is a file (not a directory)
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        bool DoesFileExist(string filePath);

        /// <summary>
        /// Delete a file off the storage at path
        /// </summary>
        /// <param name="filePath"></param>
        void DeleteFile(string filePath);

        /// <summary>
        /// Writable stream to new file at path
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        Stream CreateFile(string filePath);

        /// <summary>
        /// Read-only stream to existing file at path
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        Stream OpenFileReadOnly(string filepath);

        /// <summary>
        /// The path to the base of the application data storage where the application is free to write its own files
        /// </summary>
        /// <returns></returns>
        string StorageRoot();

        /// <summary>
        /// List files or directories within the directory at path.
        /// Path can be any directory, this class will handle
        /// constructing the absolute path where the files are
        /// allowed to live on persistent device storage.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        string[] EnumerateDirectory(string path);

        /// <summary>
        /// List the directories within the directory at path.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        IEnumerable<string> EnumerateDirectories(string path);

        /// <summary>
        /// The root of the application's own files.
        /// </summary>
        /// <returns></returns>
        string AppRoot();

        /// <summary>
        /// Read the file contents at the supplied file path.  The
        /// returned byte array will be the same size as the file
        /// on storage
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        byte[] ReadFileContents(string filePath);

        /// <summary>
        /// Launch the native RdSAP app
        /// </summary>
        /// 
        /// <remarks>
        /// This is weird here but it was a convenient way to allow it to be accessed by PCL code
        /// that then had coverage for unit tests.
        /// </remarks>
        bool LaunchRdSAP(int propertyId, string username, string password, string company, string deviceId, ref string strErrorMessage, ref string strStackTrace);
    }
}
