/*
 * Finds files in shared upload folders that have not been seen before. The folder list is kept one
 * path per line in a text file in the documents folder, and two defaults are written to it on
 * first use. GetNewFiles compares a folder's contents with previously known names, and
 * GetFileContentsAsBase64 reads a file as a Base64 string. All file access goes through the
 * injected file system and service utility.
 */
using DralaVio.Core.Dependency;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DralaVio.Core
{
    public class GlobalFiles
    {
        private const string LifespanGlobalDirectoriesFile = "LifespanUploadDirectories.txt";

        private IFileSystem fileSystem;
        private IServiceUtility serviceUtility;

        public GlobalFiles(IFileSystem fileSystem, IServiceUtility serviceUtility)
        {
            this.fileSystem = fileSystem;
            this.serviceUtility = serviceUtility;
        }

        public string[] GetGlobalFolders()
        {
            List<string> result = new List<string>();

            try
            {
                string configPath = Path.Combine(fileSystem.FolderPathDocuments, LifespanGlobalDirectoriesFile);
                // Creates the file first if it is missing, so the existence check below normally
                // passes.
                CreateDirectoryFile(configPath);

                if (fileSystem.FileExists(configPath))
                {
                    using (System.IO.StreamReader dirs = new System.IO.StreamReader(serviceUtility.OpenFileReadOnly(configPath)))
                    {
                        string line = string.Empty;

                        // Read lines from the file until the end of the file is reached.
                        while ((line = dirs.ReadLine()) != null)
                        {
                            result.Add(line);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any error the lines read so far are returned, so a failure before reading
                // gives an empty array.
                Log.Error("Getting Global File Folders failed with an error.  Returning empty folder list instead.", ex);
            }

            return result.ToArray();
        }

        public string[] GetNewFiles(string[] previousFileNames, string directory)
        {
            List<string> result = new List<string>();
            string[] allFileNames = serviceUtility.EnumerateDirectory(directory);

            if (allFileNames != null && allFileNames.Length > 0)
            {
                // Previous names are compared case-insensitively; two of them differing only in
                // case make ToDictionary throw ArgumentException.
                Dictionary<string, string> dict = previousFileNames.ToDictionary(k => k, StringComparer.OrdinalIgnoreCase);

                foreach (string fName in allFileNames)
                {
                    // Matching is by file name only and the full path is returned, e.g. previous
                    // "a.jpg" with "/x/A.JPG" and "/x/b.jpg" present yields only "/x/b.jpg".
                    if (!dict.ContainsKey(Path.GetFileName(fName)))
                    {
                        result.Add(fName);
                    }
                }
            }

            return result.ToArray();
        }

        private void CreateDirectoryFile(string path)
        {
            // An existing file is never overwritten, so edits to the folder list persist.
            if (!fileSystem.FileExists(path))
            {
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(serviceUtility.CreateFile(path)))
                {
                    string pdgDir = Path.Combine(serviceUtility.StorageRoot(), "Leica Geosystems/Leica DISTO Plan/Exports");
                    string lifeDir = Path.Combine(serviceUtility.StorageRoot(), "GlobalUploadFolder");

                    writer.WriteLine(pdgDir);
                    writer.WriteLine(lifeDir);
                }
            }
        }

        public string GetFileContentsAsBase64(string path)
        {
            string result = string.Empty;

            using (Stream stream = serviceUtility.OpenFileReadOnly(path))
            {
                // An empty string is returned when OpenFileReadOnly gives no stream.
                if (stream != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        stream.CopyTo(ms);
                        result = Convert.ToBase64String(ms.ToArray());
                    }
                }
            }

            return result;
        }
    }
}
