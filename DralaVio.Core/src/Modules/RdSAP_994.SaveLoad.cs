/*
 * Saves and loads one property's RdSAP data, held in the shared fields objEntityData1,
 * objEntityData2, objEntityData3 and objEntityOA, across four tables keyed by PropertyCode. Load
 * replaces all four fields from the database using Property.Id. Either Save overload writes each
 * object back as an update when a row for the property exists, or as an insert when none does.
 * ClearModified resets the change markers on the first three objects. A reflection helper copies
 * matching properties between types, and the nested short-based enums hold option values.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core.Transfer;

namespace DralaVio.Core.Modules
{
    public partial class RdSAP_994 : ModuleBase
    {
        /// <summary>
        /// Static, so this value is shared by every RdSAP_994 instance and survives between them.
        /// </summary>
        public static string strPageTitle = "1. Address Details";
        public static string strRegion = "England";
        public static string strRegion2 = "";
        public static string strAnalysisType = "(NOT RECORDED)";

        private static bool bEnableContent = false;
        private static bool bShowSaveChanges = true;
        /// <summary>
        /// Opens a separate accessor per table. Each of the four objects is skipped when null, so a
        /// partly loaded module saves only what it holds.
        /// </summary>
        public void Save()
        {
            var db = LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create();
            var db2 = LifespanDatabaseAccess<EntityRdSAPData_994_2>.Create();
            var db3 = LifespanDatabaseAccess<EntityRdSAPData_994_3>.Create();
            var db4 = LifespanDatabaseAccess<EntityOAData_992>.Create();
            if (objEntityData1 != null)
            {
                // Stamped before the existence check, so both the lookup and the written row use
                // the current property's id.
                objEntityData1.PropertyCode = Property.Id;
                if (db.Exists(f => f.PropertyCode == Property.Id))
                {
                    db.Update(objEntityData1);
                }
                else
                {
                    db.Insert(objEntityData1);
                }
            }
            if (objEntityData2 != null)
            {
                objEntityData2.PropertyCode = Property.Id;
                if (db2.Exists(f => f.PropertyCode == Property.Id))
                {
                    db2.Update(objEntityData2);
                }
                else
                {
                    db2.Insert(objEntityData2);
                }
            }
            if (objEntityData3 != null)
            {
                objEntityData3.PropertyCode = Property.Id;
                if (db3.Exists(f => f.PropertyCode == Property.Id))
                {
                    db3.Update(objEntityData3);
                }
                else
                {
                    db3.Insert(objEntityData3);
                }
            }
            if (objEntityOA != null)
            {
                objEntityOA.PropertyCode = Property.Id;
                if (db4.Exists(f => f.PropertyCode == Property.Id))
                {
                    db4.Update(objEntityOA);
                }
                else
                {
                    db4.Insert(objEntityOA);
                }
            }
        }

        /// <summary>
        /// Works like Save() but runs over the caller's shared connection. It neither skips null
        /// objects nor sets PropertyCode, so each object must already be present and carry
        /// Property.Id.
        /// </summary>
        public void Save(LifespanSharedConnection connection)
        {
            var db = LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create(connection);
            var db2 = LifespanDatabaseAccess<EntityRdSAPData_994_2>.Create(connection);
            var db3 = LifespanDatabaseAccess<EntityRdSAPData_994_3>.Create(connection);
            var db4 = LifespanDatabaseAccess<EntityOAData_992>.Create(connection);
            if (db.Exists(f => f.PropertyCode == Property.Id))
            {
                db.Update(objEntityData1);
            }
            else
            {
                db.Insert(objEntityData1);
            }
            if (db2.Exists(f => f.PropertyCode == Property.Id))
            {
                db2.Update(objEntityData2);
            }
            else
            {
                db2.Insert(objEntityData2);
            }
            if (db3.Exists(f => f.PropertyCode == Property.Id))
            {
                db3.Update(objEntityData3);
            }
            else
            {
                db3.Insert(objEntityData3);
            }
            if (db4.Exists(f => f.PropertyCode == Property.Id))
            {
                db4.Update(objEntityOA);
            }
            else
            {
                db4.Insert(objEntityOA);
            }
        }
        /// <summary>
        /// Each Get looks up its row by Property.Id and overwrites the field, discarding any
        /// unsaved changes held in memory.
        /// </summary>
        public void Load()
        {
            var db = LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create();
            var db2 = LifespanDatabaseAccess<EntityRdSAPData_994_2>.Create();
            var db3 = LifespanDatabaseAccess<EntityRdSAPData_994_3>.Create();
            var db4 = LifespanDatabaseAccess<EntityOAData_992>.Create();
            objEntityData1 = db.Get(Property.Id);
            objEntityData2 = db2.Get(Property.Id);
            objEntityData3 = db3.Get(Property.Id);
            objEntityOA = db4.Get(Property.Id);
        }
        /// <summary>
        /// Clears ModifiedOn on the first three objects. DownloadedOn is set to now only when it is
        /// still null, so an earlier download time is kept. objEntityOA is left untouched, and only
        /// objEntityData3 has its Updated flag reset. Any of the three being null throws
        /// NullReferenceException.
        /// </summary>
        public void ClearModified()
        {
            objEntityData1.ModifiedOn = null;
            objEntityData1.DownloadedOn = objEntityData1.DownloadedOn ?? DateTime.Now;
            objEntityData2.ModifiedOn = null;
            objEntityData2.DownloadedOn = objEntityData2.DownloadedOn ?? DateTime.Now;
            objEntityData3.ModifiedOn = null;
            objEntityData3.DownloadedOn = objEntityData3.DownloadedOn ?? DateTime.Now;
            objEntityData3.Updated = false;
        }
        /// <summary>
        /// Builds a new O and fills each of its properties from an input property of the same name,
        /// matched case-insensitively, so "propertycode" fills "PropertyCode". A null input returns
        /// the freshly constructed O unchanged. Any exception on a property is swallowed, leaving
        /// that property at its default.
        /// </summary>
        private O CopyObject<O, I>(I input)
            where O : new()
        {
            var output = new O();
            var outType = typeof(O);
            var inType = typeof(I);

            if (input == null)
                return output;
            var outProps = outType.GetRuntimeProperties();
            var inProps =
                inType.GetRuntimeProperties()
                    .ToDictionary(k => k.Name, StringComparer.OrdinalIgnoreCase);
            foreach (var outProp in outProps)
            {
                try
                {
                    if (!inProps.ContainsKey(outProp.Name))
                        continue;
                    var inProp = inProps[outProp.Name];
                    if (inProp == null)
                        continue;
                    var value = inProp.GetValue(input, null);
                    // Only an enum input whose type differs from the output is converted, to its
                    // underlying number. For example, WallType.PartyWall becomes short 2. Other
                    // mismatched types reach SetValue, which throws for incompatible types, and
                    // the catch skips them.
                    if (inProp.PropertyType != outProp.PropertyType)
                    {
                        if (inProp.PropertyType.GetTypeInfo().IsEnum)
                        {
                            value = Convert.ChangeType(value, Enum.GetUnderlyingType(inProp.PropertyType));
                        }
                    }
                    outProp.SetValue(output, value, null);
                }
                catch (Exception)
                {
                }
            }
            return output;
        }
        private static string strAttachmentType = "All Photos";
        private static string strAttachmentDescription = "";
        /// <summary>
        /// Uses explicit values 1–4, so default(CalculatorPosition), which is 0, is not a named
        /// member.
        /// </summary>
        public enum CalculatorPosition : short
        {
            TopLeft = 1,
            TopRight = 2,
            BottomLeft = 3,
            BottomRight = 4
        }

        /// <summary>
        /// Values after NotApplicable count up implicitly: Enable is 1 and Disable is 2.
        /// </summary>
        public enum EnableFGHRS : short
        {
            NotApplicable = 0,
            Enable,
            Disable
        }

        public enum EnableWWHRS : short
        {
            NotApplicable = 0,
            Enable,
            Disable
        }
        public enum WallType : short
        {
            NotSpecified = 0,
            MainWall = 1,
            PartyWall = 2,
            AlternativeWall = 3
        }
        /// <summary>
        /// Implicit numbering runs from All = 0 to UserDefined = 4.
        /// </summary>
        public enum EPCPhotoType : short
        {
            All = 0,
            Mandatory,
            Applicable,
            Optional,
            UserDefined
        }
        /// <summary>
        /// Starts at 1, so the default value 0 matches none of these options.
        /// </summary>
        public enum DesignFlowTemperatureOptions : short
        {
            NotApplicable = 1,
            Unknown_Over45 = 2,
            Unknown_Over45_Maximum35 = 3,
            Unknown_Over45_Maximum45_Maximum35 = 4
        }
    }
}
