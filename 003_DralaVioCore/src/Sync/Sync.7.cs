using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.IO;

using Xamarin.Forms;

using DralaVio.Access;
using DralaVio.Core.Transfer;

using System.Diagnostics;

using DralaVio.Access.Net;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Sync
{
    public partial class Sync : IErrorCallback
    {
        #region Download UPRN

        /// <summary>
        /// Download and Sync a complete address to the device
        /// </summary>
        /// <returns>true if successful</returns>
        /// <param name="uprn">the property to sync</param>
        public async Task<bool> DownloadAddress(string uprn, IList<string> modules)
        {
            // Starts true so each module's result can be ANDed in; any single module returning
            // false makes the whole download false and stops the commit.
            bool result = true;

            DorvaTor.Debug("Downloading UPRN " + uprn + "...");

            RestService service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

            try
            {
                string url = GetServiceUrl("properties", uprn);

                var p = await service.Get<EntityAddress>(GetServiceUrl("properties", uprn));

                using (var con = LifespanSharedConnection.Create())
                {
                    // Everything below runs in one transaction, which is only committed when every
                    // requested module succeeded, so a partial download leaves nothing behind on
                    // the device.
                    con.TransactionBegin();

                    bool exists = false;
                    // The UPRN is matched case-insensitively, so an address stored as "ab12" is
                    // updated in place rather than duplicated when the server sends "AB12".
                    var latest = LifespanDatabaseAccess<EntityAddress>.Create (con).Find (f => f.UPRN.ToLower () == p.UPRN.ToLower ());
                    EntityAddress property = null;
                    if (latest.Count > 0) 
                    {
                        exists = true;
                        property = latest.First ();
                    }
                    else
                    {
                        exists = false;
                        property = new EntityAddress ();
                    }

                    property.UPRN = p.UPRN;
                    property.Address1 = p.Address1;
                    property.Address2 = p.Address2;
                    property.Address3 = p.Address3;
                    property.Address4 = p.Address4;
                    property.Postcode = p.Postcode;
                    property.Longitude = p.Longitude;
                    property.Latitude = p.Latitude;
                    property.GovernmentUPRN = p.GovernmentUPRN;
                    // Clearing ModifiedOn marks the record as freshly downloaded with no local
                    // edits; DownloadedOn records when this copy was taken.
                    property.ModifiedOn = null;
                    property.DownloadedOn = DateTime.Now;

                    if (exists)
                    {
                        DorvaTor.Error("Updating existing address...");
                        LifespanDatabaseAccess<EntityAddress>.Create(con).Update(property);
                    }
                    else
                    {
                        DorvaTor.Error("Creating new address...");
                        LifespanDatabaseAccess<EntityAddress>.Create(con).Insert(property);
                    }

                    // Locations are always downloaded, whatever modules were chosen, and before
                    // any module so that module data can attach to them.
                    await DownloadPropertyLocations(con, property);

                    // Attachments are fetched before the module loop and their outcome does not
                    // feed into result, so they never block the commit.
                    if (modules.Contains(MODULE_ATTACHMENTS))
                    {
                        DorvaTor.Debug("Downloading Attachments...");

                        await DownloadAttachments(con, property);
                    }

                    // A module name with no matching case is ignored, and an empty list downloads
                    // only the address, locations and possibly attachments.
                    foreach (string m in modules)
                    {
                        switch (m)
                        {
                            case MODULE_ATTRIBUTES:

                                DorvaTor.Debug("Downloading Attributes...");

                                // Works are only fetched once attributes have loaded, since they
                                // follow on from the attribute data.
                                bool attributes = await DownloadPropertyAttributes(con, property);
                                result &= attributes;

                                if (attributes)
                                {
                                    DorvaTor.Debug("Downloading Works...");

                                    result &= await DownloadWorks(con, property);
                                }

                                break;
                            case MODULE_DECENTHOMES:

                                DorvaTor.Debug("Downloading Decent Homes...");

                                result &= await DownloadDecentHomes(con, property);

                                break;
                            case MODULE_RDSAP:

                                DorvaTor.Debug("Downloading RdSAP 993...");

                                result &= await DownloadRdSAP(con, property);

                                break;
                            case MODULE_RDSAP994:

                                DorvaTor.Debug("Downloading RdSAP 994...");

                                result &= await DownloadRdSAP994(con, property);

                                break;
                            case MODULE_WHQS:

                                DorvaTor.Debug("Downloading WHQS...");

                                result &= await DownloadWHQS(con, property);

                                break;
                            case MODULE_ASBESTOS:

                                DorvaTor.Debug("Downloading Asbestos...");

                                result &= await DownloadAsbestos(con, property);

                                break;
                            case MODULE_MOBILESURVEY:

                                DorvaTor.Debug("Downloading Mobile Surveys....");

                                result &= await DownloadMobileSurvey(con, property);

                                break;
                            // All three fire risk downloads run even if an earlier one fails; any
                            // failure still makes result false.
                            case MODULE_FRA:

                                DorvaTor.Debug("Downloading FRA...");

                                result &= await DownloadFireAssessmentVersion(con, property);
                                result &= await DownloadFire(con, property);
                                result &= await DownloadFRAActionPlan(con, property);

                                break;
                        }
                    }

                    // When result is false the transaction is never committed, so the address, its
                    // locations and any module data written here are not kept.
                    if (result)
                        con.TransactionCommit();

                    return result;
                }
            }
            catch (RestServiceException p)
            {
                DorvaTor.Error("Download Address failed with an REST exception.", p);

                string msg = "Failed to download UPRN '" + uprn + "'. ";

                if (p.HasError)
                    msg += p.Error.Message;
                else
                    msg += p.Message;

                this.SyncHistory.AddHistoryItem(HistoryItem.Type.Download, msg, false);

                result = false;
            }
            catch (Exception p)
            {
                DorvaTor.Error("Download Address failed with an exception.", p);

                this.SyncHistory.AddHistoryItem (HistoryItem.Type.Error, "An error occurred during the download.  " + p.Message, false);

                result = false;
            }


            return result;
        }

        /// <summary>
        /// Imports every location the server returns for the address through the caller's
        /// connection, so all writes share the caller's transaction. Groups and parameters are
        /// replaced wholesale for each location.
        /// </summary>
        public async Task DownloadPropertyLocations(LifespanSharedConnection connection, EntityAddress entityAddress)
        {
            DorvaTor.Debug ("Downloading Property Locations...");

            LifespanDatabaseAccess<EntityLocation> daLocation = LifespanDatabaseAccess<EntityLocation>.Create (connection);
            LifespanDatabaseAccess<EntityLocationGroup> daLocationGroup = LifespanDatabaseAccess<EntityLocationGroup> .Create (connection);
            LifespanDatabaseAccess<EntityLocationParameter> daLocationParameter = LifespanDatabaseAccess<EntityLocationParameter>.Create (connection);

            RestService service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

            var locations = await service.Get<TransferLocation[]>(GetServiceUrl("locations", entityAddress.UPRN));

            foreach (TransferLocation location in locations)
            {
                // Import locations.

                DorvaTor.Debug("Importing Location '" + location.ItemName + "'");

                // IDs are compared case-insensitively, so a location already on the device is
                // updated rather than inserted again.
                Expression<Func<EntityLocation, bool>> fxLocation = f => f.ID.ToLower () == location.ID.ToLower ();

                EntityLocation exLocation = daLocation.Find (fxLocation).FirstOrDefault ();

                if (exLocation == null)
                {
                    exLocation = new EntityLocation ();
                    exLocation.ID = location.ID;
                }

                // Every downloaded location is attached to this address, even if it was previously
                // held under another one.
                exLocation.AddressID = entityAddress.UPRN;
                exLocation.LocationTypeID = location.Type;
                exLocation.LocationName = location.ItemName;
                exLocation.IsOnMap = location.IsOnMap;
                exLocation.ModifiedOn = null;
                exLocation.DownloadedOn = DateTime.Now;

                // RefNo is cleared on every download, whether the location is new or existing.
                exLocation.RefNo = null;

                exLocation.propLevel = location.propLevel;
                exLocation.propFloor = location.propFloor;
                exLocation.propLocation = location.propLocation;
                exLocation.propLength = location.propLength;
                exLocation.propWidth = location.propWidth;
                exLocation.propRadius = location.propRadius;
                exLocation.propDepth = location.propDepth;
                exLocation.propArea = location.propArea;
                exLocation.propVolume = location.propVolume;
                exLocation.propRYear = location.propRYear;

                int ab = daLocation.InsertOrUpdate (exLocation);

                // Import location groups.

                DorvaTor.Debug ("Importing Location Groups for " + location.LogicalReference);

                // All existing groups for the location are deleted first, so groups the server no
                // longer sends do not linger; null Groups leaves the location with none.
                Expression<Func<EntityLocationGroup, bool>> fxLocationG = f => f.ParentID.ToLower () == location.ID.ToLower ();

                daLocationGroup.Delete (fxLocationG);

                if (location.Groups != null)
                {
                    foreach (TransferLocationGroup lg in location.Groups)
                    {
                        DorvaTor.Debug ("Group:" + location.LogicalReference + "/" + lg.GroupType + "." + lg.OrderIndex);

                        EntityLocationGroup exLocationG = new EntityLocationGroup ();

                        exLocationG.ParentID = location.ID;

                        exLocationG.GroupTypeID = lg.GroupType;
                        exLocationG.OrderIndex = lg.OrderIndex;

                        int ac = daLocationGroup.InsertOrUpdate (exLocationG);
                    }
                }

                // Import location parameters.

                DorvaTor.Debug ("Importing Location Parameters");

                // Remove existing parameter data.

                Expression<Func<EntityLocationParameter, bool>> fxLocationP = f => f.LocationID.ToLower () == location.ID.ToLower ();

                daLocationParameter.Delete (fxLocationP);

                if (location.ExtraData != null)
                {
                    foreach (TransferLocationParameter p in location.ExtraData)
                    {
                        DorvaTor.Debug ("Parameter:" + location.LogicalReference + "/" + p.ParameterTypeID +"= "+ p.Value);

                        EntityLocationParameter exLocationP = new EntityLocationParameter ();

                        exLocationP.LocationID = location.ID;

                        exLocationP.ParameterTypeID = p.ParameterTypeID;
                        exLocationP.Value = p.Value;

                        // Plain Insert is enough here because every row for this location was just
                        // deleted above.
                        daLocationParameter.Insert (exLocationP);
                    }
                }
            }
        }

        #endregion
    }
}
