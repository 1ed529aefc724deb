/*
 * Browses folders under a chosen root by keeping a stack of path segments and rebuilding the full
 * path from BasePath and that stack. Each time the stack changes, Current is refilled with a ".."
 * entry, the subfolders and the files. OnSeedPath sets the root from app storage or from the
 * folder of a picked photo and pushes it as the first segment. Selecting a folder entry pushes its
 * name, and selecting ".." pops one level. Listings come from the IServiceUtility obtained through
 * DependencyService.
 */
using DralaVio.Core.Dependency;
using Plugin.Media;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;

namespace DralaVio.ViewModels
{
    /// <summary>
    /// Lets the user move through folders under a chosen root, where the root is either app storage
    /// or a picked photo's folder.
    /// </summary>
    class DiagnosticFileBrowserViewModel : ViewModelBase
    {
        private const string UpDirectory = "..";

        private const string RootPrivate = "Private";

        private const string RootPhoto = "Photo";

        public Stack<string> PathStack
        {
            get;
            set;
        }

        public string Path
        {
            get
            {
                return this.BuildPath();
            }
        }

        public string BasePath
        {
            get;
            set;
        }

        private ObservableCollection<DiagnosticFileBrowserViewModel.SystemEntry> _current;

        public ObservableCollection<DiagnosticFileBrowserViewModel.SystemEntry> Current
        {
            get
            {
                return this._current;
            }
            set
            {
                this._current = value;
                base.OnPropertyChanged("Current");
            }
        }

        public ICommand SystemEntrySelectedCommand
        {
            get;
            private set;
        }

        public ICommand SeedSystemFolderCommand
        {
            get;
            private set;
        }

        public DiagnosticFileBrowserViewModel()
        {
            this.SystemEntrySelectedCommand = new Command(new Action<object>(this.OnSystemEntrySelected));
            this.SeedSystemFolderCommand = new Command<string>(new Action<string>(this.OnSeedPath));

            _serviceUtility = DependencyService.Get<IServiceUtility>();

            // The private root needs no await, so this call finishes seeding before the
            // constructor returns.
            this.OnSeedPath(DiagnosticFileBrowserViewModel.RootPrivate);
        }

        private void PushPath(string path)
        {
            if (this.PathStack == null)
            {
                this.PathStack = new Stack<string>();
            }
            this.PathStack.Push(path);
            this.OnPropertyChanged("Path");
            this.RefreshFiles();
        }

        private void PopPath()
        {
            // The stack must hold at least one entry here; the ".." entry that leads to this call
            // is only listed when the path is below BasePath.
            this.PathStack.Pop();
            this.OnPropertyChanged("Path");
            this.RefreshFiles();
        }

        /// <summary>
        /// Stack.ElementAt counts from the top, so running i from Count-1 down to 0 combines the
        /// segments from bottom to top. The bottom entry is BasePath itself, and when it is
        /// absolute Path.Combine(BasePath, BasePath) returns it unchanged. A stack of [BasePath,
        /// "logs"] therefore gives BasePath/logs.
        /// </summary>
        private string BuildPath()
        {
            if (this.PathStack.Count > 0)
            {
                string text = this.BasePath;
                for (int i = this.PathStack.Count - 1; i >= 0; i--)
                {
                    text = System.IO.Path.Combine(text, this.PathStack.ElementAt(i));
                }
                return text;
            }
            return string.Empty;
        }

        private readonly IServiceUtility _serviceUtility;

        private void RefreshFiles()
        {
            var path = this.BuildPath();

            var directories = _serviceUtility.EnumerateDirectories( path );
            var files = _serviceUtility.EnumerateDirectory( path );

            if (this.Current == null)
            {
                this.Current = new ObservableCollection<DiagnosticFileBrowserViewModel.SystemEntry>();
            }
            else
            {
                this.Current.Clear();
            }

            // No ".." entry is listed at the root, which keeps PopPath from removing the root from
            // the stack.
            if (path != this.BasePath)
            {
                this.Current.Add(new DiagnosticFileBrowserViewModel.SystemEntry(DiagnosticFileBrowserViewModel.UpDirectory, true));
            }
            foreach (string name in directories)
            {
                this.Current.Add(new DiagnosticFileBrowserViewModel.SystemEntry(name, true));
            }
            foreach (string name2 in files)
            {
                this.Current.Add(new DiagnosticFileBrowserViewModel.SystemEntry(name2, false));
            }
        }

        public void OnSystemEntrySelected(object entryObj)
        {
            DiagnosticFileBrowserViewModel.SystemEntry systemEntry = entryObj as DiagnosticFileBrowserViewModel.SystemEntry;
            // File entries and objects that aren't entries are ignored.
            if (systemEntry != null && systemEntry.IsFolder)
            {
                if (systemEntry.Name == DiagnosticFileBrowserViewModel.UpDirectory)
                {
                    this.PopPath();
                    return;
                }
                this.PushPath(systemEntry.Name);
            }
        }

        /// <summary>
        /// Reseeding pushes the new root on top of the existing stack; if that root is absolute,
        /// the built path restarts there.
        /// </summary>
        public async void OnSeedPath(string root)
        {
            if (root == RootPrivate)
            {
                this.BasePath = _serviceUtility.AppRoot();
            }
            else
            {
                // Awaits the photo picker and takes the picked file's folder as the
                // root.
                var file = await CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions());
                // A null pick, such as a cancelled picker, returns before anything changes.
                if (file == null)
                {
                    return;
                }
                this.BasePath = System.IO.Path.GetDirectoryName(file.Path);
            }

            if (this.Current != null)
            {
                this.Current.Clear();
            }
            this.PushPath(this.BasePath);
        }

        public class SystemEntry
        {
            public string Name { get; set; }
            public bool IsFolder { get; set; }

            public string Icon
            {
                get
                {
                    // Files get an empty icon name and folders get "ic_folder".
                    if (!IsFolder)
                        return "";
                    return "ic_folder";
                }
            }

            public SystemEntry(string name, bool isFolder = false)
            {
                // Only the last path component is kept, so full paths from the enumerations show
                // as bare names, while ".." stays "..".
                this.Name = System.IO.Path.GetFileName(name);
                this.IsFolder = isFolder;
            }
        }
    }
}
