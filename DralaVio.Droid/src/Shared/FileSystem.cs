/*
 * Maps the app's file needs onto System.IO. Every folder path is built afresh from the external
 * storage root each time it is read. Each FolderCreate method makes its folder, with any missing
 * parents, and reports whether it exists afterwards. The file methods pass straight through to
 * File, and assets are read whole as text through the Android asset manager.
 */
using System.IO;
using DralaVio.Core.Dependency;

namespace DralaVio.Shared
{
    /// <summary>
    /// The app's folders sit in one DralaVio folder on the external storage, where the user can
    /// reach them. Assets are the files that ship with the app.
    /// </summary>
    public class FileSystem : IFileSystem
    {
        /// <summary>
        /// Recomputed on each access, so every folder path follows the current external storage
        /// directory.
        /// </summary>
        private string FolderPathRoot => Path.Combine(global::Android.OS.Environment.ExternalStorageDirectory.Path, "DralaVio");

        public string FolderPathAppImages => Path.Combine(FolderPathRoot, "AppImages");

        public string FolderPath_LeicaDistoPlan_Exports => Path.Combine(FolderPathRoot, "LeicaDistoPlan_Exports");

        public string FolderPathImages => Path.Combine(FolderPathRoot, "Images");

        public string FolderPathDocuments => Path.Combine(FolderPathRoot, "Documents");

        public string FolderPathMovies => Path.Combine(FolderPathRoot, "Movies");

        public string FolderPathMusic => Path.Combine(FolderPathRoot, "Music");

        public bool FolderCreateAppImages()
        {
            return FolderCreate(FolderPathAppImages);
        }

        public bool FolderCreate_LeicaDistoPlan_Exports()
        {
            return FolderCreate(FolderPath_LeicaDistoPlan_Exports);
        }

        public bool FolderCreateImages()
        {
            return FolderCreate(FolderPathImages);
        }

        public bool FolderCreateDocuments()
        {
            return FolderCreate(FolderPathDocuments);
        }

        public bool FolderCreateMovies()
        {
            return FolderCreate(FolderPathMovies);
        }

        /// <summary>
        /// CreateDirectory does nothing for a folder that already exists. The result comes from a
        /// fresh Exists check, so it is true for a folder that was already there as well.
        /// </summary>
        private bool FolderCreate(string strFolderPath)
        {
            Directory.CreateDirectory(strFolderPath);
            return Directory.Exists(strFolderPath);
        }

        /// <summary>
        /// Keeps only the name and extension after the last directory separator.
        /// </summary>
        public string GetFileName(string strFileName)
        {
            return Path.GetFileName(strFileName);
        }

        /// <summary>
        /// False when there was no such file.
        /// </summary>
        public bool FileDelete(string strFileName)
        {
            if (File.Exists(strFileName))
            {
                File.Delete(strFileName);
                return true;
            }
            return false;
        }

        public void FileCopy(string strFileNameSource, string strFileNameDestination)
        {
            // The true argument lets the copy overwrite an existing destination file.
            File.Copy(strFileNameSource, strFileNameDestination, true);
        }

        public void FileRename(string strFileNameSource, string strFileNameDestination)
        {
            // The true argument lets the move replace an existing destination file.
            File.Move(strFileNameSource, strFileNameDestination, true);
        }

        public bool FileExists(string strFileName)
        {
            return File.Exists(strFileName);
        }

        public byte[] FileRead(string strFileName)
        {
            // Reads the whole file into memory in one call.
            return File.ReadAllBytes(strFileName);
        }

        public void FileWrite(string strFileName, byte[] aBuffer)
        {
            File.WriteAllBytes(strFileName, aBuffer);
        }

        public string ReadAsset(string strFileName)
        {
            // Disposing the reader also disposes the asset stream it wraps. The text is read as
            // UTF-8 unless a byte order mark says otherwise.
            using (StreamReader objReader = new StreamReader(global::Android.App.Application.Context.Assets.Open(strFileName)))
            {
                return objReader.ReadToEnd();
            }
        }

        /// <summary>
        /// Each chapter of the guide is one HTML asset, e.g. GettingStarted/C01.html.
        /// </summary>
        public string ReadGettingStartedFull(string strChapter)
        {
            // The chapter name goes into the asset path unchanged, so it must match the asset's
            // file name exactly.
            return ReadAsset("GettingStarted/" + strChapter + ".html");
        }

        public string ReadGettingStartedWHQS()
        {
            // Read by its fixed name from the same GettingStarted asset folder as the chapters.
            return ReadAsset("GettingStarted/WHQS.html");
        }
    }
}
