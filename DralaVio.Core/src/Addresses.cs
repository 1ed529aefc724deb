/*
 * Builds the address list shown to users, one Address per matching property or per appointment,
 * and fills each with a compact statistics string and appointment text. GetAll chooses its source
 * from General settings: with the schedule shown it walks every appointment in date order,
 * otherwise every address in Id order, and it filters both by a substring match on UPRN or
 * formatted address. Per-property values come from Compute_Statistics and the Compute_*
 * appointment helpers. These read the access fields that Compute_Start fills and Compute_End
 * clears, so they work only between that pair of calls. The public Compute* methods wrap one
 * helper in that pair for a single property, and GetPastedUPRNs loads addresses for a list of
 * UPRNs.
 */
namespace DralaVio.Core
{
    #region using
    using System.Collections.Generic;
    using System.Linq;

    using DralaVio.Access;
    using DralaVio.Access.Entities;

    using DralaVio.Core;
    using DralaVio.Core.Modules;
    #endregion
    /// <summary>
    /// One shared instance is reached through Current. The access fields are instance state, so
    /// GetAll and the public Compute* methods on that instance must not overlap: each one ends by
    /// clearing fields the other may still be reading.
    /// </summary>
    public class Addresses
    {
        /// <summary>
        /// Access objects used by the statistics and appointment helpers. All of them are null
        /// outside a Compute_Start/Compute_End pair.
        /// </summary>
        private LifespanDatabaseAccess<EntityRdSAPData_992_1> objAccessEnergy992;
        private LifespanDatabaseAccess<EntityRdSAPData_994_1> objAccessEnergy994;
        private LifespanDatabaseAccess<EntityOAData_992> objAccessOA;
        private LifespanDatabaseAccess<EntityMPS_DT_Attribute> objAccessMPS;
        private LifespanDatabaseAccess<EntityPropertyAttribute> objAccessPA;
        private LifespanDatabaseAccess<EntityHHSRS> objAccessHHSRS;
        private LifespanDatabaseAccess<EntityDecentHomes> objAccessDH;
        private LifespanDatabaseAccess<EntityWhqs> objAccessWHQS;
        private LifespanDatabaseAccess<EntityAsbestos> objAccessARA;
        private LifespanDatabaseAccess<EntityAttachment> objAccessAttachment;
        private LifespanDatabaseAccess<EntityMPS_DT_Attachment> objAccessAttachmentMPS;
        private LifespanDatabaseAccess<EntityAppointment> objAccessAppt;

        private static Addresses mInstance;
        /// <summary>
        /// Created on the first read and returned unchanged on later reads.
        /// </summary>
        public static Addresses Current
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new Addresses();
                }

                return mInstance;
            }
        }

        /// <summary>
        /// Wraps the entity that Get returns for the id in an Address, or returns null when Get
        /// returns null. The default id of 0 is passed to Get as is.
        /// </summary>
        public Address GetSelected(int intPropertyId = 0)
        {
            LifespanDatabaseAccess<EntityAddress> objAccessAddress = LifespanDatabaseAccess<EntityAddress>.Create();
            Address objAddress = null;

            EntityAddress objEntity = objAccessAddress.Get(intPropertyId);
            if (objEntity != null)
            {
                objAddress = new Address(objEntity);
            }

            return objAddress;
        }

        /// <summary>
        /// Returns the addresses that match strCriteria, or all of them when it is null, empty or
        /// whitespace. Matching is an ordinal, case-sensitive string.Contains test: on UPRN when
        /// General.AddressListSearchUPRN is set, otherwise on FormattedAddress, so "flat" does not
        /// match "Flat". Every returned Address has all its statistics, visibility and appointment
        /// fields set, either computed or blanked.
        /// </summary>
        public IList<Address> GetAll(string strCriteria = null)
        {
            LifespanDatabaseAccess<EntityAddress> objAccessAddress = LifespanDatabaseAccess<EntityAddress>.Create();

            List<Address> objAddressList = new List<Address>();

            Address objAddress;
            int intPropertyId;

            bool blnAll;

            string strStats;
            // These are the ref targets for Compute_Statistics. They are initialised here because
            // ref arguments must be definitely assigned. Compute_Statistics resets each one to
            // empty before filling it, so nothing carries over from one address to the next.
            string strStats_Energy = "";
            string strStats_OA = "";
            string strStats_MPS = "";
            string strStats_PA = "";
            string strStats_HHSRS = "";
            string strStats_DH = "";
            string strStats_WHQS = "";
            string strStats_SHQS = "";
            string strStats_FRA = "";
            string strStats_ARA = "";
            string strStats_Photos = "";

            string strAppointmentTime_Scheduled;
            string strAppointmentTime_NotScheduled;
            string strVisited;
            string strNotVisited;

            // Opens the access objects that the helpers below read, and Compute_End at the end of
            // the method clears them. If anything in between throws, Compute_End is not reached
            // and the fields stay set until the next Compute_Start.
            Compute_Start();

            // Schedule mode lists one entry per appointment. A property with three appointments
            // appears three times, and a property with none does not appear at all.
            if (General.AddressListShowSchedule)
            {
                // OrderBy is stable and the later call sets the primary key, so the list is sorted
                // by AppointmentDate and ties on the same date keep AmPmNumber order. Example:
                // appointments (date D, 2) and (date D, 1) come out as 1 then 2.
                IList<EntityAppointment> arrAppts =
                    LifespanDatabaseAccess<EntityAppointment>.Create().GetAll().OrderBy(o => o.AmPmNumber).OrderBy(o => o.AppointmentDate).ToList();

                foreach (EntityAppointment objAppt_Iterate in arrAppts)
                {
                    intPropertyId = objAppt_Iterate.PropertyId;
                    // The address is fetched with one Get for each appointment, using the
                    // appointment's PropertyId.
                    objAddress = new Address(objAccessAddress.Get(intPropertyId));

                    // The filter is applied after the Address is built, because it tests the
                    // Address's UPRN and FormattedAddress.
                    if (string.IsNullOrWhiteSpace(strCriteria))
                    {
                        blnAll = true;
                    }
                    else
                    {
                        if (General.AddressListSearchUPRN)
                        {
                            blnAll = objAddress.UPRN.Contains(strCriteria);
                        }
                        else
                        {
                            blnAll = objAddress.FormattedAddress.Contains(strCriteria);
                        }
                    }

                    if (blnAll)
                    {
                        // Statistics are computed only for addresses that pass the filter, so
                        // filtered-out addresses cost no count queries.
                        if (General.AddressListShowStats)
                        {
                            strStats = Compute_Statistics(intPropertyId,
                                ref strStats_Energy,
                                ref strStats_OA,
                                ref strStats_MPS,
                                ref strStats_PA,
                                ref strStats_HHSRS,
                                ref strStats_DH,
                                ref strStats_WHQS,
                                ref strStats_SHQS,
                                ref strStats_FRA,
                                ref strStats_ARA,
                                ref strStats_Photos);

                            // The combined string and each module segment are copied onto the
                            // Address for separate display.
                            objAddress.Statistics = strStats;
                            objAddress.Statistics_Energy = strStats_Energy;
                            objAddress.Statistics_OA = strStats_OA;
                            objAddress.Statistics_MPS = strStats_MPS;
                            objAddress.Statistics_PA = strStats_PA;
                            objAddress.Statistics_HHSRS = strStats_HHSRS;
                            objAddress.Statistics_DH = strStats_DH;
                            objAddress.Statistics_WHQS = strStats_WHQS;
                            objAddress.Statistics_SHQS = strStats_SHQS;
                            objAddress.Statistics_FRA = strStats_FRA;
                            objAddress.Statistics_ARA = strStats_ARA;
                            objAddress.Statistics_Photos = strStats_Photos;

                            // Each flag is true exactly when its segment was filled. For example,
                            // energy rows present gives Statistics_Energy "En" and
                            // IsVisible_Energy true.
                            objAddress.IsVisible_Energy = strStats_Energy != "";
                            objAddress.IsVisible_OA = strStats_OA != "";
                            objAddress.IsVisible_MPS = strStats_MPS != "";
                            objAddress.IsVisible_PA = strStats_PA != "";
                            objAddress.IsVisible_HHSRS = strStats_HHSRS != "";
                            objAddress.IsVisible_DH = strStats_DH != "";
                            objAddress.IsVisible_WHQS = strStats_WHQS != "";
                            objAddress.IsVisible_SHQS = strStats_SHQS != "";
                            objAddress.IsVisible_FRA = strStats_FRA != "";
                            objAddress.IsVisible_ARA = strStats_ARA != "";
                            objAddress.IsVisible_Photos = strStats_Photos != "";
                        }
                        else
                        {
                            objAddress.Statistics = "";
                            objAddress.Statistics_Energy = "";
                            objAddress.Statistics_OA = "";
                            objAddress.Statistics_MPS = "";
                            objAddress.Statistics_PA = "";
                            objAddress.Statistics_HHSRS = "";
                            objAddress.Statistics_DH = "";
                            objAddress.Statistics_WHQS = "";
                            objAddress.Statistics_SHQS = "";
                            objAddress.Statistics_FRA = "";
                            objAddress.Statistics_ARA = "";
                            objAddress.Statistics_Photos = "";

                            objAddress.IsVisible_Energy = false;
                            objAddress.IsVisible_OA = false;
                            objAddress.IsVisible_MPS = false;
                            objAddress.IsVisible_PA = false;
                            objAddress.IsVisible_HHSRS = false;
                            objAddress.IsVisible_DH = false;
                            objAddress.IsVisible_WHQS = false;
                            objAddress.IsVisible_SHQS = false;
                            objAddress.IsVisible_FRA = false;
                            objAddress.IsVisible_ARA = false;
                            objAddress.IsVisible_Photos = false;
                        }

                        // Large cells only put one space in front of the combined string and leave
                        // the per-module strings unchanged. Example: "En│HS(3)" becomes "
                        // En│HS(3)", and an empty string becomes " ".
                        if (General.AddressListUseLargeCells)
                        {
                            objAddress.Statistics = " " + objAddress.Statistics;
                        }

                        // In this branch the appointment text is built from the appointment being
                        // iterated rather than by a lookup, so each row shows its own appointment.
                        // NotScheduled is empty because every row here has an appointment.
                        if (General.AddressListShowSchedule)
                        {
                            strAppointmentTime_Scheduled = objAppt_Iterate.AppointmentDate.ToString("ddd, dd/MM/yyyy") + ", " + objAppt_Iterate.AmPm + " (" +
                                                         objAppt_Iterate.AmPmNumber + ")";
                            strAppointmentTime_NotScheduled = "";
                            strVisited = objAppt_Iterate.Visited ? "Visited" : "";
                            strNotVisited = objAppt_Iterate.Visited ? "" : "Not Visited";

                            objAddress.AppointmentTime_Scheduled = strAppointmentTime_Scheduled;
                            objAddress.AppointmentTime_NotScheduled = strAppointmentTime_NotScheduled;
                            objAddress.Visited = strVisited;
                            objAddress.NotVisited = strNotVisited;
                        }
                        else
                        {
                            objAddress.AppointmentTime_Scheduled = "";
                            objAddress.AppointmentTime_NotScheduled = "";
                            objAddress.Visited = "";
                            objAddress.NotVisited = "";
                        }

                        objAddressList.Add(objAddress);
                    }
                }
            }
            else
            {
                // Address mode lists each address once, sorted by Id, whether or not it has
                // appointments.
                IList<EntityAddress> arrAddresses = objAccessAddress.GetAll().OrderBy(o => o.Id).ToList();

                foreach (EntityAddress objEntity in arrAddresses)
                {
                    intPropertyId = objEntity.Id;
                    objAddress = new Address(objEntity);

                    if (string.IsNullOrWhiteSpace(strCriteria))
                    {
                        blnAll = true;
                    }
                    else
                    {
                        if (General.AddressListSearchUPRN)
                        {
                            blnAll = objAddress.UPRN.Contains(strCriteria);
                        }
                        else
                        {
                            blnAll = objAddress.FormattedAddress.Contains(strCriteria);
                        }
                    }

                    if (blnAll)
                    {
                        // Same statistics handling as in schedule mode, with the property id taken
                        // from the address entity.
                        if (General.AddressListShowStats)
                        {
                            strStats = Compute_Statistics(intPropertyId,
                                ref strStats_Energy,
                                ref strStats_OA,
                                ref strStats_MPS,
                                ref strStats_PA,
                                ref strStats_HHSRS,
                                ref strStats_DH,
                                ref strStats_WHQS,
                                ref strStats_SHQS,
                                ref strStats_FRA,
                                ref strStats_ARA,
                                ref strStats_Photos);

                            objAddress.Statistics = strStats;
                            objAddress.Statistics_Energy = strStats_Energy;
                            objAddress.Statistics_OA = strStats_OA;
                            objAddress.Statistics_MPS = strStats_MPS;
                            objAddress.Statistics_PA = strStats_PA;
                            objAddress.Statistics_HHSRS = strStats_HHSRS;
                            objAddress.Statistics_DH = strStats_DH;
                            objAddress.Statistics_WHQS = strStats_WHQS;
                            objAddress.Statistics_SHQS = strStats_SHQS;
                            objAddress.Statistics_FRA = strStats_FRA;
                            objAddress.Statistics_ARA = strStats_ARA;
                            objAddress.Statistics_Photos = strStats_Photos;

                            objAddress.IsVisible_Energy = strStats_Energy != "";
                            objAddress.IsVisible_OA = strStats_OA != "";
                            objAddress.IsVisible_MPS = strStats_MPS != "";
                            objAddress.IsVisible_PA = strStats_PA != "";
                            objAddress.IsVisible_HHSRS = strStats_HHSRS != "";
                            objAddress.IsVisible_DH = strStats_DH != "";
                            objAddress.IsVisible_WHQS = strStats_WHQS != "";
                            objAddress.IsVisible_SHQS = strStats_SHQS != "";
                            objAddress.IsVisible_FRA = strStats_FRA != "";
                            objAddress.IsVisible_ARA = strStats_ARA != "";
                            objAddress.IsVisible_Photos = strStats_Photos != "";
                        }
                        else
                        {
                            objAddress.Statistics = "";
                            objAddress.Statistics_Energy = "";
                            objAddress.Statistics_OA = "";
                            objAddress.Statistics_MPS = "";
                            objAddress.Statistics_PA = "";
                            objAddress.Statistics_HHSRS = "";
                            objAddress.Statistics_DH = "";
                            objAddress.Statistics_WHQS = "";
                            objAddress.Statistics_SHQS = "";
                            objAddress.Statistics_FRA = "";
                            objAddress.Statistics_ARA = "";
                            objAddress.Statistics_Photos = "";

                            objAddress.IsVisible_Energy = false;
                            objAddress.IsVisible_OA = false;
                            objAddress.IsVisible_MPS = false;
                            objAddress.IsVisible_PA = false;
                            objAddress.IsVisible_HHSRS = false;
                            objAddress.IsVisible_DH = false;
                            objAddress.IsVisible_WHQS = false;
                            objAddress.IsVisible_SHQS = false;
                            objAddress.IsVisible_FRA = false;
                            objAddress.IsVisible_ARA = false;
                            objAddress.IsVisible_Photos = false;
                        }

                        if (General.AddressListUseLargeCells)
                        {
                            objAddress.Statistics = " " + objAddress.Statistics;
                        }

                        // This branch checks AddressListShowAppointments, a different setting from
                        // the schedule switch. Four helpers each run their own Find for the
                        // property, giving four appointment lookups per kept address. With no
                        // appointments the result is Scheduled "", NotScheduled "(NOT SCHEDULED)",
                        // Visited "" and NotVisited "".
                        if (General.AddressListShowAppointments)
                        {
                            strAppointmentTime_Scheduled = Compute_AppointmentTime_Scheduled(intPropertyId);
                            strAppointmentTime_NotScheduled = Compute_AppointmentTime_NotScheduled(intPropertyId);
                            strVisited = Compute_Visited(intPropertyId);
                            strNotVisited = Compute_NotVisited(intPropertyId);

                            objAddress.AppointmentTime_Scheduled = strAppointmentTime_Scheduled;
                            objAddress.AppointmentTime_NotScheduled = strAppointmentTime_NotScheduled;
                            objAddress.Visited = strVisited;
                            objAddress.NotVisited = strNotVisited;
                        }
                        else
                        {
                            objAddress.AppointmentTime_Scheduled = "";
                            objAddress.AppointmentTime_NotScheduled = "";
                            objAddress.Visited = "";
                            objAddress.NotVisited = "";
                        }

                        objAddressList.Add(objAddress);
                    }
                }
            }

            // Releases the access objects opened by Compute_Start at the start of the method.
            Compute_End();
            return objAddressList;
        }

        /// <summary>
        /// Loads the addresses whose UPRN is in the given list with one SELECT. The order is
        /// whatever the query returns, and UPRNs with no matching row are simply absent from the
        /// result.
        /// </summary>
        public IList<Address> GetPastedUPRNs(string[] uprns)
        {
            List<Address> objAddressList = new List<Address>();

            LifespanDatabaseAccess<EntityAddress> objAccessAddress = LifespanDatabaseAccess<EntityAddress>.Create();

            // Each UPRN becomes a quoted SQL string literal, with embedded single quotes doubled
            // and null entries turned into empty strings. Example: {"100", "O'1"} gives " WHERE
            // UPRN IN ('100','O''1')". An empty array gives IN (''), and a null array makes Select
            // throw ArgumentNullException.
            string strWhereClause = " WHERE UPRN IN ('" + string.Join("','", uprns.Select(u => (u ?? "").Replace("'", "''"))) + "')";
            IList<EntityAddress> objEntityList = objAccessAddress.Select("SELECT * FROM Address " + strWhereClause);
            // A null result is treated as no rows, and an empty list is returned.
            if (objEntityList != null)
            {
                foreach (EntityAddress objEntity in objEntityList)
                {
                    objAddressList.Add(new Address(objEntity));
                }
            }

            return objAddressList;
        }

        /// <summary>
        /// Creates fresh access objects for the helpers. It must run before Compute_Statistics or
        /// any Compute_* helper, since they dereference these fields.
        /// </summary>
        private void Compute_Start()
        {
            objAccessEnergy992 = null;
            objAccessEnergy994 = LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create();
            objAccessOA = LifespanDatabaseAccess<EntityOAData_992>.Create();
            objAccessMPS = LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create();
            objAccessPA = LifespanDatabaseAccess<EntityPropertyAttribute>.Create();
            objAccessHHSRS = LifespanDatabaseAccess<EntityHHSRS>.Create();
            objAccessDH = LifespanDatabaseAccess<EntityDecentHomes>.Create();
            objAccessWHQS = LifespanDatabaseAccess<EntityWhqs>.Create();
            objAccessARA = LifespanDatabaseAccess<EntityAsbestos>.Create();
            objAccessAttachment = LifespanDatabaseAccess<EntityAttachment>.Create();
            objAccessAttachmentMPS = LifespanDatabaseAccess<EntityMPS_DT_Attachment>.Create();
            objAccessAppt = LifespanDatabaseAccess<EntityAppointment>.Create();
        }

        /// <summary>
        /// Drops every access object reference, so the helpers cannot be used again until the next
        /// Compute_Start.
        /// </summary>
        private void Compute_End()
        {
            objAccessEnergy992 = null;
            objAccessEnergy994 = null;
            objAccessOA = null;
            objAccessMPS = null;
            objAccessPA = null;
            objAccessHHSRS = null;
            objAccessDH = null;
            objAccessWHQS = null;
            objAccessARA = null;
            objAccessAttachment = null;
            objAccessAttachmentMPS = null;
            objAccessAppt = null;
        }

        /// <summary>
        /// Appends one segment per module whose permission flag is on and whose count is above
        /// zero, in this fixed order: En, OA, HS(n), AS(n), HH, DH, WH, AR(n), Ph(n). The "│"
        /// separator is added only when something is already present. Each segment is also written
        /// to its own ref string. Example: energy rows, 3 MPS attributes and 2 photos give
        /// "En│HS(3)│Ph(2)" and Statistics_MPS "HS(3)". With no permissions or no rows it returns
        /// "".
        /// </summary>
        string Compute_Statistics(int intPropertyId,
            ref string strStats_Energy,
            ref string strStats_OA,
            ref string strStats_MPS,
            ref string strStats_PA,
            ref string strStats_HHSRS,
            ref string strStats_DH,
            ref string strStats_WHQS,
            ref string strStats_SHQS,
            ref string strStats_FRA,
            ref string strStats_ARA,
            ref string strStats_Photos)
        {
            string strStats = "";

            // The id is inserted as text into each filter. The energy and OA tables are filtered
            // on PropertyCode rather than PropertyId, and the attachment filter also leaves out
            // rows where IsDeleted is not 0.
            string strWhereClause = "PropertyId = " + intPropertyId;
            string strWhereClause_Energy = "PropertyCode = " + intPropertyId;
            string strWhereClause_Photo = "PropertyId = " + intPropertyId + " AND IsDeleted = 0";

            // Every ref output is reset first, so a module with no rows gives an empty segment
            // and, in GetAll, a false visibility flag.
            strStats_Energy = "";
            strStats_OA = "";
            strStats_MPS = "";
            strStats_PA = "";
            strStats_HHSRS = "";
            strStats_DH = "";
            strStats_WHQS = "";
            strStats_SHQS = "";
            strStats_FRA = "";
            strStats_ARA = "";
            strStats_Photos = "";

            int intCount;

            // The energy segment never needs a separator because it is always the first one
            // appended.
            if (General.PermissionEnergy)
            {
                intCount = objAccessEnergy994.Count("P_Data_RDSAP_994_1", strWhereClause_Energy);
                if (intCount > 0)
                {
                    strStats += "En";
                    strStats_Energy = "En";
                }
            }

            // OA is gated by the energy permission, not by a flag of its own.
            if (General.PermissionEnergy)
            {
                intCount = objAccessOA.Count("P_Data_OA_992", strWhereClause_Energy);
                if (intCount > 0)
                {
                    if (strStats != "")
                    {
                        strStats += "│";
                    }

                    strStats += "OA";
                    strStats_OA = "OA";
                }
            }

            if (General.PermissionMPS)
            {
                intCount = objAccessMPS.Count("MPS_DT_Attribute", strWhereClause);
                if (intCount > 0)
                {
                    if (strStats != "")
                    {
                        strStats += "│";
                    }

                    // Counted modules show the count in parentheses, so 3 rows give "HS(3)". The
                    // presence-only modules (En, OA, HH, DH, WH) show just their tag.
                    strStats += "HS" + "(" + intCount + ")";
                    strStats_MPS = "HS" + "(" + intCount + ")";
                }
            }

            if (General.PermissionPropertyAttribute)
            {
                intCount = objAccessPA.Count("PropertyAttribute", strWhereClause);
                if (intCount > 0)
                {
                    if (strStats != "")
                    {
                        strStats += "│";
                    }

                    strStats += "AS" + "(" + intCount + ")";
                    strStats_PA = "AS" + "(" + intCount + ")";
                }
            }

            if (General.PermissionHHSRS)
            {
                intCount = objAccessHHSRS.Count("HHSRS", strWhereClause);
                if (intCount > 0)
                {
                    if (strStats != "")
                    {
                        strStats += "│";
                    }

                    strStats += "HH";
                    strStats_HHSRS = "HH";
                }
            }

            if (General.PermissionDecentHomes)
            {
                intCount = objAccessDH.Count("DecentHomes", strWhereClause);
                if (intCount > 0)
                {
                    if (strStats != "")
                    {
                        strStats += "│";
                    }

                    strStats += "DH";
                    strStats_DH = "DH";
                }
            }

            if (General.PermissionWHQS)
            {
                intCount = objAccessWHQS.Count("WHQS", strWhereClause);
                if (intCount > 0)
                {
                    if (strStats != "")
                    {
                        strStats += "│";
                    }

                    strStats += "WH";
                    strStats_WHQS = "WH";
                }
            }

            if (General.PermissionAsbestos)
            {
                intCount = objAccessARA.Count("Asbestos", strWhereClause);
                if (intCount > 0)
                {
                    if (strStats != "")
                    {
                        strStats += "│";
                    }

                    strStats += "AR" + "(" + intCount + ")";
                    strStats_ARA = "AR" + "(" + intCount + ")";
                }
            }

            if (General.PermissionAttachment)
            {
                // With MPS permission on, the photo count is the sum over both attachment tables,
                // so 2 + 1 gives "Ph(3)". Without it only the first table counts. The second table
                // is read even when the first count is zero.
                intCount = objAccessAttachment.Count("Attachment", strWhereClause_Photo);
                if (General.PermissionMPS)
                {
                    intCount += objAccessAttachmentMPS.Count("MPS_DT_Attachment", strWhereClause_Photo);
                }

                if (intCount > 0)
                {
                    if (strStats != "")
                    {
                        strStats += "│";
                    }

                    strStats += "Ph" + "(" + intCount + ")";
                    strStats_Photos = "Ph" + "(" + intCount + ")";
                }
            }

            return strStats;
        }

        /// <summary>
        /// Uses the first appointment that Find returns for the property, so with several
        /// appointments the one shown depends on Find's order. The text is the abbreviated day
        /// name, a dd/MM/yyyy date, the AmPm value and AmPmNumber in parentheses. No culture is
        /// passed, so the day name follows the current culture.
        /// </summary>
        string Compute_AppointmentTime_Scheduled(int intPropertyId)
        {
            IList<EntityAppointment> arrAppts = objAccessAppt.Find(f => f.PropertyId == intPropertyId);

            string strAppointmentTime_Scheduled = "";
            if (arrAppts.Count > 0)
            {
                EntityAppointment objAppt = arrAppts.First();

                strAppointmentTime_Scheduled = objAppt.AppointmentDate.ToString("ddd, dd/MM/yyyy") + ", " + objAppt.AmPm + " (" +
                                                         objAppt.AmPmNumber + ")";
            }
            return strAppointmentTime_Scheduled;
        }

        /// <summary>
        /// Returns "(NOT SCHEDULED)" only when the property has no appointments, and an empty
        /// string otherwise.
        /// </summary>
        string Compute_AppointmentTime_NotScheduled(int intPropertyId)
        {
            IList<EntityAppointment> arrAppts = objAccessAppt.Find(f => f.PropertyId == intPropertyId);

            string strAppointmentTime_NotScheduled = "(NOT SCHEDULED)";
            if (arrAppts.Count > 0)
            {
                strAppointmentTime_NotScheduled = "";
            }
            return strAppointmentTime_NotScheduled;
        }

        /// <summary>
        /// Returns "Visited" when the first appointment found is marked visited. It returns empty
        /// when that appointment is not visited or when there are no appointments.
        /// </summary>
        string Compute_Visited(int intPropertyId)
        {
            IList<EntityAppointment> arrAppts = objAccessAppt.Find(f => f.PropertyId == intPropertyId);

            string strVisited = "";
            if (arrAppts.Count > 0)
            {
                if (arrAppts.First().Visited)
                {
                    strVisited = "Visited";
                }
            }
            return strVisited;
        }

        /// <summary>
        /// Returns "Not Visited" only when an appointment exists and the first one is not visited.
        /// With no appointments it returns empty, so unscheduled properties show neither Visited
        /// nor Not Visited.
        /// </summary>
        string Compute_NotVisited(int intPropertyId)
        {
            IList<EntityAppointment> arrAppts = objAccessAppt.Find(f => f.PropertyId == intPropertyId);

            string strNotVisited = "Not Visited";
            if (arrAppts.Count > 0)
            {
                if (arrAppts.First().Visited)
                {
                    strNotVisited = "";
                }
            }
            else
            {
                strNotVisited = "";
            }
            return strNotVisited;
        }

        /// <summary>
        /// Single-property form of Compute_Statistics. It opens the access objects, computes, and
        /// closes them again, so it can be called outside GetAll, but not while GetAll is running
        /// on the same instance.
        /// </summary>
        public string ComputeStatistics(int intPropertyId,
            ref string strStats_Energy,
            ref string strStats_OA,
            ref string strStats_MPS,
            ref string strStats_PA,
            ref string strStats_HHSRS,
            ref string strStats_DH,
            ref string strStats_WHQS,
            ref string strStats_SHQS,
            ref string strStats_FRA,
            ref string strStats_ARA,
            ref string strStats_Photos)
        {
            // The outputs are reset before Compute_Start, so callers already see empty strings if
            // opening the access objects throws.
            strStats_Energy = "";
            strStats_OA = "";
            strStats_MPS = "";
            strStats_PA = "";
            strStats_HHSRS = "";
            strStats_DH = "";
            strStats_WHQS = "";
            strStats_SHQS = "";
            strStats_FRA = "";
            strStats_ARA = "";
            strStats_Photos = "";

            Compute_Start();
            string strStats = Compute_Statistics(intPropertyId,
                ref strStats_Energy,
                ref strStats_OA,
                ref strStats_MPS,
                ref strStats_PA,
                ref strStats_HHSRS,
                ref strStats_DH,
                ref strStats_WHQS,
                ref strStats_SHQS,
                ref strStats_FRA,
                ref strStats_ARA,
                ref strStats_Photos);
            Compute_End();

            return strStats;
        }

        /// <summary>
        /// Each of these wrappers opens and closes every access object for a single helper call.
        /// Calling several of them for the same property repeats that setup each time.
        /// </summary>
        public string ComputeAppointmentTime_Scheduled(int intPropertyId)
        {
            Compute_Start();
            string strValue = Compute_AppointmentTime_Scheduled(intPropertyId);
            Compute_End();

            return strValue;
        }

        public string ComputeAppointmentTime_NotScheduled(int intPropertyId)
        {
            Compute_Start();
            string strValue = Compute_AppointmentTime_NotScheduled(intPropertyId);
            Compute_End();

            return strValue;
        }

        public string ComputeVisited(int intPropertyId)
        {
            Compute_Start();
            string strValue = Compute_Visited(intPropertyId);
            Compute_End();

            return strValue;
        }

        public string ComputeNotVisited(int intPropertyId)
        {
            Compute_Start();
            string strValue = Compute_NotVisited(intPropertyId);
            Compute_End();

            return strValue;
        }
    }
}
