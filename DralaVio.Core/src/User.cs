/*
 * Represents an application user loaded from the EntityUser records, and holds the single
 * logged-in user in a static field. The LogUserIn overloads and LogUserInAsGuest replace that
 * field. LoggedInUser, IsUserLoggedIn and IsUserGuest read it, and LoggedInUser throws until a
 * login has happened. SetPermissions reads the user's module rows through GetPermissions and
 * copies them into General's permission flags, which AddressModules then reads to build the module
 * list for an address. ApplyModules rewrites those rows, so SetPermissions has to run again before
 * General reflects the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core.Modules;

namespace DralaVio.Core
{
    public class User
    {
        const string strGuestUserName = "Guest";
        const string strGuestPassword = "Guest";

        #region Public Properties
        public int Id { get; private set; }
        public string Forename { get; private set; }
        public string Surname { get; private set; }
        public string Username { get; set; }
        public string PasswordHash { get; set; }
        public string CompanyName { get; set; }

        /// <summary>
        /// A list of Module names, all lowercase.
        /// <para />
        /// See <see cref="DralaVio.Access.Entities.ModuleName"/> for the names.
        /// </summary>
        public string[] Modules { get; set; }

        public bool ExistsInDatabase { get; set; }

        public bool CanAccessRetrofit { get; set; }

        public bool IsStaff { get; set; }
        #endregion

        /// <summary>
        /// Shared by every caller in the process; null means nobody is logged in, and each login
        /// call overwrites it.
        /// </summary>
        private static User mInstance;

        //Constructor
        private User(int id)
        {
            // If no record has this id, every property keeps its default, so Id stays 0 and
            // ExistsInDatabase stays false rather than an exception being thrown.
            LoadFromId(id);
        }

        //Constructor
        private User(string username)
        {
            LoadFromUsername(username);
        }

        //Static methods
        public static User LoggedInUser
        {
            get 
            {
                if (mInstance == null)
                    throw new UnauthorizedAccessException();

                return mInstance; 
            }
        }

        public static bool IsUserLoggedIn
        {
            get { return mInstance != null; }
        }

        public static User LogUserInAsGuest()
        {
            return LogUserIn(strGuestUserName, strGuestPassword);
        }

        public static bool IsUserGuest
        {
            get
            {
                // With nobody logged in the answer is true, so a fresh session counts as a guest
                // until a real login replaces mInstance.
                var result = true;   // Default to true.
                if (mInstance != null)
                    result = mInstance.Username == strGuestUserName;

                return result;
            }
        }

        public static User LogUserIn(string username, string password)
        {
            // Loads the record with id 1 and then overwrites CompanyName, Forename, Surname and
            // Username with fixed values and the arguments. The password argument goes into
            // PasswordHash exactly as given.
            mInstance = new User(1);
            mInstance.CompanyName = "Acme Ltd";
            mInstance.Forename = "Test";
            mInstance.Surname = "User";
            mInstance.Username = username;
            mInstance.PasswordHash = password;

            // This will refresh the UI the next time we hit the home page.
            General.AddressListRefresh = true;

            return mInstance;
        }

        public static User LogUserIn(int id)
        {
            mInstance = new User(id);

            // This will refresh the UI the next time we hit the home page.
            General.AddressListRefresh = true;

            return mInstance;
        }

        //Factory methods
        public static User FromId(int id)
        {
            // Unlike LogUserIn, the factory methods leave the logged-in user unchanged; check
            // ExistsInDatabase to see whether a record was found.
            return new User(id);
        }

        public static User FromUsername(string username)
        {
            return new User(username);
        }

        public IList<ModuleBase> AddressModules(Address address)
        {
            // The order here should be the same as in the web app.

            var list = new List<ModuleBase>();

            // Reads only the General flags, so the result depends on SetPermissions having run for
            // the current user. HHSRS and DecentHomes each add a separate DecentHomes instance
            // with a different DecentHomesType, so a user holding both permissions gets two.
            if (General.PermissionEnergy)       list.Add(new RdSAP_994(address));
            if (General.PermissionMPS)          list.Add(new MPS(address));
            if (General.PermissionPropertyAttribute) list.Add(new PropertyAttribute(address));
            if (General.PermissionHHSRS)        list.Add(new DecentHomes(address) { DecentHomesType = ModuleDecentHomesEnum.HHSRS });
            if (General.PermissionDecentHomes)  list.Add(new DecentHomes(address) { DecentHomesType = ModuleDecentHomesEnum.Both });
            if (General.PermissionWHQS)         list.Add(new WHQS(address));
            if (General.PermissionSHQS)         list.Add(new SHQS(address));
                                            
            if (General.PermissionFire)         list.Add(GetActiveFireModule(address));

            if (General.PermissionAsbestos)     list.Add(new Asbestos(address));

            if (General.PermissionAttachment)   list.Add(new Attachment(address));

            return list;
        }

        private ModuleBase GetActiveFireModule(Address address)
        {
            // The stored version picks the class. Versions 0 and 5 give Fire2020_2, version 4
            // gives Fire2020_1, and version 3 or any other value falls back to Fire.
            switch (Fire.GetActiveAssessmentVersion(address.Id))
            {
            case 0:
                // The Fire page saves a property with no version as PAS 79-2 V2 on first open.
                return new Fire2020_2(address);
                
            case 4:
                return new Fire2020_1(address);

            case 3:
                return new Fire(address);

            case 5:
                return new Fire2020_2(address);

            default:
                return new Fire(address);
            }
        }

        public void SetPermissions()
        {
            var s = GetPermissions();
            // GetPermissions lowercases the stored names, so each check only matches ModuleName
            // values written in lowercase.
            General.PermissionPropertyAttribute = s.Contains(ModuleName.PropertyAttribute);
            General.PermissionDecentHomes   = s.Contains(ModuleName.DecentHomes);
            General.PermissionWHQS          = s.Contains(ModuleName.WHQS);
            General.PermissionSHQS          = s.Contains(ModuleName.SHQS);
            // Energy is granted when either of the two energy module names is present, so older
            // and current assignments both enable the same RdSAP_994 module.
            General.PermissionEnergy        = s.Contains(ModuleName.EnergyOld) || s.Contains(ModuleName.EnergyCurrent);
            General.PermissionFire          = s.Contains(ModuleName.Fire);
            General.PermissionAsbestos      = s.Contains(ModuleName.Asbestos);
            General.PermissionMPS           = s.Contains(ModuleName.MPS);
            General.PermissionAttachment    = s.Contains(ModuleName.Attachment);
            General.PermissionHHSRS         = s.Contains(ModuleName.HHSRS);
        }

        public IList<string> GetPermissions()
        {
            var results = new List<string>();
            var dbAccess = LifespanDatabaseAccess<EntityModules>.Create();
            var entities = dbAccess.Find(f => f.UserId == this.Id);
            // Rows are matched on this.Id, so a user that was never found (Id 0) gets whatever
            // rows exist for id 0. Duplicate names are kept, and sorting makes the order
            // independent of database order.
            results.AddRange(entities.Select(s => s.Module.ToLower()));
            results.Sort();
            return results;
        }

        public void ApplyModules(params string[] modules)
        {
            var dbAccess = LifespanDatabaseAccess<EntityModules>.Create();

            // Every existing row for the user is deleted before inserting, so the call replaces
            // the set rather than adding to it; calling with no arguments clears all modules.
            dbAccess.GetQuery().Delete(f => f.UserId == this.Id);

            foreach (var module in modules)
            {
                // Null, empty or whitespace entries are skipped. Names are stored lowercase to
                // match the form GetPermissions returns.
                if (!String.IsNullOrWhiteSpace(module))
                {
                    var entity = new EntityModules();
                    entity.Module = module.ToLower();
                    entity.UserId = this.Id;
                    dbAccess.Insert(entity);
                }
            }
        }

        private void LoadFromId(int id)
        {
            var dbAccess = LifespanDatabaseAccess<EntityUser>.Create();
            var entity = dbAccess.Get(id);

            if (entity != null)
            {
                // Id is assigned from the argument only when a record was found, so a missing
                // record leaves it at 0.
                this.Id = id;
                this.PasswordHash = entity.PasswordHash;
                this.Username = entity.Username;
                this.Forename = entity.Forename;
                this.Surname = entity.Surname;
                this.CompanyName = entity.CompanyName;
                this.CanAccessRetrofit = entity.HasRetrofitEnabled;
                this.IsStaff = entity.IsStaff;
                this.ExistsInDatabase = true;
            }
        }

        private void LoadFromUsername(string username)
        {
            var dbAccess = LifespanDatabaseAccess<EntityUser>.Create();
            var entities = dbAccess.Find(f => f.Username == username);

            // When several records share the username, the first one returned is used. An empty or
            // null result leaves the defaults, as in LoadFromId.
            if (entities != null && entities.Count > 0)
            {
                var entity = entities.First();
                this.Id = entity.Id;
                this.PasswordHash = entity.PasswordHash;
                this.Username = entity.Username;
                this.Forename = entity.Forename;
                this.Surname = entity.Surname;
                this.CompanyName = entity.CompanyName;
                this.CanAccessRetrofit = entity.HasRetrofitEnabled;
                this.IsStaff = entity.IsStaff;
                this.ExistsInDatabase = true;
            }
        }
    }
}
