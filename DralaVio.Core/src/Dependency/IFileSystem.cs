namespace DralaVio.Core.Dependency
{
    /// <summary>
    /// Device file access is behind this interface so that portable code can run on each platform.
    /// </summary>
    public interface IFileSystem
    {
        /// <summary>
        /// Folder properties only give paths; the FolderCreate methods must be called before
        /// writing to them.
        /// </summary>
        string FolderPathAppImages { get; }

        /// <summary>
        /// Folder for the storage of LeicaDistoPlan Exports all in one location
        /// </summary>
        string FolderPath_LeicaDistoPlan_Exports { get; }

        string FolderPathImages { get; }
             

        string FolderPathDocuments { get; }

        string FolderPathMovies { get; }

        string FolderPathMusic { get; }

        /// <summary>
        /// Each FolderCreate method returns a bool that reports whether the folder is ready.
        /// </summary>
        bool FolderCreateAppImages();

        /// <summary>
        /// Create the folder for LeicaDistoPlan Exports off the Application root path, this will be in public on the device and accessible by the user
        /// </summary>
        /// <returns></returns>
        bool FolderCreate_LeicaDistoPlan_Exports();

        bool FolderCreateImages();

        bool FolderCreateDocuments();

        bool FolderCreateMovies();

        /// <summary>
        /// Works on paths given as strings; how a relative path is resolved depends on the platform
        /// implementation.
        /// </summary>
        string GetFileName(string strFileName);

        bool FileDelete(string strFileName);

        void FileCopy(string strFileNameSource, string strFileNameDestination);

        void FileRename(string strFileNameSource, string strFileNameDestination);

        bool FileExists(string strFileName);

        byte[] FileRead(string strFileName);

        void FileWrite(string strFileName, byte[] aBuffer);

        string ReadAsset(string strFileName);

        /// <summary>
        /// Reads one chapter of the getting started guide; ReadGettingStartedWHQS takes no chapter.
        /// </summary>
        string ReadGettingStartedFull(string strChapter);

        string ReadGettingStartedWHQS();
    }
}
