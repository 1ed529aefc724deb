/*
 * Reacts to choices on the main heating page and writes the results into objEntity3. Either the
 * first or the second heating system's fields are written, chosen by bSystem1.
 * Callback_PrimaryHeatingType4 looks up the heating system picked by four cascading selections,
 * copies its attributes, and sets which dependent inputs are enabled. The control-type, TTZC and
 * WC callbacks then read the group, category and control-capability values it stored, so they
 * depend on it having run first. The manufacturer, model and version callbacks run as chains: each
 * one clears the selections below it and then calls the next step.
 */
using System;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using DralaVio.Access;
using DralaVio.Access.Entities;

using DralaVio.Controls;
using DralaVio.Core;
using DralaVio.Core.Modules;

using static DralaVio.Common.UserInterface;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_MainHeating : ContentPage
    {
    	
		/// <summary>
		/// Runs once the fourth heating-type selection changes. The entity and the dependent inputs
		/// are only rewritten when types 1 to 4 are all recorded, type 1 is not "None", and the
		/// efficiency source is either list or manufacturer. Otherwise the earlier values stay as
		/// they are, and only SetData and the error check at the end run.
		/// </summary>
		public void Callback_PrimaryHeatingType4()
		{
			string m_strPrimaryHeatingType1 = btnPrimaryHeatingType1.Text;
			string m_strPrimaryHeatingType2 = btnPrimaryHeatingType2.Text;
			string m_strBoilerEfficiencySource = btnBoilerSelect.Text;

			string m_strPrimaryHeatingType3 = btnPrimaryHeatingType3.Text;
			string m_strPrimaryHeatingType4 = btnPrimaryHeatingType4.Text;

			// The water heating type is read on entry, so the combi rules near the end compare
			// against the value as it was before this call changed anything.
			string m_strWaterHeatingType = objEntity3.WaterHeatingType;

			EntityPCDF_Version objEntityPCDFVersion;
			EntitySAP_HeatingSystems objEntityHeatingSystem;

			// These defaults are used when the lookup finds nothing: group 0, category 0 and no
			// flue or wet-system flags. With them, the flue, emitter, pump age, MCS and design
			// flow inputs all end up disabled or "Not Applicable".
			int m_intHeatingCategory = 0;
			int m_intHeatingGroup = 0;

			string m_strFlueType = "Not Applicable";

			bool m_bCondensing = false;
			bool m_bAutoFanAssisted = false;
			bool m_bFanAssisted = false;
			bool m_bAutoCombi = false;
			bool m_bCombi = false;
			bool m_bStorageCombi = false;

			// FGHRS stays disabled unless the condensing gas/oil test further down turns it on.
			RdSAP_994.EnableFGHRS intEnableFGHRS = RdSAP_994.EnableFGHRS.Disable;

			bool m_bFlue = false;
			bool m_bWetSystem = false;

			// Only type 1 is checked against "None"; for type 2 only "(NOT RECORDED)" and "Not
			// Applicable" are excluded.
			if ((m_strPrimaryHeatingType1 != "(NOT RECORDED)") && (m_strPrimaryHeatingType1 != "Not Applicable") && (m_strPrimaryHeatingType1 != "None") && (m_strPrimaryHeatingType2 != "(NOT RECORDED)") && (m_strPrimaryHeatingType2 != "Not Applicable"))
			{
				// Both efficiency sources pass this gate. Only the list source later overwrites
				// BoilerEfficiency, so with the manufacturer source the efficiency already on the
				// entity is kept.
				if ((RdSAP_994.IsBoilerEfficiencySourceList(m_strBoilerEfficiencySource) || RdSAP_994.IsBoilerEfficiencySourceManufacturer(m_strBoilerEfficiencySource)) == true)
				{
					if ((m_strPrimaryHeatingType3 != "(NOT RECORDED)") && (m_strPrimaryHeatingType3 != "Not Applicable") && (m_strPrimaryHeatingType4 != "(NOT RECORDED)") && (m_strPrimaryHeatingType4 != "Not Applicable"))
					{
						// The show flags and design-flow options are reset here and raised again
						// only by the branches below. They therefore reflect this selection alone,
						// not an earlier one.
						Module_RdSAP_994.bShowFlue = false;
						Module_RdSAP_994.bShowPrimaryHeatingEmitterType = false;
						Module_RdSAP_994.bShowPumpAge = false;

						Module_RdSAP_994.intDesignFlowTemperatureOptions = RdSAP_994.DesignFlowTemperatureOptions.NotApplicable;

						// The database version and date are stamped on the entity. When no version
						// record is found, "UNKNOWN" and the current time are stored instead.
						objEntityPCDFVersion = Module_RdSAP_994.Find_PCDFVersion();

						if (objEntityPCDFVersion != null)
						{
							objEntity3.BoilerDatabaseVersion = objEntityPCDFVersion.PCDFVersion;
							objEntity3.BoilerDatabaseDate = objEntityPCDFVersion.PCDFDate;
						}
						else
						{
							objEntity3.BoilerDatabaseVersion = "UNKNOWN";
							objEntity3.BoilerDatabaseDate = DateTime.Now;
						}

						objEntityHeatingSystem = Module_RdSAP_994.Find_SAPHeatingSystem(m_strPrimaryHeatingType1, m_strPrimaryHeatingType2, m_strPrimaryHeatingType3, m_strPrimaryHeatingType4);

						// The boiler-database fields of the active system are cleared, so nothing
						// from a boiler chosen for a previous heating type is left beside the new
						// one.
						if (bSystem1 == true)
						{
							objEntity3.BoilerCode = 0;
							objEntity3._StoreType = "Not Applicable";
							objEntity3._StoreVolume = 0;
							objEntity3._StoreInsulationType = "Not Applicable";
							objEntity3._StoreInsulationThickness = 0;
							objEntity3._LastYearOfManufacture = "Not Applicable";
							objEntity3._MainType = "Not Applicable";
							objEntity3._FlueType = "Not Applicable";
							
							objEntity3._BoilerECase = 0.0d;
							objEntity3._BoilerEWater = 0.0d;
						}
						else
						{
							objEntity3.BoilerCode_2 = 0;
							objEntity3._StoreType_2 = "Not Applicable";
							objEntity3._StoreVolume_2 = 0;
							objEntity3._StoreInsulationType_2 = "Not Applicable";
							objEntity3._StoreInsulationThickness_2 = 0;
							objEntity3._LastYearOfManufacture_2 = "Not Applicable";
							objEntity3._MainType_2 = "Not Applicable";
							objEntity3._FlueType_2 = "Not Applicable";

							objEntity3._BoilerECase_2 = 0.0d;
							objEntity3._BoilerEWater_2 = 0.0d;
						}

						// The attributes are copied into locals, which drive the page logic below
						// for either system, and into the active system's entity fields.
						if (objEntityHeatingSystem != null)
						{
							m_intHeatingCategory = objEntityHeatingSystem.HeatingCategory;
							m_intHeatingGroup = objEntityHeatingSystem.Group;

							m_strFlueType = objEntityHeatingSystem.FlueType;

							m_bCondensing = objEntityHeatingSystem.Condensing;
							m_bAutoFanAssisted = objEntityHeatingSystem.AutoFanAssisted;
							m_bFanAssisted = objEntityHeatingSystem.FanAssisted;
							m_bAutoCombi = objEntityHeatingSystem.AutoCombi;
							m_bCombi = objEntityHeatingSystem.Combi;
							m_bStorageCombi = objEntityHeatingSystem.StorageCombi;

							if (bSystem1 == true)
							{
								// Winter efficiency comes from the record only for the list
								// source; the manufacturer source keeps the stored efficiency.
								if (RdSAP_994.IsBoilerEfficiencySourceList(m_strBoilerEfficiencySource) == true)
									objEntity3.BoilerEfficiency = (double)objEntityHeatingSystem.EfficiencyWinter;

								objEntity3.PrimaryHeatingCategory = objEntityHeatingSystem.HeatingCategory;
								objEntity3.PrimaryHeatingGroup = objEntityHeatingSystem.Group;
								objEntity3.AutoFanAssisted = objEntityHeatingSystem.AutoFanAssisted;

								// The WarmAir flag is stored as a count: 1 when true, 0 when
								// false.
								if (objEntityHeatingSystem.WarmAir == true)
									objEntity3.NoOfWarmAir = 1;
								else
									objEntity3.NoOfWarmAir = 0;

								objEntity3.CondensingBoiler = objEntityHeatingSystem.Condensing;
								objEntity3._FanAssisted = objEntityHeatingSystem.FanAssisted;
								objEntity3._AutoCombi = objEntityHeatingSystem.AutoCombi;
								objEntity3._Combi = objEntityHeatingSystem.Combi;
								objEntity3._StorageCombi = objEntityHeatingSystem.StorageCombi;
								objEntity3.HeatingCodePrimary = objEntityHeatingSystem.HeatingCode;

								// The control capability is set to 1 for condensing systems and 0
								// otherwise. Callback_TTZCVersion and Callback_WCVersion pass it
								// to the heating-control lookup.
								if (objEntityHeatingSystem.Condensing == true)
									Module_RdSAP_994._intControlCapabilities = 1;
								else
									Module_RdSAP_994._intControlCapabilities = 0;

								objEntity3._FlueType = objEntityHeatingSystem.FlueType;

								// Flue and WetSystem are set only here. When the lookup fails they
								// stay false, which disables the flue and pump-age inputs.
								m_bFlue = objEntityHeatingSystem.Flue;
								m_bWetSystem = objEntityHeatingSystem.WetSystem;
							}
							else
							{
								if (RdSAP_994.IsBoilerEfficiencySourceList(m_strBoilerEfficiencySource) == true)
									objEntity3.BoilerEfficiency_2 = (double)objEntityHeatingSystem.EfficiencyWinter;

								objEntity3.PrimaryHeatingCategory_2 = objEntityHeatingSystem.HeatingCategory;
								objEntity3.PrimaryHeatingGroup_2 = objEntityHeatingSystem.Group;
								objEntity3.AutoFanAssisted_2 = objEntityHeatingSystem.AutoFanAssisted;

								if (objEntityHeatingSystem.WarmAir == true)
									objEntity3.NoOfWarmAir_2 = 1;
								else
									objEntity3.NoOfWarmAir_2 = 0;

								objEntity3.CondensingBoiler_2 = objEntityHeatingSystem.Condensing;
								objEntity3._FanAssisted_2 = objEntityHeatingSystem.FanAssisted;
								objEntity3._AutoCombi_2 = objEntityHeatingSystem.AutoCombi;
								objEntity3._Combi_2 = objEntityHeatingSystem.Combi;
								objEntity3._StorageCombi_2 = objEntityHeatingSystem.StorageCombi;
								objEntity3.HeatingCodePrimary_2 = objEntityHeatingSystem.HeatingCode;

								if (objEntityHeatingSystem.Condensing == true)
									Module_RdSAP_994._intControlCapabilities_2 = 1;
								else
									Module_RdSAP_994._intControlCapabilities_2 = 0;

								objEntity3._FlueType_2 = objEntityHeatingSystem.FlueType;

								m_bFlue = objEntityHeatingSystem.Flue;
								m_bWetSystem = objEntityHeatingSystem.WetSystem;
							}
						}
						else
						{
							// When no heating system is found, every attribute of the active
							// system is zeroed, so values from the previous type cannot stay on
							// the entity.
							if (bSystem1 == true)
							{
								objEntity3.BoilerEfficiency = 0.0d;
								objEntity3.PrimaryHeatingCategory = 0;
								objEntity3.PrimaryHeatingGroup = 0;
								objEntity3.AutoFanAssisted = false;
								objEntity3.NoOfWarmAir = 0;
								objEntity3.CondensingBoiler = false;
								objEntity3._FanAssisted = false;
								objEntity3._AutoCombi = false;
								objEntity3._Combi = false;
								objEntity3._StorageCombi = false;
								objEntity3.HeatingCodePrimary = 0;
								Module_RdSAP_994._intControlCapabilities = 0;
								objEntity3._FlueType = "Not Applicable";
							}
							else
							{
								objEntity3.BoilerEfficiency_2 = 0.0d;
								objEntity3.PrimaryHeatingCategory_2 = 0;
								objEntity3.PrimaryHeatingGroup_2 = 0;
								objEntity3.AutoFanAssisted_2 = false;
								objEntity3.NoOfWarmAir_2 = 0;
								objEntity3.CondensingBoiler_2 = false;
								objEntity3._FanAssisted_2 = false;
								objEntity3._AutoCombi_2 = false;
								objEntity3._Combi_2 = false;
								objEntity3._StorageCombi_2 = false;
								objEntity3.HeatingCodePrimary_2 = 0;
								Module_RdSAP_994._intControlCapabilities_2 = 0;
								objEntity3._FlueType_2 = "Not Applicable";
							}
						}

						// FGHRS is enabled only when type 2 passes IsMH_Fuel_GasOil and the system
						// is condensing. A failed lookup leaves m_bCondensing false, so FGHRS is
						// disabled. WWHRS is always passed as disabled from here.
						if (RdSAP_994.IsMH_Fuel_GasOil(m_strPrimaryHeatingType2) && (m_bCondensing == true))
							intEnableFGHRS = RdSAP_994.EnableFGHRS.Enable;
						else
							intEnableFGHRS = RdSAP_994.EnableFGHRS.Disable;

						EnergyMasterPage.PartButtons_Show(intEnableFGHRS, RdSAP_994.EnableWWHRS.Disable);

						// The database efficiency box is set to 0. The SAP box shows the active
						// system's stored efficiency, which with the manufacturer source is the
						// value kept from before.
						entBoilerEfficiencyDB.Text = 0.ToString();

						if (bSystem1 == true)
							entBoilerEfficiencySAP.Text = objEntity3.BoilerEfficiency.ToString();
						else
							entBoilerEfficiencySAP.Text = objEntity3.BoilerEfficiency_2.ToString();

						// "Open" and "Balanced" flues get fixed, locked text, with "Balanced"
						// shown as "Room Sealed". Any other flue type unlocks the input. A "Not
						// Applicable" text is turned into "(NOT RECORDED)" so it needs an answer,
						// while a value the user already chose is kept.
						if (m_bFlue == true)
						{
							if (m_strFlueType == "Open")
							{
								lblFlueType.IsEnabled = false;
								btnFlueType.IsEnabled = false;
								btnFlueType.Text = "Open";
								btnFlueTypeDefault.IsEnabled = false;
							}
							else if (m_strFlueType == "Balanced")
							{
								lblFlueType.IsEnabled = false;
								btnFlueType.IsEnabled = false;
								btnFlueType.Text = "Room Sealed";
								btnFlueTypeDefault.IsEnabled = false;
							}
							else
							{
								Module_RdSAP_994.bShowFlue = true;
								lblFlueType.IsEnabled = true;
								btnFlueType.IsEnabled = true;

								if (btnFlueType.Text == "Not Applicable")
									btnFlueType.Text = "(NOT RECORDED)";

								btnFlueTypeDefault.IsEnabled = true;
							}
						}
						else
						{
							lblFlueType.IsEnabled = false;
							btnFlueType.IsEnabled = false;
							btnFlueType.Text = "Not Applicable";
							btnFlueTypeDefault.IsEnabled = false;
						}

						// The type 3 check comes first, so "Gas boilers post 1998" unlocks the
						// switch even when the record says the fan is automatic. An automatic fan
						// forces the switch on and locks it. A plain fan-assisted record unlocks
						// it without changing its state. Anything else locks it off.
						if (m_strPrimaryHeatingType3 == "Gas boilers post 1998")
						{
							lblFanAssistedPresent.IsEnabled = true;
							swFanAssistedPresent.IsEnabled = true;
						}
						else if (m_bAutoFanAssisted == true)
						{
							lblFanAssistedPresent.IsEnabled = false;
							swFanAssistedPresent.IsEnabled = false;
							swFanAssistedPresent.IsToggled = true;
						}
						else if (m_bFanAssisted == true)
						{
							lblFanAssistedPresent.IsEnabled = true;
							swFanAssistedPresent.IsEnabled = true;
						}
						else
						{
							lblFanAssistedPresent.IsEnabled = false;
							swFanAssistedPresent.IsEnabled = false;
							swFanAssistedPresent.IsToggled = false;
						}

						// The emitter type is asked only for heating groups 1 and 2. Other groups
						// lock it at "Not Applicable".
						if ((m_intHeatingGroup == 1) || (m_intHeatingGroup == 2))
						{
							Module_RdSAP_994.bShowPrimaryHeatingEmitterType = true;
							lblPrimaryHeatingEmitterType.IsEnabled = true;
							btnPrimaryHeatingEmitterType.IsEnabled = true;
							if (btnPrimaryHeatingEmitterType.Text == "Not Applicable") btnPrimaryHeatingEmitterType.Text = "(NOT RECORDED)";
							btnPrimaryHeatingEmitterTypeDefault.IsEnabled = true;
						}
						else
						{
							lblPrimaryHeatingEmitterType.IsEnabled = false;
							btnPrimaryHeatingEmitterType.IsEnabled = false;
							btnPrimaryHeatingEmitterType.Text = "Not Applicable";
							btnPrimaryHeatingEmitterTypeDefault.IsEnabled = false;
						}

						// Pump age applies only to wet systems; the same "Not Applicable" to "(NOT
						// RECORDED)" swap keeps any earlier choice.
						if (m_bWetSystem == true)
						{
							Module_RdSAP_994.bShowPumpAge = true;
							lblPumpAge.IsEnabled = true;
							btnPumpAge.IsEnabled = true;
							if (btnPumpAge.Text == "Not Applicable") btnPumpAge.Text = "(NOT RECORDED)";
							btnPumpAgeDefault.IsEnabled = true;
						}
						else
						{
							lblPumpAge.IsEnabled = false;
							btnPumpAge.IsEnabled = false;
							btnPumpAge.Text = "Not Applicable";
							btnPumpAgeDefault.IsEnabled = false;
						}

						// The MCS certificate switch is available only for categories 4 and 5.
						// Otherwise it is locked and turned off.
						if ((m_intHeatingCategory == 4) || (m_intHeatingCategory == 5))
						{
							lblMCSCertificatePresent.IsEnabled = true;
							swMCSCertificatePresent.IsEnabled = true;
						}
						else
						{
							lblMCSCertificatePresent.IsEnabled = false;
							swMCSCertificatePresent.IsEnabled = false;
							swMCSCertificatePresent.IsToggled = false;
						}

						// Three outcomes follow. A condensing system that is not a range cooker
						// gets Unknown_Over45_Maximum35. A condensing range cooker, or a
						// non-condensing system, gets Unknown_Over45 only in group 2. All other
						// cases are locked, so for example a non-condensing group 1 system shows
						// "Not Applicable".
						if (m_bCondensing == true)
						{
							if (RdSAP_994.IsMH_RangeCooker(m_strPrimaryHeatingType3) == false)
							{
								Module_RdSAP_994.intDesignFlowTemperatureOptions = RdSAP_994.DesignFlowTemperatureOptions.Unknown_Over45_Maximum35;
								lblDesignFlowTemperature.IsEnabled = true;
								btnDesignFlowTemperature.IsEnabled = true;
								if (btnDesignFlowTemperature.Text == "Not Applicable") btnDesignFlowTemperature.Text = "(NOT RECORDED)";
								btnDesignFlowTemperatureDefault.IsEnabled = true;
							}
							else
							{
								if (m_intHeatingGroup == 2)
								{
									Module_RdSAP_994.intDesignFlowTemperatureOptions = RdSAP_994.DesignFlowTemperatureOptions.Unknown_Over45;
									lblDesignFlowTemperature.IsEnabled = true;
									btnDesignFlowTemperature.IsEnabled = true;
									if (btnDesignFlowTemperature.Text == "Not Applicable") btnDesignFlowTemperature.Text = "(NOT RECORDED)";
									btnDesignFlowTemperatureDefault.IsEnabled = true;
								}
								else
								{
									lblDesignFlowTemperature.IsEnabled = false;
									btnDesignFlowTemperature.IsEnabled = false;
									btnDesignFlowTemperature.Text = "Not Applicable";
									btnDesignFlowTemperatureDefault.IsEnabled = false;
								}
							}
						}
						else
						{
							if (m_intHeatingGroup == 2)
							{
								Module_RdSAP_994.intDesignFlowTemperatureOptions = RdSAP_994.DesignFlowTemperatureOptions.Unknown_Over45;
								lblDesignFlowTemperature.IsEnabled = true;
								btnDesignFlowTemperature.IsEnabled = true;
								if (btnDesignFlowTemperature.Text == "Not Applicable") btnDesignFlowTemperature.Text = "(NOT RECORDED)";
								btnDesignFlowTemperatureDefault.IsEnabled = true;
							}
							else
							{
								lblDesignFlowTemperature.IsEnabled = false;
								btnDesignFlowTemperature.IsEnabled = false;
								btnDesignFlowTemperature.Text = "Not Applicable";
								btnDesignFlowTemperatureDefault.IsEnabled = false;
							}
						}

						// This must run after the six blocks above, because it reads the enabled
						// state they just set. The grid is hidden only when every one of the six
						// labels is disabled.
						objGridContent1_OtherDetails.IsVisible = (lblFlueType.IsEnabled || lblFanAssistedPresent.IsEnabled || lblPrimaryHeatingEmitterType.IsEnabled || lblPumpAge.IsEnabled || lblMCSCertificatePresent.IsEnabled || lblDesignFlowTemperature.IsEnabled) ? true : false;

						// Auto combi with storage keeps "From combi boiler", "From storage combi
						// boiler" or the gas back boiler option, and sets anything else to "From
						// combi boiler". Auto combi without storage keeps only the gas back boiler
						// option, so a storage-combi choice becomes "From combi boiler".
						if (m_bAutoCombi == true)
						{
							if (m_bStorageCombi == true)
							{
								if (m_strWaterHeatingType != "From combi boiler" && m_strWaterHeatingType != "From storage combi boiler" && m_strWaterHeatingType != "From gas back boiler (secondary)")
									objEntity3.WaterHeatingType = "From combi boiler";
							}
							else
							{
								if (m_strWaterHeatingType != "From gas back boiler (secondary)")
									objEntity3.WaterHeatingType = "From combi boiler";
							}
						}
						else
						{
							// A manual combi without storage drops only the storage-combi choice.
							// A non-combi system moves both combi choices back to "From main
							// heating system".
							if (m_bCombi == true)
							{
								if ((m_bStorageCombi == false) && (m_strWaterHeatingType == "From storage combi boiler"))
									objEntity3.WaterHeatingType = "From main heating system";
							}
							else
							{
								if ((m_strWaterHeatingType == "From combi boiler") || (m_strWaterHeatingType == "From storage combi boiler"))
									objEntity3.WaterHeatingType = "From main heating system";
							}
						}
					}
				}
			}

			// SetData runs even when the guards above skipped the lookup. The error on type 4 is
			// cleared only once it has a recorded value.
			SetData();

			if (m_strPrimaryHeatingType4 != "(NOT RECORDED)")
				RemoveError(ref lblPrimaryHeatingType4);
		}

		/// <summary>
		/// Acts only for the second system. When the boiler is DHW-only, the fraction is fixed at
		/// "0", the quick-pick buttons are hidden, and the control type is locked as not relevant.
		/// In both branches the heating-separate switch is hidden and forced on.
		/// </summary>
		public void Callback_BoilerFraction_2()
		{
			if (bSystem1 == false)
			{
				if (swBoilerDHWOnly_2.IsToggled == true)
				{
					lblBoilerFraction_2.IsEnabled = false;
					btnBoilerFraction_2.IsEnabled = false;
					btnBoilerFraction_2.Text = "0";
					btnBoilerFraction_2_25.IsVisible = false;
					btnBoilerFraction_2_50.IsVisible = false;
					btnBoilerFraction_2_75.IsVisible = false;
					btnBoilerFraction_2_100.IsVisible = false;
					lblHeatingSeparate.IsVisible = false;
					swHeatingSeparate.IsVisible = false;
					swHeatingSeparate.IsToggled = true;
					lblPrimaryHeatingControlType.IsEnabled = false;
					btnPrimaryHeatingControlType.IsEnabled = false;
					btnPrimaryHeatingControlType.Text = "Not relevant (supplies DHW only)";

					// The emitter is locked only if it is currently enabled and has a real value,
					// so an emitter that is already "Not Applicable" keeps that text.
					if ((btnPrimaryHeatingEmitterType.Text != "Not Applicable") && (btnPrimaryHeatingEmitterType.IsEnabled == true))
					{
						lblPrimaryHeatingEmitterType.IsEnabled = false;
						btnPrimaryHeatingEmitterType.IsEnabled = false;
						btnPrimaryHeatingEmitterType.Text = "Not relevant (supplies DHW only)";
						btnPrimaryHeatingEmitterTypeDefault.IsEnabled = false;
					}
				}
				else
				{
					lblBoilerFraction_2.IsEnabled = true;
					btnBoilerFraction_2.IsEnabled = true;
					btnBoilerFraction_2_25.IsVisible = true;
					btnBoilerFraction_2_50.IsVisible = true;
					btnBoilerFraction_2_75.IsVisible = true;
					btnBoilerFraction_2_100.IsVisible = true;
					lblHeatingSeparate.IsVisible = false;
					swHeatingSeparate.IsVisible = false;
					swHeatingSeparate.IsToggled = true;

					// Control type is reopened only when type 1 is not "None". The DHW-only text
					// is replaced by "(NOT RECORDED)" so it needs a new answer.
					if (btnPrimaryHeatingType1.Text != "None")
					{
						lblPrimaryHeatingControlType.IsEnabled = true;
						btnPrimaryHeatingControlType.IsEnabled = true;

						if (btnPrimaryHeatingControlType.Text == "Not relevant (supplies DHW only)") btnPrimaryHeatingControlType.Text = "(NOT RECORDED)";
					}

					// The emitter is reopened only when it carries the DHW-only text. Its default
					// button stays disabled here, unlike in Callback_PrimaryHeatingType4.
					if (btnPrimaryHeatingEmitterType.Text == "Not relevant (supplies DHW only)")
					{
						lblPrimaryHeatingEmitterType.IsEnabled = true;
						btnPrimaryHeatingEmitterType.IsEnabled = true;
						btnPrimaryHeatingEmitterType.Text = "(NOT RECORDED)";
						btnPrimaryHeatingEmitterTypeDefault.IsEnabled = false;
					}
				}
				// The control-type callback is run again because its WC rule reads
				// swBoilerDHWOnly_2, so the heating code and the WC section follow the new DHW
				// state.
				Callback_PrimaryHeatingControlType();
				SetData();
			}
		}

		/// <summary>
		/// Works out the control heating code. Type 1 "None" gives the fixed code 2699 with no
		/// lookup, and the TTZC and WC sections are left untouched. A recorded control type is
		/// looked up by the group that Callback_PrimaryHeatingType4 stored. Anything else gives 0.
		/// </summary>
		public void Callback_PrimaryHeatingControlType()
		{
			string m_strPrimaryHeatingType1 = btnPrimaryHeatingType1.Text;
			string m_strPrimaryHeatingControlType = btnPrimaryHeatingControlType.Text;
			EntitySAP_HeatingSystemControls objEntityHeatingSystemControl;
			int m_intPrimaryHeatingGroup;
			int m_intHeatingCode = 0;

			if (m_strPrimaryHeatingType1 == "None")
			{
				m_intHeatingCode = 2699;
			}
			else if ((m_strPrimaryHeatingControlType != "(NOT RECORDED)") && (m_strPrimaryHeatingControlType != "Not Applicable"))
			{
				if (bSystem1 == true)
					m_intPrimaryHeatingGroup = objEntity3.PrimaryHeatingGroup;
				else
					m_intPrimaryHeatingGroup = objEntity3.PrimaryHeatingGroup_2;

				objEntityHeatingSystemControl = Module_RdSAP_994.Find_SAPHeatingSystemControls(m_intPrimaryHeatingGroup, m_strPrimaryHeatingControlType);

				if (objEntityHeatingSystemControl != null)
				{
					m_intHeatingCode = objEntityHeatingSystemControl.HeatingCode;
				}
				else
				{
					m_intHeatingCode = 0;
				}

				// For codes 2112 and 2208, the TTZC section is shown with its switch forced on and
				// locked. The WC section is then offered only in group 1.
				if ((m_intHeatingCode == 2112) || (m_intHeatingCode == 2208))
				{
					objGridContent1_TTZC.IsVisible = true;
					lblTTZCPresent.IsEnabled = true;
					swTTZCPresent.IsEnabled = false;
					swTTZCPresent.IsToggled = true;

					if ((m_intPrimaryHeatingGroup == 1))
					{
						objGridContent1_WC.IsVisible = true;
						lblWCPresent.IsEnabled = true;
						swWCPresent.IsEnabled = true;
					}
					else
					{
						objGridContent1_WC.IsVisible = false;
						swWCPresent.IsToggled = false;
					}
				}
				else
				{
					// Any other code hides TTZC and turns it off. WC is offered for group 1,
					// except for a second system marked DHW-only.
					objGridContent1_TTZC.IsVisible = false;
					swTTZCPresent.IsToggled = false;

					if (((bSystem1 == true) && (m_intPrimaryHeatingGroup == 1)) || ((bSystem1 == false) && (m_intPrimaryHeatingGroup == 1) && !swBoilerDHWOnly_2.IsToggled))
					{
						objGridContent1_WC.IsVisible = true;
						lblWCPresent.IsEnabled = true;
						swWCPresent.IsEnabled = true;
					}
					else
					{
						objGridContent1_WC.IsVisible = false;
						swWCPresent.IsToggled = false;
					}
				}
				// The toggle handlers are called directly so that dependent inputs refresh to the
				// state just set. Each handler is given its own switch state.
				swTTZCPresent_Toggled(new object(), new ToggledEventArgs(swTTZCPresent.IsToggled));
				swWCPresent_Toggled(new object(), new ToggledEventArgs(swWCPresent.IsToggled));
			}
			else
			{
				m_intHeatingCode = 0;
			}

			// The code goes into the active system's field; a failed lookup stores 0.
			if (bSystem1 == true)
				objEntity3.HeatingCodeControls = m_intHeatingCode;
			else
				objEntity3.HeatingCodeControls_2 = m_intHeatingCode;
			SetData();

			if (m_strPrimaryHeatingControlType != "(NOT RECORDED)")
				RemoveError(ref lblPrimaryHeatingControlType);
		}

		/// <summary>
		/// Starts the TTZC manufacturer, model and version chain, and does nothing while the TTZC
		/// switch is off. Model and version are reset only when bInitialized is true; while it is
		/// false, the texts already shown are kept.
		/// </summary>
		public void Callback_TTZCManufacturer()
		{
			string m_strTTZCManufacturer = btnTTZCManufacturer.Text;
			if (swTTZCPresent.IsToggled == true)
			{
				if (bInitialized == true)
				{
					btnTTZCModel.Text = "(NOT RECORDED)";
					btnTTZCVersion.Text = "(NOT RECORDED)";
				}
				SetData();

				if (m_strTTZCManufacturer != "(NOT RECORDED)")
					RemoveError(ref lblTTZCManufacturer);

				// The chain continues to the model callback, which in turn runs the version
				// lookup.
				Callback_TTZCModel();
			}
		}

		/// <summary>
		/// Same pattern one level down: the version text is reset only when bInitialized is true,
		/// and the version lookup always follows.
		/// </summary>
		public void Callback_TTZCModel()
		{
			string m_strTTZCModel = btnTTZCModel.Text;
			if (swTTZCPresent.IsToggled == true)
			{
				if (bInitialized == true)
					btnTTZCVersion.Text = "(NOT RECORDED)";
				SetData();

				if (m_strTTZCModel != "(NOT RECORDED)")
					RemoveError(ref lblTTZCModel);

				Callback_TTZCVersion();
			}
		}

		/// <summary>
		/// Finds the TTZC product and stores its code and type for the active system. The lookup
		/// runs only when manufacturer, model and version are all recorded. Otherwise code 0 and
		/// "Not Applicable" are stored.
		/// </summary>
		public void Callback_TTZCVersion()
		{
			int m_intPrimaryHeatingCategory;
			int m_intPrimaryHeatingGroup = 0;
			int m_intPrimaryEnergySourceCategory, m_intPrimaryEnergySource;
			int m_intControlCapabilities;

			string m_strTTZCManufacturer = btnTTZCManufacturer.Text;
			string m_strTTZCModel = btnTTZCModel.Text;
			string m_strTTZCVersion = btnTTZCVersion.Text;

			EntityPCDF_MH_HeatingControls objEntityHeatingControl;
			int m_intTTZCHeatingCode = 0;
			string m_strTTZCType = "Not Applicable";

			if (swTTZCPresent.IsToggled == true)
			{
				if ((m_strTTZCManufacturer != "(NOT RECORDED)") && (m_strTTZCManufacturer != "Not Applicable") && (m_strTTZCModel != "(NOT RECORDED)") && (m_strTTZCModel != "Not Applicable") && (m_strTTZCVersion != "(NOT RECORDED)") && (m_strTTZCVersion != "Not Applicable"))
				{
					if (bSystem1 == true)
					{
						m_intPrimaryHeatingCategory = objEntity3.PrimaryHeatingCategory;
						m_intPrimaryHeatingGroup = objEntity3.PrimaryHeatingGroup;
						m_intPrimaryEnergySource = objEntity3.FuelCodePrimary;
						m_intControlCapabilities = Module_RdSAP_994._intControlCapabilities;
					}
					else
					{
						m_intPrimaryHeatingCategory = objEntity3.PrimaryHeatingCategory_2;
						m_intPrimaryHeatingGroup = objEntity3.PrimaryHeatingGroup_2;
						m_intPrimaryEnergySource = objEntity3.FuelCodePrimary_2;
						m_intControlCapabilities = Module_RdSAP_994._intControlCapabilities_2;
					}

					// The stored fuel code is converted by FindFuelCodeRDSAP before the lookup.
					// The first argument, true, separates this TTZC query from the WC query in
					// Callback_WCVersion, which passes false.
					m_intPrimaryEnergySourceCategory = Module_RdSAP_994.FindFuelCodeRDSAP(m_intPrimaryEnergySource);

					objEntityHeatingControl = Module_RdSAP_994.Find_PCDFHeatingControls(true, m_intPrimaryHeatingCategory, m_intPrimaryEnergySourceCategory, m_intControlCapabilities, m_strTTZCManufacturer, m_strTTZCModel, m_strTTZCVersion);

					if (objEntityHeatingControl != null)
					{
						m_intTTZCHeatingCode = objEntityHeatingControl.ProductCode;
						m_strTTZCType = objEntityHeatingControl.ControlType;
						// A delayed-start product gets a suffix, so a type "X" is shown as "X
						// (Delayed Start)". The combined-type text check below still matches
						// because the suffix is only appended.
						if (objEntityHeatingControl.DelayedStart == "Yes")
							m_strTTZCType += " (Delayed Start)";
					}
				}

				if (bSystem1 == true)
					objEntity3.HeatingCodeTTZC = m_intTTZCHeatingCode;
				else
					objEntity3.HeatingCodeTTZC2 = m_intTTZCHeatingCode;
				entTTZCType.Text = m_strTTZCType;

				// WC is offered when the TTZC type includes weather compensation, or when the
				// group is 1. If any of the three texts is missing, the group stays 0 and the type
				// stays "Not Applicable", so WC is locked and turned off.
				if (m_strTTZCType.Contains("Weather/Load Compensation and Time and Temperature Zone Control"))
				{
					lblWCPresent.IsEnabled = true;
					swWCPresent.IsEnabled = true;
				}
				else
				{
					if (m_intPrimaryHeatingGroup == 1)
					{
						lblWCPresent.IsEnabled = true;
						swWCPresent.IsEnabled = true;
					}
					else
					{
						lblWCPresent.IsEnabled = false;
						swWCPresent.IsEnabled = false;
						swWCPresent.IsToggled = false;
					}
				}

				SetData();

				if (m_strTTZCVersion != "(NOT RECORDED)")
					RemoveError(ref lblTTZCVersion);

				// The WC toggle handler is called with the switch's current state, so the WC
				// inputs refresh after the change above.
				swWCPresent_Toggled(new object(), new ToggledEventArgs(swWCPresent.IsToggled));
			}
		}

		/// <summary>
		/// Starts the WC manufacturer, model and version chain, with the same bInitialized reset
		/// rule as the TTZC chain, and skips everything while the WC switch is off.
		/// </summary>
		public void Callback_WCManufacturer()
		{
			string m_strWCManufacturer = btnWCManufacturer.Text;
			if (swWCPresent.IsToggled == true)
			{
				if (bInitialized == true)
				{
					btnWCModel.Text = "(NOT RECORDED)";
					btnWCVersion.Text = "(NOT RECORDED)";
				}
				SetData();

				if (m_strWCManufacturer != "(NOT RECORDED)")
					RemoveError(ref lblWCManufacturer);

				Callback_WCModel();
			}
		}

		/// <summary>
		/// Resets the WC version only when bInitialized is true, then runs the WC lookup.
		/// </summary>
		public void Callback_WCModel()
		{
			string m_strWCModel = btnWCModel.Text;
			if (swWCPresent.IsToggled == true)
			{
				if (bInitialized == true)
					btnWCVersion.Text = "(NOT RECORDED)";
				SetData();

				if (m_strWCModel != "(NOT RECORDED)")
					RemoveError(ref lblWCModel);

				Callback_WCVersion();
			}
		}

		/// <summary>
		/// Finds the WC product and stores its code and type for the active system. Unlike the TTZC
		/// lookup, the heating group is not read.
		/// </summary>
		public void Callback_WCVersion()
		{
			int m_intPrimaryHeatingCategory;
			int m_intPrimaryEnergySourceCategory, m_intPrimaryEnergySource;
			int m_intControlCapabilities;

			string m_strWCManufacturer = btnWCManufacturer.Text;
			string m_strWCModel = btnWCModel.Text;
			string m_strWCVersion = btnWCVersion.Text;

			EntityPCDF_MH_HeatingControls objEntityHeatingControl;
			int m_intWCHeatingCode = 0;
			string m_strWCType = "Not Applicable";

			// The whole method is skipped when WC and TTZC are both on and the TTZC type already
			// includes weather compensation. In that case the WC code and type keep their previous
			// values.
			if ((swWCPresent.IsToggled == false) || (swTTZCPresent.IsToggled == false) || (entTTZCType.Text.Contains("Weather/Load Compensation and Time and Temperature Zone Control") == false))
			{
				if (swWCPresent.IsToggled == true)
				{
					// All three WC texts must be recorded before the lookup runs; otherwise the
					// defaults of code 0 and "Not Applicable" are stored.
					if ((m_strWCManufacturer != "(NOT RECORDED)") && (m_strWCManufacturer != "Not Applicable") && (m_strWCModel != "(NOT RECORDED)") && (m_strWCModel != "Not Applicable") && (m_strWCVersion != "(NOT RECORDED)") && (m_strWCVersion != "Not Applicable"))
					{
						if (bSystem1 == true)
						{
							m_intPrimaryHeatingCategory = objEntity3.PrimaryHeatingCategory;
							m_intPrimaryEnergySource = objEntity3.FuelCodePrimary;
							m_intControlCapabilities = Module_RdSAP_994._intControlCapabilities;
						}
						else
						{
							m_intPrimaryHeatingCategory = objEntity3.PrimaryHeatingCategory_2;
							m_intPrimaryEnergySource = objEntity3.FuelCodePrimary_2;
							m_intControlCapabilities = Module_RdSAP_994._intControlCapabilities_2;
						}

						m_intPrimaryEnergySourceCategory = Module_RdSAP_994.FindFuelCodeRDSAP(m_intPrimaryEnergySource);

						objEntityHeatingControl = Module_RdSAP_994.Find_PCDFHeatingControls(false, m_intPrimaryHeatingCategory, m_intPrimaryEnergySourceCategory, m_intControlCapabilities, m_strWCManufacturer, m_strWCModel, m_strWCVersion);

						if (objEntityHeatingControl != null)
						{
							m_intWCHeatingCode = objEntityHeatingControl.ProductCode;
							m_strWCType = objEntityHeatingControl.ControlType;
						}
					}

					// The code and type are written even when the lookup fails, so an unmatched
					// product replaces the earlier values with 0 and "Not Applicable".
					if (bSystem1 == true)
						objEntity3.HeatingCodeWC = m_intWCHeatingCode;
					else
						objEntity3.HeatingCodeWC2 = m_intWCHeatingCode;
					entWCType.Text = m_strWCType;
					SetData();

					if (m_strWCVersion != "(NOT RECORDED)")
						RemoveError(ref lblWCVersion);
				}
			}
		}

    }
}
