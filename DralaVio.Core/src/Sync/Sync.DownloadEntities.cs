/*
 * Refreshes one property's locally stored survey data from the REST service. Each method first
 * deletes the rows stored under the address's Id, then fetches replacements by the address's UPRN
 * and inserts them through database access objects created on the shared connection it is given.
 * Decent-homes data is fetched first, and only when it arrives is an HHSRS record fetched and
 * replaced as well. Downloaded property attributes are matched by name to lookup attributes before
 * they are stored. Both methods return true unless a RestServiceException other than NotFound
 * occurs; in that case they log it, add a failed download history item and return false, while any
 * other exception is not caught here and reaches the caller.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access.Entities;
using Xamarin.Forms;
using DralaVio.Access;
using System.Net;
using DralaVio.Access.Net;
using DralaVio.Core.Transfer;
using DralaVio.Core.Modules;

namespace DralaVio.Core.Sync
{
    /// <summary>
    /// Handles download of entities from the server
    /// </summary>
    public partial class Sync
    {
        /// <summary>
        /// Used for download decenthomes
        /// </summary>
        private async Task<bool> DownloadDecentHomesData(EntityAddress address, LifespanSharedConnection connection)
        {
            // Stays true on success and on a NotFound response; only other service errors set it
            // to false.
            var result = true;
            var dcDAccess = LifespanDatabaseAccess<EntityDecentHomes>.Create(connection);
            var hhDAccess = LifespanDatabaseAccess<EntityHHSRS>.Create(connection);
               try
                {
                    //Remove all decenthomes data before downloading updated version.
                    foreach (var value in dcDAccess.Find(d => d.PropertyId == address.Id))
                    {
                        // Deletion happens before the request, so if the fetch fails or returns
                        // null the property is left with no decent-homes rows at all.
                        dcDAccess.Delete(value);
                    }
                    
                    //Get decenthomes data.
                    EntityDecentHomes decentHomes = null;

                    // Credentials come from User.LoggedInUser, and this one service instance is
                    // reused for the HHSRS request below.
                    var restService = new RestService(this,User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
                    //Parse in the JSON record.
                    decentHomes =
                        await restService
                        .Get<EntityDecentHomes>(GetServiceUrlForAddress("decenthome", address.UPRN));


                    // A null response skips both the insert and the whole HHSRS step, so any
                    // stored HHSRS row for the property is left untouched.
                    if (decentHomes != null)
                    {
                        //Populate the decenthomes record foreign key and downlaod time.

                        Log.Debug("Decent Homes data received.  Saving to database.");

                        // Setting PropertyId to the local address Id matches the filter used for
                        // deletion above, so the next refresh removes this record.
                        decentHomes.PropertyId = address.Id;
                        decentHomes.DownloadedOn = DateTime.Now;
                        dcDAccess.Insert(decentHomes);

                        Log.Debug("Start downloading HHSRS attributes record");
                        TransferHHSRS hhSrs= null;                           
                        // Uses the same "decenthome" service URL builder with an extra "HHSRS"
                        // argument; a RestServiceException here lands in the same catch, after the
                        // decent-homes record is already inserted.
                        hhSrs = await restService
                                .Get<TransferHHSRS>(GetServiceUrlForAddress("decenthome", address.UPRN, "HHSRS"));

                        //SAVE HHSRS RECORD
                        var entityHHsrs=hhDAccess.Find(x => x.PropertyId == address.Id).FirstOrDefault();
                        // Only the first matching HHSRS row is removed; any further rows for the
                        // same property remain.
                        if (entityHHsrs!=null)
                        {
                            hhDAccess.Delete(entityHHsrs);
                        }

                        // A missing record, or one with a null UPRN, leaves the property with no
                        // HHSRS row, since the old one was already deleted.
                        if (hhSrs!=null&&hhSrs.UPRN!=null)
                        {
                            Log.Debug("Adding HHSRS record into database");
                            hhDAccess.Insert(DecentHomes.ToHHSRSEntityFromTransferObject(hhSrs, address.Id));
                        }


                    }
                }
                catch (RestServiceException e)
                {
                    // A NotFound is logged but does not count as a failure, so a property that has
                    // no data on the server still reports success.
                    if (e.StatusCode != null && e.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {

                        Log.Error("DOWNLOAD - DECENTHOMES - Not found . UPRN : " + address.UPRN , e);
                    }
                    else
                    {
                        Log.Error("DOWNLOAD - DECENTHOMES - Service error. UPRN : " + address.UPRN, e);

                        //We tried but there was an error so unfortunatley failed
                        SyncHistory.AddHistoryItem(HistoryItem.Type.Download,
                            string.Format(
                                    "UPRN : '{0}' Service Error - Decent Homes failed to download.", address.UPRN),
                                    false);
                        result = false;
                    }

                }
            

            return result;
        }

        /// <summary>
        /// Used for download property attributes.
        /// </summary>
        private async Task<bool> DownloadPropertyAttributes(EntityAddress address, LifespanSharedConnection connection)
        {
            var result = true;
            LifespanDatabaseAccess<EntityPropertyAttribute> nAccess = LifespanDatabaseAccess<EntityPropertyAttribute>.Create(connection);
            LifespanDatabaseAccess<EntityWork> workAccess = LifespanDatabaseAccess<EntityWork>.Create(connection);
            LifespanDatabaseAccess<EntityLookupAttribute> attributeDbAccess = LifespanDatabaseAccess<EntityLookupAttribute>.Create(connection);
            LifespanDatabaseAccess<EntityLookupValue> lookupValueDbAccess = LifespanDatabaseAccess<EntityLookupValue>.Create(connection);


            // Works are deleted before their attribute so no EntityWork row is left pointing at a
            // removed attribute Id; this runs outside the try, so it happens even when the
            // download then fails.
            foreach (var existingAttr in nAccess.Find(i=>i.PropertyId==address.Id))
            {
                foreach (var work in workAccess.Find(i=>i.PropertyAttributeId==existingAttr.Id))
                {
                    workAccess.Delete(work);
                }
                nAccess.Delete(existingAttr);
            }
            

                //Get new values from the server.
                try
                {
                    TransferPropertyAttribute[] tAttributes =
                    await new RestService(this,User.LoggedInUser.Username, User.LoggedInUser.PasswordHash).Get<TransferPropertyAttribute[]>(GetServiceUriForPropertyAttribute("PropertyAttributes", address.UPRN));
                    
                    // A null array from the service is treated as no attributes.
                    for (int i = 0; tAttributes != null && i < tAttributes.Length; i++)
                    {
                        var attr = tAttributes[i];

                        //Find matching look up attribute by name.
                        var lookAttribute = attributeDbAccess.Find(la => la.Name.ToLower() == attr.Name.ToLower());

                        // The name match ignores case, so a server name "Roof Type" matches a
                        // lookup named "roof type"; attributes that match no lookup attribute are
                        // skipped without logging.
                        if (lookAttribute!=null&& lookAttribute.Count > 0)
                        {
                            // If several lookup attributes share the name, the first one found is
                            // used.
                            var nAttr = lookAttribute.First();


                            EntityPropertyAttribute nEAttr = new EntityPropertyAttribute
                            {
                                AttributeId = nAttr.Id,
                                DownloadedOn = DateTime.Now,
                                Location = attr.Location,
                                SubLocation = attr.SubLocation,
                                PropertyId = address.Id,
                                Value = attr.Value,
                                IsDeleted = false
                            };

                            //If the value is a picklist, attempt to map the value back
                            if (nAttr.IsPickList)
                            {
                                //Find and pick up the lookup value if needed.
                                var lookupValues = lookupValueDbAccess.Find(u => u.AttributeId == nAttr.Id);

                                if (lookupValues != null && lookupValues.Count > 0)
                                {
                                    // This match is exact and case-sensitive; when nothing
                                    // matches, ValueId stays unset and Value keeps the raw server
                                    // text.
                                    var entLVal = lookupValues.FirstOrDefault(lookupValue => lookupValue.Name== attr.Value);
                                    if (entLVal != null)
                                    {
                                        nEAttr.ValueId = entLVal.Id;
                                        nEAttr.Value = entLVal.Name;
                                    }
                                }
                            }

                            //if its a valid attribute, add it to the application.
                           nAccess.Insert(nEAttr);

                        }
                    }

                }
                catch (RestServiceException e)
                {
                    // Same rule as the decent-homes download: NotFound leaves result true, and
                    // attributes inserted before the exception are kept.
                    if (e.StatusCode != null && e.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        Log.Error("DOWNLOAD PROPERTYATTRIBUTES Not found. " + address.UPRN, e);
                    }
                    else
                    {
                        Log.Error("DOWNLOAD -  PROPERTYATTRIBUTES Service Error . " + address.UPRN, e);

                        //We tried but there was an error so unfortunatley failed
                        SyncHistory.AddHistoryItem(HistoryItem.Type.Download,
                            string.Format(
                                    "UPRN : '{0}' Service Error - Attributes failed to download.", address.UPRN),
                                    false);
                        result = false;
                    }

                }
            

            // A true result can also mean the server returned nothing, leaving the property with
            // no attributes after the earlier deletion.
            return result;
        }

    }
}
