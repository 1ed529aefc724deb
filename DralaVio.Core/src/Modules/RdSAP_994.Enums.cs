/*
 * Holds helper members of the RdSAP_994 module: a lookup of one PCDF_WWHRS row by four exact text
 * fields, static conversions between enum values and their display strings through EnumExtender,
 * fuel classification and option lists that map a chosen fuel to the heating types offered for it,
 * copying between the module's entities and a TransferRdSAP994Data object, and insert or delete of
 * lookup descriptions guarded by an existence check. The lookup opens the PCDF_WWHRS access object
 * just around its query and records the SQL in strLastSQL. The transfer methods read and write the
 * shared objEntityData1, objEntityData2, objEntityData3 and objEntityOA fields. The lookup
 * description methods both work through objEntityLookupDescription with the same Category and
 * Description where clause.
 */
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core.Transfer;
using System;
using System.Reflection;
using System.Linq;
using DralaVio.Core.Modules;
using System.Collections.Generic;

namespace DralaVio.Core.Modules
{
    public partial class RdSAP_994 : ModuleBase
    {
        #region PCDF Methods
        /// <summary>
        /// Builds a SELECT that must match Type, Brand, Model and Version exactly, with each value
        /// passed through General.sqlText before it is concatenated. It returns the first row the
        /// access layer lists, or null when nothing matches, so callers must test for null.
        /// </summary>
        public EntityPCDF_WWHRS Find_PCDF_WWHRS(string strWWHRSType, string strWWHRSManufacturer, string strWWHRSModel, string strWWHRSVersion)
        {
            string strSQL = "";
            IList<EntityPCDF_WWHRS> lstEntities = null;
            EntityPCDF_WWHRS objEntityPCDF_WWHRS = null;

            strSQL += "SELECT * ";
            strSQL += "FROM PCDF_WWHRS ";
            strSQL += "WHERE (";
            strSQL += "[Type] = " + General.sqlText(strWWHRSType) + " AND ";
            strSQL += "Brand = " + General.sqlText(strWWHRSManufacturer) + " AND ";
            strSQL += "Model = " + General.sqlText(strWWHRSModel) + " AND ";
            strSQL += "Version = " + General.sqlText(strWWHRSVersion);
            strSQL += ") ";

            // Assigned before the query runs, so strLastSQL holds this statement whatever Select
            // then returns.
            strLastSQL = strSQL;

            // Open and Close bracket only the single Select call, and the result list is examined
            // after the access object is closed.
            OpenData_PCDF_WWHRS();
            lstEntities = objAccessPCDF_WWHRS.Select(strSQL);            
            CloseData_PCDF_WWHRS();

            // No ORDER BY is given, so when several rows share all four values this query does not
            // fix which one First picks.
            if (lstEntities.Count > 0)
            {
                objEntityPCDF_WWHRS = lstEntities.First();
            }

            return objEntityPCDF_WWHRS;
        }
        #endregion
        #region Enum Methods

        /// <summary>
        /// The combined Energy and ACR type counts as energy here and also as ACR in IsNTTypeACR,
        /// so a value equal to strNTType_EnergyACR makes both methods return true.
        /// </summary>
        public static bool IsNTTypeEnergy(string strNTType)
        {
            return (strNTType == RdSAP_994.strNTType_Energy || strNTType == RdSAP_994.strNTType_EnergyACR);
        }
        public static bool IsNTTypeCO2(string strNTType)
        {
            return (strNTType == RdSAP_994.strNTType_CO2Emissions);
        }
        public static bool IsNTTypeACR(string strNTType)
        {
            return (strNTType == RdSAP_994.strNTType_EnergyACR || strNTType == RdSAP_994.strNTType_ACR);
        }

        /// <summary>
        /// Each GetEnumText and GetEnumValue pair is a round trip: text comes from
        /// EnumExtender.GetEnumString, and the value comes from EnumExtender.GetEnumValue with the
        /// enum type, cast back to that enum.
        /// </summary>
        public static string GetEnumText_OA_Competency(OA_Competency intCompetency)
        {
            return EnumExtender.GetEnumString(intCompetency);
        }
        public static OA_Competency GetEnumValue_OA_Competency(string strCompetency)
        {
            return (OA_Competency)EnumExtender.GetEnumValue(strCompetency, typeof(OA_Competency));
        }

        /// <summary>
        /// This is the one text getter that checks Enum.IsDefined first. An integer cast to OA_RPD
        /// with no named member, such as (OA_RPD)999 when 999 is not a member, gives the text of
        /// NotRecorded instead of being passed on to GetEnumString.
        /// </summary>
        public static string GetEnumText_OA_RPD(OA_RPD intRPD)
        {
            if (Enum.IsDefined(typeof(OA_RPD), intRPD))
            {
                return EnumExtender.GetEnumString(intRPD); ;
            }
            return EnumExtender.GetEnumString(OA_RPD.NotRecorded);
        }
        public static OA_RPD GetEnumValue_OA_RPD(string strRPD)
        {
            return (OA_RPD)EnumExtender.GetEnumValue(strRPD, typeof(OA_RPD));
        }

        public static string GetEnumText_OA_ShowerType(OA_ShowerType intShowerType)
        {
            return EnumExtender.GetEnumString(intShowerType);
        }
        public static OA_ShowerType GetEnumValue_OA_ShowerType(string strShowerType)
        {
            return (OA_ShowerType)EnumExtender.GetEnumValue(strShowerType, typeof(OA_ShowerType));
        }

        public static string GetEnumText_OA_HeatingSource(OA_HeatingSource intHeatingSource)
        {
            return EnumExtender.GetEnumString(intHeatingSource);
        }
        public static OA_HeatingSource GetEnumValue_OA_HeatingSource(string strHeatingSource)
        {
            return (OA_HeatingSource)EnumExtender.GetEnumValue(strHeatingSource, typeof(OA_HeatingSource));
        }

        /// <summary>
        /// Heating fuel uses OA_FuelType, so this pair gives the same results as
        /// GetEnumText_OA_FuelType and GetEnumValue_OA_FuelType.
        /// </summary>
        public static string GetEnumText_OA_HeatingFuel(OA_FuelType intHeatingFuel)
        {
            return EnumExtender.GetEnumString(intHeatingFuel);
        }
        public static OA_FuelType GetEnumValue_OA_HeatingFuel(string strHeatingFuel)
        {
            return (OA_FuelType)EnumExtender.GetEnumValue(strHeatingFuel, typeof(OA_FuelType));
        }

        public static string GetEnumText_OA_HeatingType(OA_HeatingType intHeatingType)
        {
            return EnumExtender.GetEnumString(intHeatingType);
        }
        public static OA_HeatingType GetEnumValue_OA_HeatingType(string strHeatingType)
        {
            return (OA_HeatingType)EnumExtender.GetEnumValue(strHeatingType, typeof(OA_HeatingType));
        }

        public static string GetEnumText_OA_RoomType(OA_RoomType intRoomType)
        {
            return EnumExtender.GetEnumString(intRoomType);
        }
        public static OA_RoomType GetEnumValue_OA_RoomType(string strRoomType)
        {
            return (OA_RoomType)EnumExtender.GetEnumValue(strRoomType, typeof(OA_RoomType));
        }

        public static string GetEnumText_OA_RoomHeatType(OA_RoomHeatType intRoomHeatType)
        {
            return EnumExtender.GetEnumString(intRoomHeatType);
        }
        public static OA_RoomHeatType GetEnumValue_OA_RoomHeatType(string strRoomHeatType)
        {
            return (OA_RoomHeatType)EnumExtender.GetEnumValue(strRoomHeatType, typeof(OA_RoomHeatType));
        }

        public static string GetEnumText_OA_RoomHeatingSystem(OA_RoomHeatingSystem intRoomHeatingSystem)
        {
            return EnumExtender.GetEnumString(intRoomHeatingSystem);
        }
        public static OA_RoomHeatingSystem GetEnumValue_OA_RoomHeatingSystem(string strRoomHeatingSystem)
        {
            return (OA_RoomHeatingSystem)EnumExtender.GetEnumValue(strRoomHeatingSystem, typeof(OA_RoomHeatingSystem));
        }

        public static string GetEnumText_OA_CookerType(OA_CookerType intCookerType)
        {
            return EnumExtender.GetEnumString(intCookerType);
        }
        public static OA_CookerType GetEnumValue_OA_CookerType(string strCookerType)
        {
            return (OA_CookerType)EnumExtender.GetEnumValue(strCookerType, typeof(OA_CookerType));
        }

        public static string GetEnumText_OA_CookerFuel(OA_CookerFuel intCookerFuel)
        {
            return EnumExtender.GetEnumString(intCookerFuel);
        }
        public static OA_CookerFuel GetEnumValue_OA_CookerFuel(string strCookerFuel)
        {
            return (OA_CookerFuel)EnumExtender.GetEnumValue(strCookerFuel, typeof(OA_CookerFuel));
        }

        public static string GetEnumText_OA_FuelType(OA_FuelType intFuelType)
        {
            return EnumExtender.GetEnumString(intFuelType);
        }
        public static OA_FuelType GetEnumValue_OA_FuelType(string strFuelType)
        {
            return (OA_FuelType)EnumExtender.GetEnumValue(strFuelType, typeof(OA_FuelType));
        }
        /// <summary>
        /// Returns true for exactly the eleven fuels listed in the stacked cases. Any other value
        /// gives false, for example HouseCoal, Gas or LPG, because no case sets the flag for them.
        /// </summary>
        public static bool IsGDFuelType_Other(OA_FuelType intFuelType)
        {
            bool blnResult = false;
            switch (intFuelType)
            {
                case OA_FuelType.UmvedomlenoGas:
                case OA_FuelType.BottledLPG:
                case OA_FuelType.Oil:
                case OA_FuelType.Electricity:
                case OA_FuelType.OttonFuel:
                case OA_FuelType.BiodieselBiomass:
                case OA_FuelType.Bioethanol:
                case OA_FuelType.B30K:
                case OA_FuelType.Sanjsc:
                case OA_FuelType.Biogas:
                case OA_FuelType.WoodPelletsMH:
                    {
                        blnResult = true;
                    }
                    break;
            }
            return blnResult;
        }

        public static string GetEnumText_OA_BillType(OA_BillType intBillType)
        {
            return EnumExtender.GetEnumString(intBillType);
        }
        public static OA_BillType GetEnumValue_OA_BillType(string strBillType)
        {
            return (OA_BillType)EnumExtender.GetEnumValue(strBillType, typeof(OA_BillType));
        }
        public static string GetEnumText_OA_ChargingType(OA_ChargingType intChargingType)
        {
            return EnumExtender.GetEnumString(intChargingType);
        }
        public static OA_ChargingType GetEnumValue_OA_ChargingType(string strChargingType)
        {
            return (OA_ChargingType)EnumExtender.GetEnumValue(strChargingType, typeof(OA_ChargingType));
        }
        public static string GetEnumText_OA_BillingPeriod(OA_BillingPeriod intBillingPeriod)
        {
            return EnumExtender.GetEnumString(intBillingPeriod);
        }
        public static OA_BillingPeriod GetEnumValue_OA_BillingPeriod(string strBillingPeriod)
        {
            return (OA_BillingPeriod)EnumExtender.GetEnumValue(strBillingPeriod, typeof(OA_BillingPeriod));
        }
        public static string GetEnumText_OA_CostType(OA_CostType intCostType)
        {
            return EnumExtender.GetEnumString(intCostType);
        }
        public static OA_CostType GetEnumValue_OA_CostType(string strCostType)
        {
            return (OA_CostType)EnumExtender.GetEnumValue(strCostType, typeof(OA_CostType));
        }

        /// <summary>
        /// Expects an "H:M" string. Exactly two colon-separated parts give hours times 60 plus
        /// minutes: "7:30" gives 7 * 60 + 30 = 450. Any other part count gives 0: "07:30:00" splits
        /// into three parts and yields 0, and "730" splits into one part and also yields 0. A null
        /// string throws at Split.
        /// </summary>
        public static int TimeStringToMinutes(string strTime)
        {
            string[] strTimes = strTime.Split(new char[] { ':' });

            int intResult = (strTimes.Length == 2) ? (General.StringToInt(strTimes[0]) * 60) + General.StringToInt(strTimes[1]) : 0;

            return intResult;
        }

        #endregion

        #region Get Methods

        /// <summary>
        /// Returns twelve fuel display strings in a fixed order, passed through
        /// General.CreateArrayString. The fuel chosen from this list is the kind of value that
        /// FindList_OA_PrimaryHeatingType expects.
        /// </summary>
        public string[] FindList_OA_PrimaryHeatingFuel()
        {
            return General.CreateArrayString(new string[] {
                EnumExtender.GetEnumString(OA_FuelType.HouseCoal),
                EnumExtender.GetEnumString(OA_FuelType.UmvedomlenoGas),
                EnumExtender.GetEnumString(OA_FuelType.BottledLPG),
                EnumExtender.GetEnumString(OA_FuelType.Oil),
                EnumExtender.GetEnumString(OA_FuelType.Electricity),
                EnumExtender.GetEnumString(OA_FuelType.OttonFuel),
                EnumExtender.GetEnumString(OA_FuelType.BiodieselBiomass),
                EnumExtender.GetEnumString(OA_FuelType.Bioethanol),
                EnumExtender.GetEnumString(OA_FuelType.B30K),
                EnumExtender.GetEnumString(OA_FuelType.Sanjsc),
                EnumExtender.GetEnumString(OA_FuelType.Biogas),
                EnumExtender.GetEnumString(OA_FuelType.Gas) });
        }


        /// <summary>
        /// Maps a fuel to the heating type strings offered for it. Fuels that share a list are
        /// stacked as cases. A fuel with no case falls to default and yields only
        /// HeatingType_NotRecorded; WoodPelletsMH is one such fuel.
        /// </summary>
        public string[] FindList_OA_PrimaryHeatingType(OA_FuelType intFuelType)
        {
            string[] strResult;

            // Every branch, default included, assigns strResult, so the result is always a
            // definitely assigned array.
            switch (intFuelType)
            {
                case OA_FuelType.HouseCoal:
                case OA_FuelType.UmvedomlenoGas:
                case OA_FuelType.BottledLPG:
                case OA_FuelType.Oil:
                    {
                        strResult = General.CreateArrayString(new string[] {
                            EnumExtender.GetEnumString(OA_HeatingType.Boiler),
                            EnumExtender.GetEnumString(OA_HeatingType.BackBoiler),
                            EnumExtender.GetEnumString(OA_HeatingType.Group_Heating),
                            EnumExtender.GetEnumString(OA_HeatingType.Under_Floor_Heating),
                            EnumExtender.GetEnumString(OA_HeatingType.Room_Heaters),
                            EnumExtender.GetEnumString(OA_HeatingType.Communal_Heating),
                            EnumExtender.GetEnumString(OA_HeatingType.Community),
                            EnumExtender.GetEnumString(OA_HeatingType.Community_Cooker),
                            EnumExtender.GetEnumString(OA_HeatingType.Community_Heating_CHP) });
                    }
                    break;
                case OA_FuelType.Electricity:
                    {
                        strResult = General.CreateArrayString(new string[] {
                            EnumExtender.GetEnumString(OA_HeatingType.Immersion_Heating_Or_CPSU),
                            EnumExtender.GetEnumString(OA_HeatingType.Electric_Room_Heaters)});
                    }
                    break;
                // LPG is handled as a case separate from BottledLPG and is offered only
                // Boiler_And_CPSU.
                case OA_FuelType.LPG:
                    {
                        strResult = General.CreateArrayString(new string[] {
                            EnumExtender.GetEnumString(OA_HeatingType.Boiler_And_CPSU) });
                    }
                    break;
                case OA_FuelType.OttonFuel:
                case OA_FuelType.BiodieselBiomass:
                    {
                        strResult = General.CreateArrayString(new string[] {
                            EnumExtender.GetEnumString(OA_HeatingType.Solid_Fuel_Boiler),
                            EnumExtender.GetEnumString(OA_HeatingType.Solid_Fuel_Room_Heaters) });
                    }
                    break;
                case OA_FuelType.Bioethanol:
                    {
                        strResult = General.CreateArrayString(new string[] {
                            EnumExtender.GetEnumString(OA_HeatingType.Solid_Fuel_Room_Heaters) });
                    }
                    break;
                case OA_FuelType.B30K:
                case OA_FuelType.Sanjsc:
                    {
                        strResult = General.CreateArrayString(new string[] {
                            EnumExtender.GetEnumString(OA_HeatingType.Solid_Fuel_Boiler),
                            EnumExtender.GetEnumString(OA_HeatingType.Solid_Fuel_Room_Heaters) });
                    }
                    break;
                case OA_FuelType.Biogas:
                    {
                        strResult = General.CreateArrayString(new string[] {
                            EnumExtender.GetEnumString(OA_HeatingType.Wood_Pellet_Boiler)});
                    }
                    break;
                case OA_FuelType.Gas:
                    {
                        // The middle entry is not a named member. It is the integer field
                        // intHeatingCode_PortableElectricHeaters cast to OA_HeatingType, so
                        // changing that field changes which heating type text appears in this
                        // list.
                        strResult = General.CreateArrayString(new string[] {
                            EnumExtender.GetEnumString(OA_HeatingType.Warm_Air_Unit),
                            EnumExtender.GetEnumString((OA_HeatingType)intHeatingCode_PortableElectricHeaters),
                            EnumExtender.GetEnumString(OA_HeatingType.Storage_Heaters)});
                    }
                    break;
                default:
                    {
                        strResult = General.CreateArrayString(new string[] {
                            EnumExtender.GetEnumString(OA_HeatingType.HeatingType_NotRecorded) });
                    }
                    break;
            }
            return strResult;
        }

        #endregion

        #region Common Methods

        /// <summary>
        /// Copies the four held entities into a new transfer object through CopyObject. The OA part
        /// uses the 992 entity and transfer types, not 994 ones, and FromTransferObject applies the
        /// same type pairs in reverse.
        /// </summary>
        public TransferRdSAP994Data ToTransferObject994()
        {
            TransferRdSAP994Data objTransferData = new TransferRdSAP994Data()
            {
                Data1 = this.CopyObject<TransferRdSAPData_994_1, EntityRdSAPData_994_1>(objEntityData1),
                Data2 = this.CopyObject<TransferRdSAPData_994_2, EntityRdSAPData_994_2>(objEntityData2),
                Data3 = this.CopyObject<TransferRdSAPData_994_3, EntityRdSAPData_994_3>(objEntityData3),
                DataOA = this.CopyObject<TransferRdSAPData_992_OA, EntityOAData_992>(objEntityOA),
            };
            return objTransferData;
        }
        /// <summary>
        /// Creates a module for propertyId and copies each transfer part back into the entity
        /// fields. It then overwrites PropertyCode on all four entities, stamps DownloadedOn and
        /// clears ModifiedOn on the three data entities only. The OA entity gets neither the
        /// timestamp nor the cleared ModifiedOn.
        /// </summary>
        public static RdSAP_994 FromTransferObject(int propertyId, TransferRdSAP994Data data)
        {
            RdSAP_994 objRdSAPData = new RdSAP_994(propertyId);
            objRdSAPData.objEntityData1 = objRdSAPData.CopyObject<EntityRdSAPData_994_1, TransferRdSAPData_994_1>(data.Data1);
            objRdSAPData.objEntityData2 = objRdSAPData.CopyObject<EntityRdSAPData_994_2, TransferRdSAPData_994_2>(data.Data2);
            objRdSAPData.objEntityData3 = objRdSAPData.CopyObject<EntityRdSAPData_994_3, TransferRdSAPData_994_3>(data.Data3);
            objRdSAPData.objEntityOA = objRdSAPData.CopyObject<EntityOAData_992, TransferRdSAPData_992_OA>(data.DataOA);

            // propertyId takes precedence over any PropertyCode the transfer data carried, so the
            // entities always belong to the property passed in.
            objRdSAPData.objEntityData1.PropertyCode = propertyId;
            objRdSAPData.objEntityData2.PropertyCode = propertyId;
            objRdSAPData.objEntityData3.PropertyCode = propertyId;
            objRdSAPData.objEntityOA.PropertyCode = propertyId;

            // Each DateTime.Now call is evaluated separately, so the three stamps are local time
            // and can differ by a few ticks.
            objRdSAPData.objEntityData1.DownloadedOn = DateTime.Now;
            objRdSAPData.objEntityData2.DownloadedOn = DateTime.Now;
            objRdSAPData.objEntityData3.DownloadedOn = DateTime.Now;

            // Cleared after copying, so any ModifiedOn value in the transfer data does not survive
            // on the three data entities.
            objRdSAPData.objEntityData1.ModifiedOn = null;
            objRdSAPData.objEntityData2.ModifiedOn = null;
            objRdSAPData.objEntityData3.ModifiedOn = null;

            return objRdSAPData;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Inserts the description only when no LookupDescription row has the same Category and
        /// Description. It returns true exactly when Insert was called, and false for a duplicate
        /// or a null Category. Because the parameter is passed by ref, the caller sees any
        /// Description this method fills in.
        /// </summary>
        public bool SaveLookupDescription(ref EntityLookupDescription objLookupDescription)
        {
            bool blnResult = false;

            // A null Description is replaced with strCategory_Photographs before the checks. After
            // this, the Description test below fails only if strCategory_Photographs is itself
            // null.
            if (objLookupDescription.Description == null)
            {
                objLookupDescription.Description = strCategory_Photographs;
            }

            if (objLookupDescription.Category != null &&
                objLookupDescription.Description != null)
            {
                string strTable = "LookupDescription";
                // The same where clause serves for both the existence check and, in
                // DeleteLookupDescription, the delete itself.
                string strWhereClause = "Category = " + General.sqlText(objLookupDescription.Category) + " AND Description = " + General.sqlText(objLookupDescription.Description);

                // The existence check and the Insert are two separate calls on
                // objEntityLookupDescription.
                blnResult = (!objEntityLookupDescription.HasRecords(strTable, strWhereClause));
                if (blnResult)
                {
                    objEntityLookupDescription.Insert(objLookupDescription);
                }
            }

            return blnResult;
        }
        /// <summary>
        /// Mirrors SaveLookupDescription, including the same Description default. It calls Delete
        /// with the table and where clause only when a matching row exists, and returns true in
        /// that case and false when nothing matched or Category is null.
        /// </summary>
        public bool DeleteLookupDescription(ref EntityLookupDescription objLookupDescription)
        {
            bool blnResult = false;

            if (objLookupDescription.Description == null)
            {
                objLookupDescription.Description = strCategory_Photographs;
            }

            if (objLookupDescription.Category != null &&
                objLookupDescription.Description != null)
            {
                string strTable = "LookupDescription";
                string strWhereClause = "Category = " + General.sqlText(objLookupDescription.Category) + " AND Description = " + General.sqlText(objLookupDescription.Description);

                blnResult = (objEntityLookupDescription.HasRecords(strTable, strWhereClause));
                if (blnResult)
                {
                    objEntityLookupDescription.Delete(strTable, strWhereClause);
                }
            }
            return blnResult;
        }
        #endregion
    }
}
