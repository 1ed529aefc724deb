/*
 * Holds one property's RdSAP data, which is split over three entity records, and moves that data
 * between the database and transfer objects. FromTransferObject and ToTransferObject copy
 * properties with matching names by reflection. Load reads all three records by property id and
 * converts their stored dates back to calendar dates. The two Save methods insert or update each
 * record, depending on whether a row with that property code already exists. Load or
 * FromTransferObject must fill the three entity fields first, because ToTransferObject,
 * ClearModified and the shared-connection Save use those fields without null checks.
 */
using System;
using System.Linq.Expressions;
using DralaVio.Access;
using DralaVio.Access.Entities;
using System.Reflection;
using DralaVio.Core.Transfer;
using DralaVio.Core.Extensions;

namespace DralaVio.Core.Modules
{
    public class RdSAP : ModuleBase
    {
        /// <summary>
        /// The three records for one property, one per table, all keyed by PropertyCode.
        /// </summary>
        EntityRdSAPData_992_1 mEntity_1;
        EntityRdSAPData_992_2 mEntity_2;
        EntityRdSAPData_992_3 mEntity_3;

        public RdSAP(Address address)
            :base(address, ModuleEnum.Energy)
        {
        }

        /// <summary>
        /// Builds an Address from the id alone. Property.Id is the key used by Load and Save.
        /// </summary>
        public RdSAP(int propertyId)
            : base(new Address(propertyId), ModuleEnum.Energy)
        { }



        #region Public Properties

        public override string Name
        {
            get
            {
                return "RdSAP 2012 (9.92)";
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Each record is built only from properties whose names match on the transfer part. Any
        /// value that cannot be copied is left at its default.
        /// </summary>
        public static RdSAP FromTransferObject(int propertyId, TransferRdSAPData data)
        {
            RdSAP result = new RdSAP(propertyId);

            result.mEntity_1 = result.CopyObject<EntityRdSAPData_992_1, TransferRdSAPData_992_1>(data.Data1);
            result.mEntity_2 = result.CopyObject<EntityRdSAPData_992_2, TransferRdSAPData_992_2>(data.Data2);
            result.mEntity_3 = result.CopyObject<EntityRdSAPData_992_3, TransferRdSAPData_992_3>(data.Data3);

                

            // These assignments override whatever the transfer data held. The records are tied to
            // propertyId, stamped as downloaded now and marked as not modified.
            result.mEntity_1.PropertyCode = propertyId;
            result.mEntity_2.PropertyCode = propertyId;
            result.mEntity_3.PropertyCode = propertyId;

            result.mEntity_1.DownloadedOn = DateTime.Now;
            result.mEntity_2.DownloadedOn = DateTime.Now;
            result.mEntity_3.DownloadedOn = DateTime.Now;

            result.mEntity_1.ModifiedOn = null;
            result.mEntity_2.ModifiedOn = null;
            result.mEntity_3.ModifiedOn = null;

            return result;
        }

        /// <summary>
        /// Any change here affects only the transfer copies, never the held entities.
        /// </summary>
        public TransferRdSAPData ToTransferObject()
        {
            var result = new TransferRdSAPData();

            result.UPRN = Property.UPRN;
            result.Data1 = CopyObject<TransferRdSAPData_992_1, EntityRdSAPData_992_1>(mEntity_1);
            result.Data2 = CopyObject<TransferRdSAPData_992_2, EntityRdSAPData_992_2>(mEntity_2);
            result.Data3 = CopyObject<TransferRdSAPData_992_3, EntityRdSAPData_992_3>(mEntity_3);

            // A future SurveyDate is replaced with the property's recorded survey date, or with
            // today when none is found. EDDate and BoilerDatabaseDate are set to that same date.
            if (result.Data1.SurveyDate > DateTime.Now)
            {
                Log.Debug("RdSAP 9.93 Survey Date was in the future, so adjusting it to survey date.");
                var surveyDate = PropertyAttribute.GetSurveyDate(Property);

                if (surveyDate == null)
                {
                    Log.Debug("Survey Date was not found, so setting RdSAP 9.93 survey date to today's date");
                    surveyDate = DateTime.Today;
                }

                result.Data1.SurveyDate = surveyDate;
                result.Data3.EDDate = surveyDate;
                result.Data3.BoilerDatabaseDate = surveyDate;
            }

            return result;
        }

        /// <summary>
        /// Clears the modification markers. An existing DownloadedOn is kept, and a missing one is
        /// set to now.
        /// </summary>
        public void ClearModified()
        {
            mEntity_1.ModifiedOn = null;
            mEntity_1.DownloadedOn = mEntity_1.DownloadedOn ?? DateTime.Now;
            mEntity_2.ModifiedOn = null;
            mEntity_2.DownloadedOn = mEntity_2.DownloadedOn ?? DateTime.Now;
            mEntity_3.ModifiedOn = null;
            mEntity_3.DownloadedOn = mEntity_3.DownloadedOn ?? DateTime.Now;
            mEntity_3.Updated = null;
        }

        /// <summary>
        /// All three records are read by Property.Id. Their date fields are then passed through
        /// AdjustDateForLoad.
        /// </summary>
        public void Load()
        {
            var access1 = LifespanDatabaseAccess<EntityRdSAPData_992_1>.Create();
            var access2 = LifespanDatabaseAccess<EntityRdSAPData_992_2>.Create();
            var access3 = LifespanDatabaseAccess<EntityRdSAPData_992_3>.Create();
            mEntity_1 = access1.Get(Property.Id);
            mEntity_2 = access2.Get(Property.Id);
            mEntity_3 = access3.Get(Property.Id);

            mEntity_1.SurveyDate = AdjustDateForLoad(mEntity_1.SurveyDate);
            mEntity_3.EDDate = AdjustDateForLoad(mEntity_3.EDDate);
            mEntity_3.BoilerDatabaseDate = AdjustDateForLoad(mEntity_3.BoilerDatabaseDate);
           
        }

        /// <summary>
        /// A null record is skipped. Each record that is not null gets PropertyCode set to
        /// Property.Id before the existence check, so the update or insert targets this property.
        /// </summary>
        public void Save()
        {
            var access1 = LifespanDatabaseAccess<EntityRdSAPData_992_1>.Create();
            var access2 = LifespanDatabaseAccess<EntityRdSAPData_992_2>.Create();
            var access3 = LifespanDatabaseAccess<EntityRdSAPData_992_3>.Create();

            // The SurveyDate before any adjustment is kept here and put back once the writes are
            // done.
            var surveyDate = mEntity_1 != null ? mEntity_1.SurveyDate : null;
            AdjustDatesForSave();

            #region Entity1
            if (mEntity_1 != null)
            {
                mEntity_1.PropertyCode = Property.Id;
                if (access1.Exists (f => f.PropertyCode == Property.Id))
                {
                    access1.Update(mEntity_1);
                }
                else
                {
                    access1.Insert(mEntity_1);
                }
            }


            #endregion

            #region Entity2
            if (mEntity_2 != null)
            {
                mEntity_2.PropertyCode = Property.Id;
                if (access2.Exists(f => f.PropertyCode == Property.Id))
                {
                    access2.Update(mEntity_2);
                }
                else
                {
                    access2.Insert(mEntity_2);
                }
            }


            #endregion

            #region Entity3
            if (mEntity_3 != null)
            {
                mEntity_3.PropertyCode = Property.Id;
                if (access3.Exists(f => f.PropertyCode == Property.Id))
                {
                    access3.Update(mEntity_3);
                }
                else
                {
                    access3.Insert(mEntity_3);
                }
            }

            // Restores the held SurveyDate, so the in-memory record keeps the value it had before
            // saving.
            if (mEntity_1 != null)
                mEntity_1.SurveyDate = surveyDate;


            #endregion
        }

        /// <summary>
        /// Same steps as Save, but all three accessors use the given connection. The records must
        /// be non-null and already hold their PropertyCode, because this method neither checks nor
        /// sets it.
        /// </summary>
        public void Save(LifespanSharedConnection connection)
        {
            var access1 = LifespanDatabaseAccess<EntityRdSAPData_992_1>.Create(connection);
            var access2 = LifespanDatabaseAccess<EntityRdSAPData_992_2>.Create(connection);
            var access3 = LifespanDatabaseAccess<EntityRdSAPData_992_3>.Create(connection);
            var surveyDate = mEntity_1.SurveyDate;
            AdjustDatesForSave();

            #region Entity1


            if (access1.Exists(f => f.PropertyCode == Property.Id))
            {
                access1.Update(mEntity_1);
            }
            else
            {
                access1.Insert(mEntity_1);
            }


            #endregion

            #region Entity2

            if (access2.Exists(f => f.PropertyCode == Property.Id))
            {
                access2.Update(mEntity_2);
            }
            else
            {
                access2.Insert(mEntity_2);
            }


            #endregion

            #region Entity3

            if (access3.Exists(f => f.PropertyCode == Property.Id))
            {
                access3.Update(mEntity_3);
            }
            else
            {
                access3.Insert(mEntity_3);
            }

            // Puts back the SurveyDate captured before the adjustments.
            mEntity_1.SurveyDate = surveyDate;


            #endregion
        }

        private void AdjustDatesForSave()
        {
            if (mEntity_1 != null)
                mEntity_1.SurveyDate = AdjustDateForSave(mEntity_1.SurveyDate);
            if (mEntity_3 != null)
            {
                mEntity_3.EDDate = AdjustDateForSave(mEntity_3.EDDate);
                mEntity_3.BoilerDatabaseDate = AdjustDateForSave(mEntity_3.BoilerDatabaseDate);
            }
        }

        private DateTime? AdjustDateForSave(DateTime? dt)
        {
            if (mEntity_1 != null && mEntity_1.SurveyDate != null)
            {
                var dtValue = mEntity_1.SurveyDate.Value;
                if (dtValue.Year > 1970)
                {
                    // Stores the date as DateTime.MinValue plus its distance from 31 Dec 1969. For
                    // example, 1 Jan 1970 becomes 2 Jan 0001.
                    mEntity_1.SurveyDate = DateTime.MinValue.AddTicks((mEntity_1.SurveyDate.Value - new DateTime(1969, 12, 31)).Ticks);
                }
            }

            return dt;
        }

        private DateTime? AdjustDateForLoad(DateTime? dt)
        {
            if (dt != null)
            {
                DateTime converted = dt.Value;
                // A year before 1970 is taken as the stored form; its ticks are added to
                // 31 Dec 1969.
                if (converted.Year < 1970)
                {
                    converted = dt.Value;
                    // Guards the addition below against going past DateTime.MaxValue. A value too
                    // large for that is returned unchanged. Example: 2 Jan 0001 holds one day of
                    // ticks, so it becomes 1 Jan 1970.
                    if (converted.Ticks < DateTime.MaxValue.Ticks - new DateTime(1969, 12, 31).Ticks)
                    {
                        converted = new DateTime(1969, 12, 31);
                        return converted.AddTicks(dt.Value.Ticks);
                    }
                }
            }
            return dt;
        }

        private O CopyObject<O, I>(I input)
            where O : new()
        {
            var result = new O();
            var output = typeof(O);
            var type = typeof(I);
            foreach (var prop in output.GetRuntimeProperties())
            {
                try
                {
                    var transferProp = type.GetRuntimeProperty(prop.Name);
                    if (transferProp != null)
                    {
                        var transferValue = transferProp.GetValue(input);
                        prop.SetValue(result, transferValue);
                    }
                }
                catch (Exception)
                { }
            }
            return result;
        }
        #endregion
    }
}
