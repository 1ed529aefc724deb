/*
 * Holds the fuel, heating-source and tariff helpers of the RdSAP_994 module, plus lookups against
 * its reference tables. The static predicates and mappers compare strings exactly with the
 * module's shared constants. ChangeFuelToGasOrLPG feeds the fuel filter of every heating-system
 * and manufacturer query, so a fuel variant also matches rows stored under its base fuel. Each SQL
 * lookup builds its text, copies it into strLastSQL, then opens the matching accessor, runs the
 * select and closes the accessor before the rows are read. Lookups that return one record take the
 * first row and return null when nothing matches.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Modules
{
  public partial class RdSAP_994 : ModuleBase
  {

    /// <summary>
    /// Returns true when the fuel is one of the listed LPG, biogas, oil and bio-liquid, solid-fuel
    /// or wood fuels. The match uses C# string equality, which is exact and case-sensitive, so
    /// "wood pellets" in lower case would not count. Any fuel not in the list, such as mains gas or
    /// electricity, gives false.
    /// </summary>
    public static bool IsMH_Fuel_Other (string strFuel)
    {
      return ((strFuel == strFuel_LPG)
        || (strFuel == strFuel_LPGBottled)
        || (strFuel == strFuel_LPG18)
        || (strFuel == strFuel_Biogas)
        || (strFuel == strFuel_Oil)
        || (strFuel == strFuel_BiodieselFromBiomass)
        || (strFuel == strFuel_BiodieselFromVegetableOil)
        || (strFuel == strFuel_MineralOilOrBiodiesel)
        || (strFuel == strFuel_B30K)
        || (strFuel == strFuel_BioethanolFromBiomass)
        || (strFuel == strFuel_AnthraciteGrains)
        || (strFuel == strFuel_AnthraciteNuts)
        || (strFuel == strFuel_SmokelessFuel)
        || (strFuel == strFuel_Coal)
        || (strFuel == strFuel_Wood_Logs)
        || (strFuel == strFuel_Wood_Chips)
        || (strFuel == "Wood pellets")
        || (strFuel == strFuel_DualFuelMineralAndWood)
        );
    }

    /// <summary>
    /// True for the eight database-backed efficiency sources, each of which GetBoilerTableName maps
    /// to its own PCDF_MH table. The list and manufacturer sources give false.
    /// </summary>
    public static bool IsBoilerEfficiencySourceDatabase (string strSource)
    {
      return ((strSource == strBoilerSource_DatabaseGas)
        || (strSource == strBoilerSource_DatabaseSolidFuel)
        || (strSource == strBoilerSource_DatabaseCooker)
        || (strSource == strBoilerSource_DatabaseCogen)
        || (strSource == strBoilerSource_DatabaseHeatPump)
        || (strSource == strBoilerSource_DatabaseWarmAir)
        || (strSource == strBoilerSource_DatabaseStorageHeaters)
        || (strSource == strBoilerSource_DatabaseCommunityHeatNetwork)
        );
    }

    /// <summary>
    /// Same test as IsBoilerEfficiencySourceDatabase, but storage heaters and community heat
    /// network sources return false here, leaving six sources.
    /// </summary>
    public static bool IsBoilerEfficiencySourceDatabase_WithExclusions (string strSource)
    {
      return ((strSource == strBoilerSource_DatabaseGas)
        || (strSource == strBoilerSource_DatabaseSolidFuel)
        || (strSource == strBoilerSource_DatabaseCooker)
        || (strSource == strBoilerSource_DatabaseCogen)
        || (strSource == strBoilerSource_DatabaseHeatPump)
        || (strSource == strBoilerSource_DatabaseWarmAir)
        );
    }

    /// <summary>
    /// Only the cogeneration and heat pump database sources count as package sources; every other
    /// source, database or not, gives false.
    /// </summary>
    public static bool IsBoilerEfficiencySourcePackage (string strSource)
    {
      return ((strSource == strBoilerSource_DatabaseCogen)
        || (strSource == strBoilerSource_DatabaseHeatPump)
        );
    }

    public static bool IsBoilerEfficiencySourceDatabase_Gas (string strSource)
    {
      return (strSource == strBoilerSource_DatabaseGas);
    }

    public static bool IsBoilerEfficiencySourceDatabase_SolidFuel (string strSource)
    {
      return (strSource == strBoilerSource_DatabaseSolidFuel);
    }

    public static bool IsBoilerEfficiencySourceDatabase_Cooker (string strSource)
    {
      return (strSource == strBoilerSource_DatabaseCooker);
    }

    public static bool IsBoilerEfficiencySourceDatabase_Cogen (string strSource)
    {
      return (strSource == strBoilerSource_DatabaseCogen);
    }

    public static bool IsBoilerEfficiencySourceDatabase_HeatPump (string strSource)
    {
      return (strSource == strBoilerSource_DatabaseHeatPump);
    }

    public static bool IsBoilerEfficiencySourceDatabase_WarmAir (string strSource)
    {
      return (strSource == strBoilerSource_DatabaseWarmAir);
    }

    public static bool IsBoilerEfficiencySourceDatabase_Community (string strSource)
    {
      return (strSource == strBoilerSource_DatabaseCommunityHeatNetwork);
    }

    public static bool IsBoilerEfficiencySourceDatabase_StorageHeaters (string strSource)
    {
      return (strSource == strBoilerSource_DatabaseStorageHeaters);
    }

    public static bool IsBoilerEfficiencySourceList (string strSource)
    {
      return (strSource == strBoilerSource_List);
    }

    public static bool IsBoilerEfficiencySourceManufacturer (string strSource)
    {
      return (strSource == strBoilerSource_Manufacturer);
    }

    /// <summary>
    /// Folds a fuel variant onto its base fuel so that queries can also match rows stored under
    /// that base: biogas becomes gas, bottled and 18 LPG become LPG, and the biodiesel,
    /// mineral-oil-or-biodiesel, B30K and bioethanol fuels become oil. Any other value comes back
    /// unchanged, so calling it on an already-base fuel is harmless.
    /// </summary>
    public static string ChangeFuelToGasOrLPG (string strFuel)
    {
      if (strFuel == strFuel_Biogas)
      {
        strFuel = strFuel_Gas;
      }
      else if (strFuel == strFuel_LPGBottled)
      {
        strFuel = strFuel_LPG;
      }
      else if (strFuel == strFuel_LPG18)
      {
        strFuel = strFuel_LPG;
      }
      else if (strFuel == strFuel_BiodieselFromBiomass)
      {
        strFuel = strFuel_Oil;
      }
      else if (strFuel == strFuel_BiodieselFromVegetableOil)
      {
        strFuel = strFuel_Oil;
      }
      else if (strFuel == strFuel_MineralOilOrBiodiesel)
      {
        strFuel = strFuel_Oil;
      }
      else if (strFuel == strFuel_B30K)
      {
        strFuel = strFuel_Oil;
      }
      else if (strFuel == strFuel_BioethanolFromBiomass)
      {
        strFuel = strFuel_Oil;
      }
      return strFuel;
    }

    /// <summary>
    /// Same mapping as ChangeFuelToGasOrLPG except that bottled LPG is not folded onto LPG and is
    /// returned unchanged; every other fuel maps the same way in both methods.
    /// </summary>
    public static string ChangeFuelToGasOrLPG_Secondary (string strFuel)
    {
      if (strFuel == strFuel_Biogas)
      {
        strFuel = strFuel_Gas;
      }
      else if (strFuel == strFuel_LPG18)
      {
        strFuel = strFuel_LPG;
      }
      else if (strFuel == strFuel_BiodieselFromBiomass)
      {
        strFuel = strFuel_Oil;
      }
      else if (strFuel == strFuel_BiodieselFromVegetableOil)
      {
        strFuel = strFuel_Oil;
      }
      else if (strFuel == strFuel_MineralOilOrBiodiesel)
      {
        strFuel = strFuel_Oil;
      }
      else if (strFuel == strFuel_B30K)
      {
        strFuel = strFuel_Oil;
      }
      else if (strFuel == strFuel_BioethanolFromBiomass)
      {
        strFuel = strFuel_Oil;
      }
      return strFuel;
    }

    /// <summary>
    /// Maps a community-scheme fuel name to its numeric code, and GetFuelTypeCommunity maps the
    /// codes back. Any name not matched yields 0. Both "Electricity" and
    /// strFuel_Electricity_Unspecified give 41, so a round trip through the two methods turns the
    /// unspecified name into "Electricity".
    /// </summary>
    public static int GetFuelCodeCommunity (string strFuel)
    {
      int intCode = 0;
      if (strFuel == strFuel_Gas)
      {
        intCode = intFuelCode_CommunityScheme_Boilers_Gas;
      }
      else if (strFuel == strFuel_LPG)
      {
        intCode = intFuelCode_CommunityScheme_Boilers_LPG;
      }
      else if (strFuel == strFuel_Oil)
      {
        intCode = intFuelCode_CommunityScheme_Boilers_Oil;
      }
      else if (strFuel == strFuel_MineralOilOrBiodiesel)
      {
        intCode = intFuelCode_CommunityScheme_Boilers_MineralOilOrBiodiesel;
      }
      else if (strFuel == strFuel_BiodieselFromBiomass)
      {
        intCode = intFuelCode_CommunityScheme_Boilers_BiodieselFromAnyBiomassSource;
      }
      else if (strFuel == strFuel_BiodieselFromVegetableOil)
      {
        intCode = intFuelCode_CommunityScheme_Boilers_BiodieselFromVegetableOilOnly;
      }
      else if (strFuel == "B30D")
      {
        intCode = intFuelCode_CommunityScheme_Boilers_B30D;
      }
      else if (strFuel == strFuel_Coal)
      {
        intCode = intFuelCode_CommunityScheme_Boilers_HouseCoal;
      }
      else if ((strFuel == "Electricity")
        || (strFuel == strFuel_Electricity_Unspecified)
        )
      {
        intCode = 41;
      }
      else if (strFuel == "Waste combustion")
      {
        intCode = 42;
      }
      else if (strFuel == "Biomass")
      {
        intCode = 43;
      }
      else if (strFuel == "Biogas (landfill or sewage gas)")
      {
        intCode = 44;
      }
      else if (strFuel == strFuel_Community_WasteHeatFromPowerStations)
      {
        intCode = 45;
      }
      else if (strFuel == strFuel_Community_Geothermal)
      {
        intCode = 46;
      }
      return intCode;
    }

    /// <summary>
    /// Inverse of GetFuelCodeCommunity. A code that matches no branch returns an empty string
    /// rather than null. For example, 44 gives "Biogas (landfill or sewage gas)", which
    /// GetFuelCodeCommunity turns back into 44.
    /// </summary>
    public static string GetFuelTypeCommunity (int intFuelCode)
    {
      string strFuel = "";
      if (intFuelCode == intFuelCode_CommunityScheme_Boilers_Gas)
      {
        strFuel = strFuel_Gas;
      }
      else if (intFuelCode == intFuelCode_CommunityScheme_Boilers_LPG)
      {
        strFuel = strFuel_LPG;
      }
      else if (intFuelCode == intFuelCode_CommunityScheme_Boilers_Oil)
      {
        strFuel = strFuel_Oil;
      }
      else if (intFuelCode == intFuelCode_CommunityScheme_Boilers_MineralOilOrBiodiesel)
      {
        strFuel = strFuel_MineralOilOrBiodiesel;
      }
      else if (intFuelCode == intFuelCode_CommunityScheme_Boilers_BiodieselFromAnyBiomassSource)
      {
        strFuel = strFuel_BiodieselFromBiomass;
      }
      else if (intFuelCode == intFuelCode_CommunityScheme_Boilers_BiodieselFromVegetableOilOnly)
      {
        strFuel = strFuel_BiodieselFromVegetableOil;
      }
      else if (intFuelCode == intFuelCode_CommunityScheme_Boilers_B30D)
      {
        strFuel = "B30D";
      }
      else if (intFuelCode == intFuelCode_CommunityScheme_Boilers_HouseCoal)
      {
        strFuel = strFuel_Coal;
      }
      else if (intFuelCode == 41)
      {
        strFuel = "Electricity";
      }
      else if (intFuelCode == 42)
      {
        strFuel = "Waste combustion";
      }
      else if (intFuelCode == 43)
      {
        strFuel = "Biomass";
      }
      else if (intFuelCode == 44)
      {
        strFuel = "Biogas (landfill or sewage gas)";
      }
      else if (intFuelCode == 45)
      {
        strFuel = strFuel_Community_WasteHeatFromPowerStations;
      }
      else if (intFuelCode == 46)
      {
        strFuel = strFuel_Community_Geothermal;
      }
      return strFuel;
    }

    /// <summary>
    /// Chooses the electricity tariff constant from the meter type and, for dual or unknown meters,
    /// from the main heating of system 1 and system 2. The optional arguments default to empty
    /// strings, so a call with only the meter type skips every heating test and ends on the final
    /// meter-type fallback.
    /// </summary>
    public static string RDGetElectricityTariff (string strMeterType, string strBoilerSelect = "", string strPrimaryHeatingType3 = "", string strPrimaryHeatingType4 = "", string strBoilerSelect_2 = "", string strPrimaryHeatingType3_2 = "", string strPrimaryHeatingType4_2 = "", string strHeatSource = "")
    {
      string strTariff = "";
      // Within this branch the checks run in a fixed order and the first match wins. For example,
      // storage heaters on system 1 together with a heat pump on system 2 give the off-peak 7
      // tariff, because the storage heater test comes first. Reordering these branches changes the
      // results.
      if ((strMeterType == "Dual")
        || (strMeterType == "Unknown")
        )
      {
        // Heating electricity

        if (IsMH_ElectricCPSU (strPrimaryHeatingType4)
          || IsMH_ElectricCPSU (strPrimaryHeatingType4_2)
        )
        {
          if (strMeterType == strTariff_18)
          {
            strTariff = strTariff_18;		// 18 hour credit tariff electricity
          }
          else
          {
            strTariff = strTariff_10;		// 10 hour off-peak electricity
          }
        }
        else if ((strPrimaryHeatingType3 == "Storage heaters, off-peak")
          || (strPrimaryHeatingType3_2 == "Storage heaters, off-peak")
          )
        {
          strTariff = strTariff_7;	// Off-peak electricity
        }
        else if (IsBoilerEfficiencySourceDatabase_StorageHeaters (strBoilerSelect)
          || IsBoilerEfficiencySourceDatabase_StorageHeaters (strBoilerSelect_2)
          )
        {
          strTariff = strTariff_7;	// Off-peak electricity
        }
        else if (((strPrimaryHeatingType3 == "Boiler")
          && ((strPrimaryHeatingType4 == "Dry core boiler, heated space")
          || (strPrimaryHeatingType4 == "Water storage boiler, heated space")
          ))
          || ((strPrimaryHeatingType3_2 == "Boiler")
          && ((strPrimaryHeatingType4_2 == "Dry core boiler, heated space")
          || (strPrimaryHeatingType4_2 == "Water storage boiler, heated space")
          ))
          )
        {
          strTariff = strTariff_7;	// Off-peak electricity
        }
        else if (((strPrimaryHeatingType3 == "Electric underfloor heating, off-peak")
          && ((strPrimaryHeatingType4 == "In concrete slab")
          || (strPrimaryHeatingType4 == "Integrated (storage + direct-acting)")
          ))
          || ((strPrimaryHeatingType3_2 == "Electric underfloor heating, off-peak")
          && ((strPrimaryHeatingType4_2 == "In concrete slab")
          || (strPrimaryHeatingType4_2 == "Integrated (storage + direct-acting)")
          ))
          )
        {
          strTariff = strTariff_7;	// Off-peak electricity
        }
        else if (IsMH_DirectActingElectricBoiler (strPrimaryHeatingType4)
          || IsMH_DirectActingElectricBoiler (strPrimaryHeatingType4_2)
          )
        {
          strTariff = strTariff_10;	// 10 hour off-peak electricity
        }
        else if (IsMH_HeatPump (strPrimaryHeatingType3)
          || IsMH_HeatPump (strPrimaryHeatingType3_2)
          )
        {
          if (strMeterType == "Dual")
          {
            strTariff = strTariff_10;		// 10 hour off-peak electricity
          }
          else if (IsMH_HeatPump_ElectricGroundSourceOrWaterSource (strPrimaryHeatingType4)
            || IsMH_HeatPump_ElectricGroundSourceOrWaterSource (strPrimaryHeatingType4_2)
            )
          {
            strTariff = strTariff_10;		// 10 hour off-peak electricity
          }
          else
          {
            strTariff = strTariff_Standard;	// Standard
          }
        }
        else if (IsBoilerEfficiencySourceDatabase_HeatPump (strBoilerSelect)
          || IsBoilerEfficiencySourceDatabase_HeatPump (strBoilerSelect_2)
          )
        {
          if (strMeterType == "Dual")
          {
            strTariff = strTariff_10;	// 10 hour off-peak electricity
          }
          else if ((strHeatSource == "Ground")
            || (strHeatSource == "Water")
            )
          {
            strTariff = strTariff_10;	// 10 hour off-peak electricity
          }
          else
          {
            strTariff = strTariff_Standard;	// Standard
          }
        }
        else if ((strPrimaryHeatingType3 == "Electric room heaters")
          || (strPrimaryHeatingType3_2 == "Electric room heaters")
          )
        {
          strTariff = strTariff_10;	// 10 hour off-peak electricity
        }
        else if (strMeterType == "Dual")
        {
          strTariff = strTariff_7;	// Off-peak electricity
        }
        else
        {
          strTariff = strTariff_Standard;	// Standard
        }
      }
      else if (strMeterType == strTariff_18)
      {
        strTariff = strTariff_18;		// 18 hour credit tariff electricity
      }
      else if (strMeterType == strTariff_24)
      {
        strTariff = strTariff_24;		// 24 hour electricity
      }
      else
      {
        strTariff = strTariff_Standard;		// Standard electricty tariff
      }
      return strTariff;
    }

    /// <summary>
    /// True for Scotland with any second region, or for England only when the second region is
    /// exactly "Borders"; Wales and other regions always give false.
    /// </summary>
    public static bool RDMeterType24Hour (string strRegion, string strRegion2)
    {
      return ((strRegion == strCountry_Scotland)			// Scotland
        || ((strRegion == strCountry_England)			// England
        && (strRegion2 == "Borders")		// Borders
        )
        );
    }

    /// <summary>
    /// True when the package provides hot water, either together with space heating (all year or
    /// heating season only) or as water heating only; IsPackageHWOnly accepts just the last case.
    /// </summary>
    public static bool IsPackageHWPresent (string strServiceProvision)
    {
      return ((strServiceProvision == "Space and water heating all year")
        || (strServiceProvision == "Space and water heating during heating season only")
        || (strServiceProvision == strWaterHeatingOnly)
        );
    }

    public static bool IsPackageHWOnly (string strServiceProvision)
    {
      return (strServiceProvision == strWaterHeatingOnly);
    }

    /// <summary>
    /// Gives the PCDF table that each database efficiency source reads from;
    /// FindList_BoilerManufacturer puts the name straight into its FROM clause.
    /// </summary>
    public static string GetBoilerTableName (string strBoilerSelect)
    {
      string strTableBoiler;
      if (strBoilerSelect == strBoilerSource_DatabaseGas)
      {
        strTableBoiler = "PCDF_MH_GasOil";
      }
      else if (strBoilerSelect == strBoilerSource_DatabaseSolidFuel)
      {
        strTableBoiler = "PCDF_MH_SolidFuel";
      }
      else if (strBoilerSelect == strBoilerSource_DatabaseCooker)
      {
        strTableBoiler = "PCDF_MH_Cooker";
      }
      else if (strBoilerSelect == strBoilerSource_DatabaseCogen)
      {
        strTableBoiler = "PCDF_MH_Cogen";
      }
      else if (strBoilerSelect == strBoilerSource_DatabaseHeatPump)
      {
        strTableBoiler = "PCDF_MH_HeatPump";
      }
      else if (strBoilerSelect == strBoilerSource_DatabaseWarmAir)
      {
        strTableBoiler = "PCDF_MH_WarmAir";
      }
      else if (strBoilerSelect == strBoilerSource_DatabaseStorageHeaters)
      {
        strTableBoiler = "PCDF_MH_StorageHeaters";
      }
      else if (strBoilerSelect == strBoilerSource_DatabaseCommunityHeatNetwork)
      {
        strTableBoiler = "PCDF_MH_CommunityHeat";
      }
      else
      {
        strTableBoiler = "PCDF_MH_GasOil";
      }
      return strTableBoiler;
    }

    /// <summary>
    /// Returns the lookup rows for one category, sorted by description.
    /// </summary>
    public IList<EntityLookupDescription> FindLookupDescription (string strCategory)
    {
      // Only null falls back to the photographs category; an empty string is used as given and so
      // matches only rows whose category is empty.
      if (strCategory == null)
      {
        strCategory = strCategory_Photographs;
      }
      return objEntityLookupDescription.Find (f => f.Category == strCategory)
        .OrderBy (o => o.Description)
        .ToList ();
    }

    /// <summary>
    /// Returns the name of a community heat network code, or strNotRecorded when there is none.
    /// </summary>
    public string Find_CommunityHeatNetworkName (int intCommunityHeatNetworkCode)
    {
      DralaVio.Access.Entities.EntityPCDF_MH_CommunityHeat objPCDF = null;
      string strName = strNotRecorded;
      // Codes of zero or below skip the lookup entirely, and a positive code with no matching
      // record also leaves strNotRecorded.
      if (intCommunityHeatNetworkCode > 0)
      {
        objPCDF = Find_PCDF_MH_CommunityHeat (intCommunityHeatNetworkCode);
        if (objPCDF != null)
        {
          strName = objPCDF.Name;
        }
      }
      return strName;
    }

    /// <summary>
    /// Returns the reason texts for a previous EPC that apply to the reporting country, in display
    /// order.
    /// </summary>
    public string[] FindList_PreviousEPC_Reason ()
    {
      string strReportingCountry;
      string strSQL_General = "";
      List<string> colDisplayList = new List<string> ();
      // England and Wales share one set of rows stored under "England and Wales"; any other
      // country filters on the module's strRegion value as it stands.
      if (IsCountryEngland () || IsCountryWales ())
      {
        strReportingCountry = "England and Wales";
      }
      else
      {
        strReportingCountry = strRegion;
      }
      strSQL_General += "SELECT DISTINCT ReasonText ";
      strSQL_General += "FROM ED_PreviousEPCReason ";
      strSQL_General += "WHERE (";
      strSQL_General += "Country = " + General.sqlText (strReportingCountry) + ") ";
      strSQL_General += "ORDER BY DisplayOrder";

      // The SQL is stored in strLastSQL before the query runs, so it holds this statement even if
      // the select fails.
      strLastSQL = strSQL_General;
      OpenData_EDPreviousEPCReason ();
      IList<EntityED_PreviousEPCReason> fileList = objAccessED_PreviousEPCReason.Select (strSQL_General);
      CloseData_EDPreviousEPCReason ();
      foreach (EntityED_PreviousEPCReason objED in fileList)
      {
        colDisplayList.Add (objED.ReasonText);
      }

      return colDisplayList.ToArray();
    }

    /// <summary>
    /// Lists the distinct boiler types for a heating type and fuel. FindList_PrimaryHeatingType4
    /// and Find_SAPHeatingSystem apply the same filters and each adds the next level (BoilerType,
    /// then BoilerOptions), so the three narrow one selection step by step.
    /// </summary>
    public string[] FindList_PrimaryHeatingType3 (string strPrimaryHeatingType1, string strPrimaryHeatingType2)
    {
      string strSQL_General = "";
      // The fuel as entered and its folded base fuel are both accepted in the filter. For example,
      // "Biogas" also matches rows stored under strFuel_Gas; for a base fuel both terms are equal.
      string strHeatingFuel = ChangeFuelToGasOrLPG (strPrimaryHeatingType2);
      List<string> colDisplayList = new List<string> ();

      strSQL_General += "SELECT DISTINCT BoilerType ";
      strSQL_General += "FROM SAP_HeatingSystems ";
      strSQL_General += "WHERE (";
      strSQL_General += "PrimaryHeatingType = " + General.sqlText (strPrimaryHeatingType1) + " AND ";
      // Rows flagged ExcludeRDSAP are left out here and in the two related queries, so the three
      // lists stay consistent with one another.
      strSQL_General += "(PrimaryHeatingFuel = " + General.sqlText (strPrimaryHeatingType2)
        + " OR PrimaryHeatingFuel = " + General.sqlText (strHeatingFuel) + ") AND ";
      strSQL_General += "ExcludeRDSAP = 0";
      strSQL_General += ") ";
      strSQL_General += "ORDER BY BoilerType";

      strLastSQL = strSQL_General;
      OpenData_SAPHeatingSystems ();
      IList<EntitySAP_HeatingSystems> fileList = objAccessSAP_HeatingSystems.Select (strSQL_General);
      CloseData_SAPHeatingSystems ();
      foreach (EntitySAP_HeatingSystems objSAPPrimary in fileList)
      {
        colDisplayList.Add (objSAPPrimary.BoilerType);
      }

      return colDisplayList.ToArray();
    }

    /// <summary>
    /// Lists the distinct boiler options for the chosen heating type, fuel and boiler type, sorted
    /// alphabetically; it returns an empty array when nothing matches.
    /// </summary>
    public string[] FindList_PrimaryHeatingType4 (string strPrimaryHeatingType1, string strPrimaryHeatingType2, string strPrimaryHeatingType3)
    {
      string strSQL_General = "";
      string strHeatingFuel = ChangeFuelToGasOrLPG (strPrimaryHeatingType2);
      List<string> colDisplayList = new List<string> ();

      strSQL_General += "SELECT DISTINCT BoilerOptions ";
      strSQL_General += "FROM SAP_HeatingSystems ";
      strSQL_General += "WHERE (";
      strSQL_General += "PrimaryHeatingType = " + General.sqlText (strPrimaryHeatingType1) + " AND ";
      strSQL_General += "(PrimaryHeatingFuel = " + General.sqlText (strPrimaryHeatingType2)
        + " OR PrimaryHeatingFuel = " + General.sqlText (strHeatingFuel) + ") AND ";
      strSQL_General += "BoilerType = " + General.sqlText (strPrimaryHeatingType3) + " AND ";
      strSQL_General += "ExcludeRDSAP = 0";
      strSQL_General += ") ";
      strSQL_General += "ORDER BY BoilerOptions";

      strLastSQL = strSQL_General;
      OpenData_SAPHeatingSystems ();
      IList<EntitySAP_HeatingSystems> fileList = objAccessSAP_HeatingSystems.Select (strSQL_General);
      CloseData_SAPHeatingSystems ();
      foreach (EntitySAP_HeatingSystems objSAPPrimary in fileList)
      {
        colDisplayList.Add (objSAPPrimary.BoilerOptions);
      }

      return colDisplayList.ToArray();
    }

    /// <summary>
    /// Loads the full heating-system row for all four selections, or null when no row matches. If
    /// several rows match, the first one returned by the select is used.
    /// </summary>
    public DralaVio.Access.Entities.EntitySAP_HeatingSystems Find_SAPHeatingSystem (string strPrimaryHeatingType1, string strPrimaryHeatingType2, string strPrimaryHeatingType3, string strPrimaryHeatingType4)
    {
      string strSQL_General = "";
      string strHeatingFuel = ChangeFuelToGasOrLPG (strPrimaryHeatingType2);
      IList<EntitySAP_HeatingSystems> fileList;
      DralaVio.Access.Entities.EntitySAP_HeatingSystems objSAPPrimary = null;

      strSQL_General += "SELECT * ";
      strSQL_General += "FROM SAP_HeatingSystems ";
      strSQL_General += "WHERE (";
      strSQL_General += "PrimaryHeatingType = " + General.sqlText (strPrimaryHeatingType1) + " AND ";
      strSQL_General += "(PrimaryHeatingFuel = " + General.sqlText (strPrimaryHeatingType2)
        + " OR PrimaryHeatingFuel = " + General.sqlText (strHeatingFuel) + ") AND ";
      strSQL_General += "BoilerType = " + General.sqlText (strPrimaryHeatingType3) + " AND ";
      strSQL_General += "BoilerOptions = " + General.sqlText (strPrimaryHeatingType4) + " AND ";
      strSQL_General += "ExcludeRDSAP = 0";
      strSQL_General += ")";

      strLastSQL = strSQL_General;
      OpenData_SAPHeatingSystems ();
      fileList = objAccessSAP_HeatingSystems.Select (strSQL_General);
      CloseData_SAPHeatingSystems ();
      if (fileList.Count > 0)
      {
        objSAPPrimary = fileList.First ();
      }
      return objSAPPrimary;
    }

    public DralaVio.Access.Entities.EntityED_Version Find_EDVersion ()
    {
      // only one current format so all records are equal current format so return first

      IList<EntityED_Version> fileList;
      DralaVio.Access.Entities.EntityED_Version fileFound = null;
      OpenData_EDVersion ();
      fileList = objAccessED_Version.GetAll ();
      CloseData_EDVersion ();
      // An empty version table gives null, so callers must check the result before using it.
      if (fileList.Count > 0)
      {
        fileFound = fileList.First ();
      }
      return fileFound;
    }

    public DralaVio.Access.Entities.EntityPCDF_Version Find_PCDFVersion ()
    {
      // only one current format so all records are equal current format so return first

      IList<EntityPCDF_Version> fileList;
      DralaVio.Access.Entities.EntityPCDF_Version fileFound = null;
      OpenData_PCDFVersion ();
      fileList = objAccessPCDF_Version.GetAll ();
      CloseData_PCDFVersion ();
      if (fileList.Count > 0)
      {
        fileFound = fileList.First ();
      }
      return fileFound;
    }

    /// <summary>
    /// Returns the fuel price record whose FuelType equals the argument exactly, taking the first
    /// if several match, or null when none do.
    /// </summary>
    public DralaVio.Access.Entities.EntityPCDF_FuelPrices Find_PCDFFuelPrices (string strFuelType)
    {
      IList<EntityPCDF_FuelPrices> colBoiler;
      DralaVio.Access.Entities.EntityPCDF_FuelPrices objFile = null;
      OpenData_PCDFFuelPrices ();
      colBoiler = objAccessPCDF_FuelPrices.Find (f => f.FuelType == strFuelType);
      CloseData_PCDFFuelPrices ();
      if (colBoiler.Count > 0)
      {
        objFile = colBoiler.First ();
      }
      return objFile;
    }

    /// <summary>
    /// Lists the brands in the product table chosen by strBoilerSelect, restricted to actual
    /// products whose fuel matches the given fuel, its folded base fuel or "Unknown".
    /// </summary>
    public string[] FindList_BoilerManufacturer (bool bSystem1, string strPrimaryHeatingType2, string strBoilerSelect)
    {
      string strSQL_General = "";
      // GetBoilerTableName falls back to the gas and oil table for unknown sources. The SQL is
      // still built in that case, but no branch below runs it.
      string strTableBoiler = GetBoilerTableName (strBoilerSelect);
      string strHeatingFuel = ChangeFuelToGasOrLPG (strPrimaryHeatingType2);
      List<string> colDisplayList = new List<string> ();

      strSQL_General += "SELECT DISTINCT Brand ";
      strSQL_General += "FROM " + strTableBoiler + " ";
      strSQL_General += "WHERE (";
      // For a database heat pump, passing false for bSystem1 restricts the brands to products
      // whose service provision is water heating only.
      if ((strBoilerSelect == strBoilerSource_DatabaseHeatPump)	// Database Heat Pump
        && (bSystem1 == false)	// Water Heating Only
        )
      {
        strSQL_General += "ServiceProvision = " + General.sqlText (strWaterHeatingOnly) + " AND ";
      }
      strSQL_General += "Status = " + General.sqlText ("Actual") + " AND ";
      strSQL_General += "(Fuel = " + General.sqlText (strPrimaryHeatingType2)
        + " OR Fuel = " + General.sqlText (strHeatingFuel)
        + " OR Fuel = " + General.sqlText ("Unknown")
        + ")";
      strSQL_General += ") ";
      strSQL_General += "ORDER BY Brand";

      strLastSQL = strSQL_General;
      // Each database source needs its own accessor and entity type, so the same SQL goes through
      // a separate branch for each one. The community heat network, list and manufacturer sources
      // have no branch here, so for them the array stays empty.
      if (strBoilerSelect == strBoilerSource_DatabaseGas)
      {
        OpenData_PCDFGasOil ();
        IList<EntityPCDF_MH_GasOil> fileList = objAccessPCDF_MH_GasOil.Select (strSQL_General);
        CloseData_PCDFGasOil ();
        foreach (EntityPCDF_MH_GasOil objBoiler in fileList)
        {
          colDisplayList.Add (objBoiler.Brand);
        }
      }
      else if (strBoilerSelect == strBoilerSource_DatabaseSolidFuel)
      {
        OpenData_PCDFSolidFuel ();
        IList<EntityPCDF_MH_SolidFuel> fileList = objAccessPCDF_MH_SolidFuel.Select (strSQL_General);
        CloseData_PCDFSolidFuel ();
        foreach (EntityPCDF_MH_SolidFuel objBoiler in fileList)
        {
          colDisplayList.Add (objBoiler.Brand);
        }
      }
      else if (strBoilerSelect == strBoilerSource_DatabaseCooker)
      {
        OpenData_PCDFCooker ();
        IList<EntityPCDF_MH_Cooker> fileList = objAccessPCDF_MH_Cooker.Select (strSQL_General);
        CloseData_PCDFCooker ();
        foreach (EntityPCDF_MH_Cooker objBoiler in fileList)
        {
          colDisplayList.Add (objBoiler.Brand);
        }
      }
      else if (strBoilerSelect == strBoilerSource_DatabaseCogen)
      {
        OpenData_PCDFCogen ();
        IList<EntityPCDF_MH_Cogen> fileList = objAccessPCDF_MH_Cogen.Select (strSQL_General);
        CloseData_PCDFCogen ();
        foreach (EntityPCDF_MH_Cogen objBoiler in fileList)
        {
          colDisplayList.Add (objBoiler.Brand);
        }
      }
      else if (strBoilerSelect == strBoilerSource_DatabaseHeatPump)
      {
        OpenData_PCDFHeatPump ();
        IList<EntityPCDF_MH_HeatPump> fileList = objAccessPCDF_MH_HeatPump.Select (strSQL_General);
        CloseData_PCDFHeatPump ();
        foreach (EntityPCDF_MH_HeatPump objBoiler in fileList)
        {
          colDisplayList.Add (objBoiler.Brand);
        }
      }
      else if (strBoilerSelect == strBoilerSource_DatabaseWarmAir)
      {
        OpenData_PCDFWarmAir ();
        IList<EntityPCDF_MH_WarmAir> fileList = objAccessPCDF_MH_WarmAir.Select (strSQL_General);
        CloseData_PCDFWarmAir ();
        foreach (EntityPCDF_MH_WarmAir objBoiler in fileList)
        {
          colDisplayList.Add (objBoiler.Brand);
        }
      }
      else if (strBoilerSelect == strBoilerSource_DatabaseStorageHeaters)
      {
        OpenData_PCDFStorageHeaters ();
        IList<EntityPCDF_MH_StorageHeaters> fileList = objAccessPCDF_MH_StorageHeaters.Select (strSQL_General);
        CloseData_PCDFStorageHeaters ();
        foreach (EntityPCDF_MH_StorageHeaters objBoiler in fileList)
        {
          colDisplayList.Add (objBoiler.Brand);
        }
      }

      // Brands keep the order produced by the query's ORDER BY Brand; DISTINCT applies within the
      // one table that was queried.
      return colDisplayList.ToArray();
    }
  }
}
