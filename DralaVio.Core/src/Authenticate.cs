/*
 * Logs a user in against the remote users API and keeps a local copy of the account for later
 * offline logins. AuthenticateUser hashes the password unless it is already hashed, fetches the
 * user's details, registers the device, then saves the user with the hash and applies the returned
 * module list; on success UserId is set. If the online path fails for a user already stored
 * locally, the same hash is compared with the saved one instead. Static helpers keep an auto-login
 * user id in the application properties dictionary, find a stored staff account and log device
 * details.
 */
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core.Dependency;
using System;
using System.Linq;
using Xamarin.Forms;
using System.Threading.Tasks;
using DralaVio.Access.Net;
using System.Runtime.Serialization;

namespace DralaVio.Core
{
    public class Authenticate
    {
        /// <summary>
        /// Data contract for the response of the users GET call; its Modules list is passed on to
        /// ApplyModules.
        /// </summary>
        [DataContract]
        private class UserDetail
        {
            [DataMember]
            public string Forename { get; set; }

            [DataMember]
            public string Surname { get; set; }

            [DataMember]
            public string CompanyName { get; set; }

            [DataMember]
            public string[] Modules { get; set; }

            [DataMember]
            public bool IsInternalStaff { get; set; }

            [DataMember]
            public bool HasRetrofitModule { get; set; }
        }

        /// <summary>
        /// Data contract sent in the users PUT call to register this device and installation.
        /// </summary>
        [DataContract]
        private class UserDevice
        {
            [DataMember]
            public string DeviceId { get; set; }

            [DataMember]
            public string DeviceName { get; set; }

            [DataMember]
            public string ApplicationName { get; set; }

            [DataMember]
            public string ApplicationVersion { get; set; }

            [DataMember]
            public Guid? InstallationId { get; set; }
        }


        const string AUTO_LOGIN_USERID_KEY = "AutoLogInUserId";

        /// <summary>
        /// Set only on success, online or offline; it keeps its previous value after a failed
        /// attempt.
        /// </summary>
        public int UserId { get; private set; }

        /// <summary>
        /// Set only by failed attempts and not cleared on success, so it is meaningful only after
        /// AuthenticateUser returns false.
        /// </summary>
        public string FailedToAuthenticateReason { get; private set; }

        public async Task<bool> AuthenticateUser(string username, string password, bool passwordIsHashed = false)
        {
            bool isNewUser = false;
            bool result = false;
            EntityUser user = null;
            string passwordHash = string.Empty;

            try
            {
                // Rejects empty or whitespace input before any lookup; this early return also
                // skips the offline fallback.
                if (string.IsNullOrWhiteSpace (username) || string.IsNullOrWhiteSpace (password)) {
                    FailedToAuthenticateReason = "Username and/or password are both required.";
                    return false;
                }

                // A missing local user, or more than one matching case-insensitively, counts as a
                // first login, and first-time users get no offline fallback.
                user = LoadUser (username);

                if (user == null)
                {
                    Log.Debug("First time log in...");
                    isNewUser = true;

                    user = new EntityUser ();
                    user.Username = username;
                }

                var util = DependencyService.Get<IServiceUtility>();

                // With passwordIsHashed set, password is taken as the hash itself and is sent and
                // compared unchanged.
                if (!passwordIsHashed)
                {
                    passwordHash = util.Hash (password);
                }
                else
                {
                    passwordHash = password;
                }

                var service = new RestService ();
                // The token carries the API key and username and is sent as the t query parameter
                // on both the GET and the PUT.
                var token = RestService.CreateToken (Config.Active.ApiKey, username, string.Empty);

                // Credentials are the username and the hash, never the plain password.
                service.SetCredentials (username, passwordHash);

                var userDetails = await service.Get<UserDetail> (
                                            RestService.Url (
                                            Config.Active.UrlApi,
                                            Config.Active.UrlApiVersion,
                                            "users",
                                            string.Format("?t={0}",token)));

                // A null detail response leaves result false without an exception, so the offline
                // check below still runs.
                if (userDetails != null)
                {
                    //Once the response comes back here, let's do the device registration API call...
                    var ud = new UserDevice {
                        ApplicationName = "DralaVio",
                        ApplicationVersion = util.AppVersion(),
                        DeviceId = util.DeviceId(),
                        DeviceName = util.DeviceName(),
                        InstallationId = util.SoftwareInstallId()
                    };

                    // Device registration runs before the user is saved, so a failure here skips
                    // the save and leaves result false.
                    await service.Put (
                                            RestService.Url (
                                            Config.Active.UrlApi,
                                            Config.Active.UrlApiVersion,
                                            "users",
                                            string.Format("?t={0}",token)), ud);

                    //username is correct at this point.  The passwordhash is validated.
                    user.PasswordHash = passwordHash;
                    user.Forename = userDetails.Forename;
                    user.Surname = userDetails.Surname;
                    user.CompanyName = userDetails.CompanyName;
                    user.IsStaff = userDetails.IsInternalStaff;
                    user.HasRetrofitEnabled = userDetails.HasRetrofitModule;
                    SaveUser(user, isNewUser);

                    // Applies the module names from the response to the user just saved.
                    User.FromId (user.Id).ApplyModules (userDetails.Modules);

                    UserId = user.Id;
                    result = true;
                }
            }
            catch (RestServiceException ex)
            {
                Log.Error ("Authentication failed due to a REST exception.", ex);

                // Prefers the server's error message when the exception carries one.
                if (ex.HasError)
                {
                    FailedToAuthenticateReason = ex.Error.Message;
                }
                else
                {
                    FailedToAuthenticateReason = ex.Message;
                }
            }
            catch (Exception ex)
            {
                Log.Error ("Authentication failed due to an exception", ex);
                FailedToAuthenticateReason = "We could not log you in due to an unknown reason.  " + ex.Message;
            }

            // Offline login is tried only for users found locally; the stored hash must equal this
            // attempt's hash and the stored username must match case-insensitively, so "Ann" can
            // log in offline against a stored "ann".
            if (!result && !isNewUser)
            {
                //If online log in failed, but they successfully logged in once before,
                //		...attempt offline log in...
                if (user != null && !string.IsNullOrWhiteSpace (user.PasswordHash) && !string.IsNullOrWhiteSpace (user.Username))
                {
                    if (user.PasswordHash == passwordHash && user.Username.Equals (username, StringComparison.OrdinalIgnoreCase)) {
                        UserId = user.Id;
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Usernames match case-insensitively by lowering both sides, and SaveUser stores them
        /// lowered too.
        /// </summary>
        EntityUser LoadUser(string username)
        {
            var DbAccess = LifespanDatabaseAccess<EntityUser>.Create();

			var users = DbAccess.Find (f => f.Username.ToLower () == username.ToLower());

            if (users != null && users.Count == 1)
            {
                return users [0];
            }

            return null;

        }

        void SaveUser(EntityUser user, bool isNew)
        {
            var DbAccess = LifespanDatabaseAccess<EntityUser>.Create();

			user.Username = user.Username.ToLower ();

			// LoginTime is refreshed on each successful online login.
			user.LoginTime = DateTime.Now;

            if (isNew)
            {
                DbAccess.Insert(user);
            }
            else
            {
                DbAccess.Update(user);
            }
        }

        /// <summary>
        /// Returns true with the stored id only when the value is a boxed int; otherwise userId is
        /// set to -1.
        /// </summary>
        public static bool IsAutoLogInActive(ref int userId)
        {
            if (Application.Current.Properties.ContainsKey (AUTO_LOGIN_USERID_KEY))
            {
                object result = Application.Current.Properties [AUTO_LOGIN_USERID_KEY];

                if (result != null && result.GetType () == typeof(int))
                {
                    userId = (int)result;
                    Log.Debug ("Auto log in is active.");
                    return true;
                }
            }
            userId = -1;
            return false;
        }

        /// <summary>
        /// Stores the id under the same key that IsAutoLogInActive reads and ClearAutoLogIn
        /// removes.
        /// </summary>
        public void SetAutoLogIn(int userid)
        {
            Application.Current.Properties [AUTO_LOGIN_USERID_KEY] = userid;
        }

        /// <summary>
        /// Returns the first stored user flagged as staff, with an empty username when there is
        /// none.
        /// </summary>
        public static bool HasInternalStaffAccount(out string username)
        {
            var DbAccess = LifespanDatabaseAccess<EntityUser>.Create();

            var users = DbAccess.Find (f => f.IsStaff == true);

            if (users != null && users.Count > 0) {
                username = users.First().Username;
                return true;
            }

            username = string.Empty;
            return false;
        }

        public static void ClearAutoLogIn()
        {
            Application.Current.Properties.Remove(AUTO_LOGIN_USERID_KEY);              
        }

        /// <summary>
        /// Any failure while reading device details is logged and swallowed.
        /// </summary>
        public static void WriteDeviceDebugInfo()
        {
            try
            {
                var serviceUtil = DependencyService.Get<IServiceUtility>();
                if (serviceUtil != null)
                {
                    Log.Debug("App Version: " + serviceUtil.AppVersion());
                    Log.Debug("Hardware Device: " + serviceUtil.DeviceName());
                    Log.Debug("Software version: " + serviceUtil.DeviceSoftwareVersion());
                }
            }
            catch(Exception ex)
            {
                Log.Error("Could not write debug information.", ex);
            }
        }

    }
}
