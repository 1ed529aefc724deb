/*
 * Builds a tabbed sync page whose toolbar and diagnostics menu lead to database backup, restore,
 * reset and diagnostic upload or download, plus settings and, for staff, a folder browser. Each
 * toolbar action runs a protected method that asks the user to confirm through an Interaction,
 * then calls a private Do helper that does the file or service work, with errors reported as
 * alerts. DoBackup copies the live database file into the documents folder, and both the restore
 * and reset paths take such a backup before they replace or delete that file. After the database
 * file changes, the address list refresh flag is set and the logged-in user is signed in again or
 * re-authenticated against the new data. A database downloaded through the diagnostics menu can be
 * restored straight away through the same restore path.
 */
using System;
using Xamarin.Forms;
using System.Threading.Tasks;
using System.IO;
using DralaVio.ViewModels;
using DralaVio.Common;
using DralaVio.Core.Dependency;
using DralaVio.Core.Sync.Diagnostics;
using DralaVio.Util;
using DralaVio.Access;

using Diagnostic=DralaVio.Core.Sync.Diagnostics.Diagnostic;
using Modules=DralaVio.Core.Modules;
using User=DralaVio.Core.User;
using Log=DralaVio.Core.Log;
using Interaction=DralaVio.Util.Interaction;
using AppAudit=DralaVio.Core.AppAudit;

using PCL_Authenticate=DralaVio.Core.Authenticate;
using PCL_AppAudit=DralaVio.Core.AppAudit;

using DBAccessDI=DralaVio.Access.ISQLite;

namespace DralaVio.Pages
{
    public partial class SyncPage : TabbedPage
    {
        #region Private Constants
        /// <summary>
        /// Chunk size for the copy loop in DoBackup; it only decides how many bytes each read and
        /// write pass moves, not what ends up in the backup.
        /// </summary>
        private const int READ_BYTE_COUNT = 256;
        /// <summary>
        /// These labels are both shown in the diagnostics action sheet and used as the case values
        /// in ShowDiagnosticsMenu, so the text the user picks is matched back against these same
        /// constants.
        /// </summary>
        private const string DIAG_ENABLE_LOGS = "Enable Logging";
        private const string DIAG_DISABLE_LOGS = "Disable Logging";
        private const string DIAG_UPLOAD = "Upload My Database (to Lifespan Support)";
        private const string DIAG_DOWNLOAD = "Download Database (from Lifespan Support)";
        private const string DIAG_RESET = "Reset Data";
        /// <summary>
        /// Confirmation answers are compared with these strings by equality, so the button labels
        /// passed to ShowConfirmation must be these same constants for Yes or No to be recognised.
        /// </summary>
        private const string YES 	= "Yes";
        private const string NO 	= "No";
        private const string OK 	= "OK";
        #endregion

        #region Public Properties
        /// <summary>
        /// Created in the constructor and used to record the backup, diagnostics upload and reset
        /// actions.
        /// </summary>
        public DralaVio.Core.IAppAudit AppAudit {get;set;}
        #endregion

        #region Constructors
        public SyncPage()
        {
            // InitializeComponent runs first so the tabs declared in markup exist before toolbar
            // items are added and before EnableForceUpload counts the children.
            InitializeComponent();

            // Instantiate the app audit for this page.
            this.AppAudit = new PCL_AppAudit();

            // Load addresses into the address list everytime the sync page loads
            Modules.General.AddressListRefresh = true;

            //
            // Add an item to the toolbar
            //

            this.ToolbarItems.Add(new ToolbarItem
            {
                Text = "Settings",
                Icon="ic_settings",
                Order = ToolbarItemOrder.Primary,
                Command = new Command(async () => { await this.ShowSettings(); })
            });

            //Backup database
            this.ToolbarItems.Add(new ToolbarItem
            {
                Text = "Backup Database",
                Order = ToolbarItemOrder.Secondary,
                Command = new Command(async () => { await this.BackupDatabase(); })
            });

            //Populate a new database with a backup
            this.ToolbarItems.Add(new ToolbarItem
                {
                    Text = "Restore From Backup",
                    Order = ToolbarItemOrder.Secondary,
                    Command = new Command(async () => { await this.RestoreBackupDatabase(); })
                });

            //Diagnostics
            this.ToolbarItems.Add(new ToolbarItem
            {
                Text = "Diagnostics",
                Order = ToolbarItemOrder.Secondary,
                Command = new Command(async () => { await this.ShowDiagnosticsMenu(); })
            });

            //Force Sync
            this.ToolbarItems.Add(new ToolbarItem
            {
                Text = "Enable Force Upload",
                Order = ToolbarItemOrder.Secondary,
                Command = new Command((c) => {
                    // Unlike the other items this command is synchronous, because adding the
                    // force-upload tab needs no prompt or awaited work.
                    this.EnableForceUpload();
                })
            });

            //Reset Data
            this.ToolbarItems.Add(new ToolbarItem
            {
                Text = DIAG_RESET,
                Order = ToolbarItemOrder.Secondary,
                Command = new Command(async () => { await this.ResetData(); })
            });

            // The staff check is read once, when the page is built, so the Browse Folders item
            // reflects the user at that moment and is not added or removed later.
            if (User.LoggedInUser.IsStaff)
            {
                //Browse Folders
                this.ToolbarItems.Add(new ToolbarItem
                    {
                        Text = "Browse Folders",
                        Order = ToolbarItemOrder.Secondary,
                        Command = new Command(async () => { await this.LaunchInternalBrowser(); })
                    });

            }

        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Runs on every tab switch; the History tab is found by its Title text, so its history is
        /// reloaded each time it is shown rather than only on first display.
        /// </summary>
        protected override void OnCurrentPageChanged ()
        {
            base.OnCurrentPageChanged ();
            if ((this.CurrentPage != null) && this.CurrentPage.Title == "History") {
                // The cast is guarded, so a History tab bound to any other view model is simply
                // left alone.
                SyncHistoryViewModel viewModel = this.CurrentPage.BindingContext as SyncHistoryViewModel;
                if (viewModel != null) {
                    viewModel.ReloadHistory();
                }
            }
        }

        /// <summary>
        /// Always returns true once the settings page has been pushed.
        /// </summary>
        protected async Task<bool> ShowSettings()
        {
            await this.Navigation.PushAsync(new SettingsPage());
            return true;
        }

        /// <summary>
        /// Backups up the entire database.
        /// </summary>
        /// <returns>The backup database.</returns>
        protected async Task<bool> BackupDatabase()
        {
            Interaction i = new Interaction(this);
            // Only an explicit Yes proceeds; any other answer skips the backup and still returns
            // true.
            bool proceed = (await i.ShowConfirmation("Backup Lifespan Data", "This will backup your database to external storage.  Are you sure you wish to continue?", new [] { YES, NO }) == YES);
            
            if (proceed)
            {
                try
                {
                    // With an empty suffix the backup file name is just the fixed prefix, the
                    // timestamp and the .bak extension.
                    string fileName = this.DoBackup(string.Empty);
                    i.DisplayAlert("Backup Complete", "Your Lifespan data has been backed up to file '" + fileName + "'.", OK);
                }
                catch (Exception ex)
                {
                    // Only an exception gives false; a completed backup or a declined prompt both
                    // return true.
                    i.DisplayAlert("Backup Failed", "Could not backup Lifespan data due to an error. " + ex.Message, OK);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Restores a backup of the entire database.
        /// </summary>
        /// <returns>The backup database.</returns>
        protected async Task<bool> RestoreBackupDatabase()
        {
            Interaction i = new Interaction(this);
            // A restore needs two Yes answers: this warning, then the check that the user has
            // backed up and uploaded.
            bool proceed = (await i.ShowConfirmation("Restore Lifespan Data", "This will replace your current Lifespan data with the backed up version.  Are you sure you wish to continue?\n\nWARNING: All current data will be permanently removed.", new [] { YES, NO }) == YES);

            if (proceed)
            {
                bool proceed2 = (await i.ShowConfirmation("Restore Lifespan Data", "Have you backed up your database and uploaded all of your completed surveys?", new [] { YES, NO }) == YES);
                if (proceed2)
                {
                    try
                    {
                        // A safety backup tagged _Before_Restore is made before DoRestore touches
                        // anything; if that backup throws, the catch below reports it and the
                        // restore never starts.
                        DoBackup("_Before_Restore");
                        // As written, DoRestore returns true or throws, so failures reach the user
                        // through the catch block rather than the else branch.
                        bool result = this.DoRestore();

                        if (result)
                        {
                            i.DisplayAlert("Restore Lifespan Data", "Your restore completed successfully.", OK);
                        }
                        else
                        {
                            i.DisplayAlert("Restore Failed", "The database restore could not be completed.", OK);
                        }
                    }
                    catch (Exception ex)
                    {
                        i.DisplayAlert("Restore Failed", "Could not restore your Lifespan database due to an error. " + ex.Message, OK);
                        return false;
                    }
                }
                else
                {
                    // Only declining the second prompt shows this message; declining the first
                    // prompt ends silently.
                    i.DisplayAlert("Restore Lifespan Data", "Your restore operation was cancelled.", OK);
                    
                }
            }
            // Returns false on every path, including a successful restore, and
            // DoDownloadDiagnosticDatabase uses this value as its own result.
            return false;

        }

        protected async Task<bool> UploadDiagnosticData()
        {
            Interaction i = new Interaction(this);
            // The upload needs a single Yes; anything else returns true without sending.
            bool proceed = (await i.ShowConfirmation("Upload Diagnostics", "This will upload your mobile survey database and log files to Contoso for diagnostic purposes.  Do you wish to continue?\n\nThis can take a while.", new [] { YES, NO }) == YES);

            if (proceed)
            {
                try
                {
                    // A false result from the send is reported as unsuccessful in the alert, but
                    // the method still returns true; only an exception returns false.
                    bool sent = (await this.DoSendDiagnostics());
                    i.DisplayAlert("Diagnostics", "The upload has completed and was " + (sent ? "successful" : "unsuccessful"), OK);
                }
                catch (Exception ex)
                {
                    i.DisplayAlert("Diagnostics", "Could not send diagnostic data due to an error. " + ex.Message, OK);
                    return false;
                }
            }
            return true;
        }

        protected async Task<bool> DownloadDiagnosticDatabase()
        {
            // Stays false unless both confirmations are accepted, and then takes whatever the
            // download helper returns.
            bool success = false;

            Interaction i = new Interaction(this);
            bool proceed = (await i.ShowConfirmation("Download Database", "This option should only be used at the request of a member of Lifespan Support and can result in loss of data.  Do you still wish to continue?", new[] { YES, NO }) == YES);
            if (proceed)
            {
                bool proceed2 = (await i.ShowConfirmation("Download Database", "Are you sure you want to download a Lifespan database restore file?", new [] { YES, NO }) == YES);
                if (proceed2)
                {
                    success = (await this.DoDownloadDiagnosticDatabase(i));
                }
            }

            return success;

        }

        protected void EnableForceUpload()
        {
            // The force tab is added only while the page holds exactly three tabs, so tapping the
            // item again after the tab exists adds nothing.
            if (this.Children.Count == 3)
            {
                this.Children.Add(new SyncPage_Force());
            }
        }
        #endregion

        #region Diagnostics Menu Methods
        protected async Task<bool> ShowDiagnosticsMenu()
        {
            bool result = false;

            // Only one of the enable and disable labels is offered, chosen by the current logging
            // state, so the menu always has three entries.
            string[] menuItems = new[] { Log.IsEnabled() ? DIAG_DISABLE_LOGS : DIAG_ENABLE_LOGS, DIAG_UPLOAD, DIAG_DOWNLOAD };

            string choice = await UserInterface.ActionSheet_Select("Diagnostics", menuItems);

            // An empty or whitespace choice counts as no selection and the method returns false.
            if (!string.IsNullOrWhiteSpace(choice))
            {
                // A choice that matches none of the labels leaves result false.
                switch (choice)
                {
                    case DIAG_DISABLE_LOGS:
                        result = await this.DoChangeLoggingStatus(false);
                        break;
                    case DIAG_ENABLE_LOGS:
                        result = await this.DoChangeLoggingStatus(true);
                        break;
                    case DIAG_UPLOAD:
                        result = await this.UploadDiagnosticData();
                        break;
                    case DIAG_DOWNLOAD:
                        result = await this.DownloadDiagnosticDatabase();
                        break;
                }
            }

            return result;
        }
        #endregion

        #region Reset Methods
        protected async Task<bool> ResetData()
        {
            Interaction i = new Interaction(this);
            // Reset also needs two Yes answers before any data is touched.
            bool proceed = (await i.ShowConfirmation("Reset Lifespan Data", "This will delete ALL properties and core data from your device.  Are you sure you wish to continue?\n\nIt is advised you take a backup before proceeding.", new [] { YES, NO }) == YES);

            if (proceed)
            {
                bool proceed2 = (await i.ShowConfirmation("Reset Lifespan Data", "Are you really sure you want to reset your DralaVio data?\n\nThis cannot be undone and clicking 'Yes' will clear ALL property data.", new [] { YES, NO }) == YES);
                if (proceed2)
                {
                    try
                    {
                         
                        // DoResetData returns true or throws, so in practice failures are shown by
                        // the catch block.
                        bool result = await this.DoResetData();
                        if (result)
                        {
                            i.DisplayAlert("Lifespan Data Reset", "Lifespan data has been reset successfully.", OK);
                        }
                        else
                        {
                            i.DisplayAlert("Reset Failed", "The Lifespan data could not be reset at this time.", OK);
                        }
                    }
                    catch (Exception ex)
                    {
                        i.DisplayAlert("Reset Failed", "Could not reset Lifespan data due to an error. " + ex.Message, OK);
                        return false;
                    }
                }
            }
            // Declining either prompt also returns true; only an exception returns false.
            return true;
        }
        #endregion

        #region Private Methods
        private string DoBackup(string fileNameSuffix)
        {
            // Both services are looked up on each call rather than kept in fields.
            IServiceUtility service = DependencyService.Get<IServiceUtility>(); //Central Location of DependencyService
            IFileSystem fileSystem = DependencyService.Get<IFileSystem>(); //Central Location of DependencyService

            // The live database path comes from the ISQLite service, which resolves the
            // dralavio.db file name.
            string dbPath = DependencyService.Get<DBAccessDI>().GetDatabasePath("dralavio.db");

            string destinationFolderPath = fileSystem.FolderPathDocuments;
            // The timestamp uses year, month, day, hour and minute with the 12-hour hh pattern, so
            // two backups with the same suffix in the same minute get the same file name.
            string backupFileName = "Lifespan_" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm") + fileNameSuffix + ".bak";

            // The audit entry is written before the copy begins, so it is recorded even if the
            // copy then throws.
            this.AppAudit.AuditAction("Create database backup");

            // The destination is created before the source is opened, and the using blocks dispose
            // the reader, writer and streams in reverse order when the loop ends or throws.
            using (Stream destination = service.CreateFile(Path.Combine(destinationFolderPath, backupFileName)))
            using (Stream source = service.OpenFileReadOnly(dbPath))
            using (BinaryReader sourceStreamReader = new BinaryReader(source))
            using (BinaryWriter destinationStreamWriter = new BinaryWriter(destination))
            {
                byte[] byteBuffer = null;

                // ReadBytes returns fewer bytes near the end and an empty array once the source is
                // exhausted; for a 600-byte file the passes move 256, 256, 88 and then 0 bytes,
                // and the empty pass ends the loop.
                do
                {
                    //Read 'READ_BYTE_COUNT' bytes
                    byteBuffer = sourceStreamReader.ReadBytes(READ_BYTE_COUNT);

                    //Write collected bytes to file
                    destinationStreamWriter.Write(byteBuffer);

                } while (byteBuffer != null && byteBuffer.Length != 0); //Last while seek will be zero
            }
            // Only the file name is returned, not the full path, so callers show or log just the
            // name.
            return backupFileName;
        }

        private bool DoRestore()
        {
            IServiceUtility service = DependencyService.Get<IServiceUtility>(); //Central Location of DependencyService
            IFileSystem fileSystem = DependencyService.Get<IFileSystem>(); //Central Location of DependencyService

            string srcFolder=fileSystem.FolderPathDocuments;
            string bakFileName = "RestoreToLifespan.bak";

            // The restore source must be a file with this fixed name in the documents folder;
            // without it the method throws before anything is changed.
            if (!fileSystem.FileExists(Path.Combine(srcFolder, bakFileName)))
            {
                throw new Exception("Restore could not complete.  No restore file was found.\n\nPlease rename your backup file that is to be restored to '" + bakFileName + "' and ensure it is placed in the same folder that Lifespan backups are generated and stored.");
            }

            string dbPath = DependencyService.Get<DBAccessDI>().GetDatabasePath("dralavio.db");

            string destFolder=Path.GetDirectoryName(dbPath);
            // The temporary copy sits in the database's own folder, so the final step is a rename
            // within one folder rather than a copy across folders.
            string tempFile=Path.Combine(destFolder, bakFileName);
            string restoreFile=Path.Combine(srcFolder, bakFileName);

            //We can delete the temp file if it already exists
            if (fileSystem.FileExists(tempFile))
            {
                // A temporary file left by an earlier run is removed first; if it cannot be
                // deleted the method throws before the live database is touched.
                if (!fileSystem.FileDelete(tempFile))
                {
                    throw new Exception("Could not delete previously failed restore file.");
                }
            }
            //Copy the backup file to the correct folder
            fileSystem.FileCopy(restoreFile, tempFile);

            //Delete the existing database
            if (!fileSystem.FileDelete(dbPath))
            {
                // The copy above happens before this delete, so a failed copy leaves the live
                // database in place; from this delete until the rename below there is no database
                // file at dbPath.
                throw new Exception("Could not delete existing database");
            }

            //Rename the restore database to the correct name
            fileSystem.FileRename(tempFile, dbPath);

            //Load addresses into the address list again
            Modules.General.AddressListRefresh = true;

            // After the swap, the in-memory logged-in user is checked against the restored data:
            // the same id is looked up, and if its id or username no longer match, the user is
            // found again by username.
            if (User.IsUserLoggedIn)
            {
                User currentLoggedInUser = User.FromId(User.LoggedInUser.Id);
                // For example, if the restored file holds a different user under the stored id,
                // the usernames differ and the lookup falls back to the username.
                if (currentLoggedInUser.Id != User.LoggedInUser.Id || currentLoggedInUser.Username != User.LoggedInUser.Username)
                {
                    currentLoggedInUser = User.FromUsername(User.LoggedInUser.Username);
                    if (currentLoggedInUser.ExistsInDatabase)
                    {
                        // Logging in with the id from the restored data keeps the session pointing
                        // at a row that exists in the new file.
                        User.LogUserIn(currentLoggedInUser.Id);

                        //Reset auto login to correct user
                        int autoLoginUserId = currentLoggedInUser.Id;
                        // The ref argument carries the current auto-login user id back out, and
                        // the auto-login is rewritten only when it names a different user.
                        if (PCL_Authenticate.IsAutoLogInActive(ref autoLoginUserId))
                        {
                            if (autoLoginUserId != currentLoggedInUser.Id)
                            {
                                //Auto login user is different to user being restored, reset auto login to correct user.
                                PCL_Authenticate authenticate = new PCL_Authenticate();
                                authenticate.SetAutoLogIn(currentLoggedInUser.Id);
                            }
                        }
                    }
                    else
                    {
                        // The file has already been replaced when this throws, so the caller's
                        // Restore Failed alert comes after the restore itself has taken place.
                        throw new Exception("Database has been restored, however current user does not exist in database.  Please sign out and restart the App, logging in with correct user for restored database.");
                    }
                }
            }

            return true;
        }

        private async Task<bool> DoDownloadDiagnosticDatabase(Interaction interaction)
        {
            bool downloaded = false;
            bool success = false;
            try
            {
                // Any exception from the fetch or from the restore below is logged and swallowed
                // here instead of reaching the caller.
                downloaded = await new Diagnostic().FetchDatabase();

                if (downloaded)
                {
                    // success is set as soon as the download completes, so declining the immediate
                    // restore still returns true.
                    success = true;
                    bool result = (await interaction.ShowConfirmation("Restore Support Version", "Your support database has downloaded.  Do you wish to restore it now?\n\nYou can restore it a later time by choosing 'Restore From Backup' from the sync menu.", new [] { YES, NO }) == YES);
                    if (result)
                    {
                        // RestoreBackupDatabase returns false on every path, so choosing to
                        // restore now makes this method return false.
                        success = await this.RestoreBackupDatabase();
                    }
                }
            } catch (Exception ex)
            {
                // If FetchDatabase itself threw, downloaded is still false and the user sees the
                // no-files alert; an exception after the download gives no alert.
                Log.Error("Diagnostics database download failed.", ex);
            }

            if (!downloaded)
            {
                // The same message is shown whether the fetch returned false or threw.
                interaction.DisplayAlert("Download Failed", "You do not have any support files available for download.", OK);
            }

            return success;
        }

        /// <summary>
        /// Uploads the database and logs, so they can be
        /// downloaded and viewed by application support.
        /// </summary>
        /// <returns>The send diagnostics.</returns>
        private async Task<bool> DoSendDiagnostics()
        {
            // The audit is recorded before the send, so an upload that then fails or throws is
            // still audited.
            this.AppAudit.AuditAction("Upload Database for Diagnostics");
            return await new Diagnostic().Send();
        }

        /// <summary>
        /// Changes the logging status.
        /// </summary>
        /// <returns>The change logging status.</returns>
        /// <param name="enable">Determines if we are enabling or disabling logging.</param>
        private async Task<bool> DoChangeLoggingStatus(bool enable)
        {
            Interaction i = new Interaction(this);
            bool statusChanged = false;

            if (!enable)
            {
                //We are disabling logging, make sure this is what the user wants.
                if ((await i.ShowConfirmation(DIAG_DISABLE_LOGS, "Disabling logging will remove any existing logs.  Do you wish to continue?", new [] { YES, NO })) == NO)
                {
                    // Returns false so that ShowDiagnosticsMenu reports no change.
                    return statusChanged;
                }
            }

            var diagnostic = new Diagnostic();
            if (enable)
            {
                statusChanged = diagnostic.EnableLogging();
            }
            else
            {
                statusChanged = diagnostic.DisableLogging();    
            }

            // Each of the three outcomes gets its own alert: enable failed, disable failed, or
            // success in either direction.
            if (enable && !statusChanged)
            {
                i.DisplayAlert("Logging", "Logging could not be enabled at this time.", OK);
            }
            else if (!enable && !statusChanged)
            {
                i.DisplayAlert("Logging", "Logging could not be disabled at this time.", OK);
            }
            else
            {
                i.DisplayAlert("Logging", "Logging has successfully been " + (enable ? "enabled." : "disabled."), OK);
            }

            return statusChanged;
        }

        /// <summary>
        /// Resets device data using logged in account details.
        /// </summary>
        /// <returns>The reset data.</returns>
        private async Task<bool> DoResetData()
        {
            // A backup tagged _before_data_reset is taken first; if it throws, nothing has been
            // deleted and the caller reports the error.
            Log.Info("User has initiated a device data reset.  Taking backup...");
            string backupPath = this.DoBackup("_before_data_reset");
            Log.Debug("Backup stored at:" + backupPath);
            
            Log.Info("Resetting Lifespan Database!");

            // The user's details are captured before the database file is removed, because the
            // re-authentication below needs the username and password hash.
            User loggedInUser = User.LoggedInUser;
            Log.Info(string.Format("Logged in user details are: ID={0} Username={1}", loggedInUser.Id, loggedInUser.Username));

            IFileSystem fileSystem = DependencyService.Get<IFileSystem>();

            string dbPath = DependencyService.Get<DBAccessDI>().GetDatabasePath("dralavio.db");

            // If the delete fails the method throws and the backup just made is left in place.
            if (!fileSystem.FileDelete(dbPath))
            {
                throw new Exception("Could not delete existing database");
            }

            // The refresh flag is set so the address list is rebuilt from the now-empty data.
            Modules.General.AddressListRefresh = true;
            AppAudit.AuditAction("Database was Reset");

            PCL_Authenticate authenticate = new PCL_Authenticate();

            // The captured username and password hash are used to authenticate again so the user
            // account details are restored after the reset; if that fails the reset has already
            // happened and the message tells the user to sign out and back in.
            if (!await authenticate.AuthenticateUser(loggedInUser.Username, loggedInUser.PasswordHash, true))
            {
                throw new Exception("Could not authenticate you.  Please sign out and back in again to restore user account details.");
            }

            return true;
        }

        /// <summary>
        /// Reachable only from the Browse Folders toolbar item, which is added for staff users.
        /// </summary>
        private async System.Threading.Tasks.Task LaunchInternalBrowser()
        {
            await this.Navigation.PushAsync(new DiagnosticsFileBrowser());

        }
        #endregion
    }
}
