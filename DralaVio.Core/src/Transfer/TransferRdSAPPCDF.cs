/*
 * Bundles reference data tables as one object: twenty-four lists of EntityPCDF_ rows, matched by
 * name prefix to PCDFDate and PCDFVersion, and three lists of EntityED_ rows, matched to EDDate
 * and EDVersion. The constructor gives every list an empty instance, so a new object can be filled
 * with Add calls straight away. All properties have public setters, so a caller can replace any
 * list outright after construction, including with null.
 */
using System;
using System.Collections.Generic;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Transfer
{
    public class TransferRdSAPPCDF
    {
        /// <summary>
        /// Initialises all twenty-seven list properties; a list property that gets no line here
        /// starts null, and an Add on it throws NullReferenceException.
        /// </summary>
        public TransferRdSAPPCDF()
        {
            Amendments = new List<EntityPCDF_Amendments>();
            ECOMeasures = new List<EntityPCDF_ECOMeasures>();
            FGHRS = new List<EntityPCDF_FGHRS>();
            FuelPrices = new List<EntityPCDF_FuelPrices>();
            IndicativeCosts = new List<EntityPCDF_IndicativeCosts>();
            InterestRates = new List<EntityPCDF_InterestRate>();
            Manufacturer1 = new List<EntityPCDF_Manufacturer1>();
            Manufacturer2 = new List<EntityPCDF_Manufacturer2>();
            Cogen = new List<EntityPCDF_MH_Cogen>();
            CommunityHeat = new List<EntityPCDF_MH_CommunityHeat>();
            Cooker = new List<EntityPCDF_MH_Cooker>();
            GasOil = new List<EntityPCDF_MH_GasOil>();
            HeatingControls = new List<EntityPCDF_MH_HeatingControls>();
            HeatingControlRequirements = new List<EntityPCDF_MH_HeatingControlsRequirements>();
            HeatPump = new List<EntityPCDF_MH_HeatPump>();
            SolidFuel = new List<EntityPCDF_MH_SolidFuel>();
            StorageHeaters = new List<EntityPCDF_MH_StorageHeaters>();
            WarmAir = new List<EntityPCDF_MH_WarmAir>();
            MVCentralised = new List<EntityPCDF_MV_Centralised>();
            MVDecentralised = new List<EntityPCDF_MV_Decentralised>();
            MVFactors = new List<EntityPCDF_MV_Factors>();
            MVHRDucts = new List<EntityPCDF_MVHR_Ducts>();
            Postcodes = new List<EntityPCDF_Postcodes>();
            WWHRS = new List<EntityPCDF_WWHRS>();
            RPD = new List<EntityED_RPD>();
            ImprovementMeasures = new List<EntityED_ImprovementMeasures>();
            PreviousEPCReasons = new List<EntityED_PreviousEPCReason>();
        }

        /// <summary>
        /// DateTime is not nullable, so an unset date reads as DateTime.MinValue rather than null,
        /// and a reader cannot tell a missing date from that value.
        /// </summary>
        public DateTime PCDFDate { get; set; }
        /// <summary>
        /// PCDFVersion and EDVersion are strings with no format rule and stay null until set.
        /// </summary>
        public string PCDFVersion { get; set; }

        public DateTime EDDate { get; set; }
        public string EDVersion { get; set; }

        /// <summary>
        /// Lists start empty, not null, so an empty list after loading means no rows were supplied,
        /// while null appears only if a caller assigns it.
        /// </summary>
        public List<EntityPCDF_Amendments> Amendments { get; set; }
        public List<EntityPCDF_ECOMeasures> ECOMeasures { get; set; }
        public List<EntityPCDF_FGHRS> FGHRS { get; set; }
        public List<EntityPCDF_FuelPrices> FuelPrices { get; set; }
        public List<EntityPCDF_IndicativeCosts> IndicativeCosts { get; set; }
        public List<EntityPCDF_InterestRate> InterestRates { get; set; }
        public List<EntityPCDF_Manufacturer1> Manufacturer1 { get; set; }
        public List<EntityPCDF_Manufacturer2> Manufacturer2 { get; set; }
        public List<EntityPCDF_MH_Cogen> Cogen { get; set; }
        public List<EntityPCDF_MH_CommunityHeat> CommunityHeat { get; set; }
        public List<EntityPCDF_MH_Cooker> Cooker { get; set; }
        public List<EntityPCDF_MH_GasOil> GasOil { get; set; }
        public List<EntityPCDF_MH_HeatingControls> HeatingControls { get; set; }
        public List<EntityPCDF_MH_HeatingControlsRequirements> HeatingControlRequirements { get; set; }
        public List<EntityPCDF_MH_HeatPump> HeatPump { get; set; }
        public List<EntityPCDF_MH_SolidFuel> SolidFuel { get; set; }
        public List<EntityPCDF_MH_StorageHeaters> StorageHeaters { get; set; }
        public List<EntityPCDF_MH_WarmAir> WarmAir { get; set; }
        public List<EntityPCDF_MV_Centralised> MVCentralised { get; set; }
        public List<EntityPCDF_MV_Decentralised> MVDecentralised { get; set; }
        public List<EntityPCDF_MV_Factors> MVFactors { get; set; }
        public List<EntityPCDF_MVHR_Ducts> MVHRDucts { get; set; }
        public List<EntityPCDF_Postcodes> Postcodes { get; set; }
        public List<EntityPCDF_WWHRS> WWHRS { get; set; }
        public List<EntityED_RPD> RPD { get; set; }
        public List<EntityED_ImprovementMeasures> ImprovementMeasures { get; set; }
        public List<EntityED_PreviousEPCReason> PreviousEPCReasons { get; set; }

    }
}
