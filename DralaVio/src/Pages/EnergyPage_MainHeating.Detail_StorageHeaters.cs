/*
 * Handles the storage-heater part of the main heating page. Each callback does nothing unless
 * RdSAP_994 reports that the efficiency source on btnBoilerSelect is the storage-heater database.
 * The heater-type count decides how many of four heater rows are shown and enabled. Within a row,
 * editing quantity, manufacturer, model or version cascades forward through the later fields,
 * calling SetData and clearing each field's error label once it holds a recorded value. The
 * version step calls LoadSHDetails, which looks up the heater and writes its code and efficiency
 * into the shared objEntity3, into system 1 or system 2 fields according to bSystem1.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Core;
using DralaVio.Common;
using static DralaVio.Common.UserInterface;
using DralaVio.Core.Modules;
using DralaVio.Access.Entities;

namespace DralaVio.Pages
{
	public partial class Energy_Detail_MainHeating : ContentPage
	{
        /// <summary>
        /// Applies the chosen number of heater types to rows 2 to 4. Row 1 is always active; each
        /// later row is shown and enabled only when the count reaches its number.
        /// </summary>
        public void Callback_SHTypes()
        {
            string strEfficiencyRating = btnBoilerSelect.Text;

			// The button text must be an integer string. For a count of 3, rows 2 and 3 become
			// visible and enabled, and row 4 is hidden, disabled and set to "Not Applicable".
			int intCount = Convert.ToInt32 (btnSHTypes.Text);

			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters (strEfficiencyRating)) 
			{
				objGridContent1_SH2.IsVisible = (intCount >= 2);
				objGridContent1_SH3.IsVisible = (intCount >= 3);
				objGridContent1_SH4.IsVisible = (intCount >= 4);

			    lblSHManufacturer1.IsEnabled = true;
			    btnSHManufacturer1.IsEnabled = true;
				// A row coming back into use has "Not Applicable" swapped to "(NOT RECORDED)", so
				// it reads as awaiting input rather than excluded. Text the user already entered
				// is left as it is.
				if (btnSHManufacturer1.Text == ("Not Applicable")) btnSHManufacturer1.Text = ("(NOT RECORDED)");

				if (intCount >= 2)
				{
					lblSHManufacturer2.IsEnabled = true;
					btnSHManufacturer2.IsEnabled = true;
					if (btnSHManufacturer2.Text == ("Not Applicable")) btnSHManufacturer2.Text = ("(NOT RECORDED)");
				}
				else
				{
					lblSHManufacturer2.IsEnabled = false;
					btnSHManufacturer2.IsEnabled = false;
					// Resetting a disabled row to "Not Applicable" means LoadSHDetails skips any
					// lookup for that row, because it requires manufacturer, model and version to
					// be real values.
					btnSHManufacturer2.Text = ("Not Applicable");
				}

				if (intCount >= 3)
				{
					lblSHManufacturer3.IsEnabled = true;
					btnSHManufacturer3.IsEnabled = true;
					if (btnSHManufacturer3.Text == ("Not Applicable")) btnSHManufacturer3.Text = ("(NOT RECORDED)");
				}
				else
				{
					lblSHManufacturer3.IsEnabled = false;
					btnSHManufacturer3.IsEnabled = false;
					btnSHManufacturer3.Text = ("Not Applicable");
				}

				if (intCount >= 4)
				{
					lblSHManufacturer4.IsEnabled = true;
					btnSHManufacturer4.IsEnabled = true;
					if (btnSHManufacturer4.Text == ("Not Applicable")) btnSHManufacturer4.Text = ("(NOT RECORDED)");
				}
				else
				{
					lblSHManufacturer4.IsEnabled = false;
					btnSHManufacturer4.IsEnabled = false;
					btnSHManufacturer4.Text = ("Not Applicable");
				}
				SetData();

				// Replays the high heat retention switch handler with the switch's current state,
				// passing a fresh object as sender, once the row layout has changed.
				swSHHighHeatRetention_Toggled(new object(), new ToggledEventArgs (swSHHighHeatRetention.IsToggled));
			}
        }

		/// <summary>
		/// Row 1 quantity. The error is cleared only for a positive count; zero leaves it shown. It
		/// then continues down the chain, so a quantity change ends in a fresh LoadSHDetails for
		/// this row.
		/// </summary>
		public void Callback_SHQuantity1()
		{
            string strEfficiencyRating = btnBoilerSelect.Text;

            int intCount = Convert.ToInt32(btnSHQuantity1.Text);

			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(strEfficiencyRating))
            {
                SetData();

                if (intCount > 0) RemoveError(ref lblSHQuantity1);

                // Continuing to the manufacturer callback reruns model and version as well, so
                // every field's error state and the looked-up efficiency stay in step.
                Callback_SHManufacturer1();	
			}
		}

		public void Callback_SHManufacturer1()
		{
            string strEfficiencyRating = btnBoilerSelect.Text;
            string strSHManufacturer1 = btnSHManufacturer1.Text;

			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters (strEfficiencyRating)) 
			{
				SetData();
                // "(NOT RECORDED)" is the placeholder meaning no choice yet, so the error stays
                // until a real manufacturer is picked.
                if (strSHManufacturer1 != "(NOT RECORDED)") RemoveError(ref lblSHManufacturer1);

				Callback_SHModel1();
			}
		}

		public void Callback_SHModel1()
		{
            string strEfficiencyRating = btnBoilerSelect.Text;
            string strSHModel1 = btnSHModel1.Text;

			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters (strEfficiencyRating)) 
			{
				SetData();
                // Same placeholder rule as the manufacturer. The chain then moves on to the
                // version step, which does the lookup.
                if (strSHModel1 != "(NOT RECORDED)") RemoveError(ref lblSHModel1);

				Callback_SHVersion1();
			}
		}

		/// <summary>
		/// Last step of the row 1 chain and the only one that calls LoadSHDetails for that row.
		/// </summary>
		public void Callback_SHVersion1()
		{
            string strEfficiencyRating = btnBoilerSelect.Text;
            string strSHVersion1 = btnSHVersion1.Text;

			// Record Boiler Details
			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters (strEfficiencyRating)) 
			{
				// The lookup runs before SetData here and in rows 2 to 4, so objEntity3 already
				// holds the new code and efficiency when SetData is called.
				LoadSHDetails(1);
                if (strSHVersion1 != "(NOT RECORDED)") RemoveError(ref lblSHVersion1);
                SetData();
			}
		}


		// System 2
		public void Callback_SHQuantity2()
		{
            // Rows 2 to 4 repeat the row 1 chain with their own controls and LoadSHDetails
            // instance number.
            string strEfficiencyRating = btnBoilerSelect.Text; 
            int intCount = Convert.ToInt32(btnSHQuantity2.Text);

			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters (strEfficiencyRating)) 
			{			
				SetData();
                if (intCount > 0)
                {
                    RemoveError(ref lblSHQuantity2);
                }
                Callback_SHManufacturer2();
			}
		}

		public void Callback_SHManufacturer2()
		{
            string strEfficiencyRating = btnBoilerSelect.Text;
            string strSHManufacturer2 = btnSHManufacturer2.Text;

			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters (strEfficiencyRating)) 
			{
				SetData();
                if (strSHManufacturer2 != "(NOT RECORDED)") RemoveError(ref lblSHManufacturer2);

				Callback_SHModel2();
			}
		}

		public void Callback_SHModel2()
		{
            string strEfficiencyRating = btnBoilerSelect.Text;
            string strSHModel2 = btnSHModel2.Text;

			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters (strEfficiencyRating)) 
			{
				SetData();
                if (strSHModel2 != "(NOT RECORDED)") RemoveError(ref lblSHModel2);

                Callback_SHVersion2();
			}
		}

		public void Callback_SHVersion2()
		{
            string strEfficiencyRating = btnBoilerSelect.Text;
            string strSHVersion2 = btnSHVersion2.Text;

			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters (strEfficiencyRating)) 
			{

				// Record Boiler Details
				LoadSHDetails(2);
				SetData();
                if (strSHVersion2 != "(NOT RECORDED)") RemoveError(ref lblSHVersion2);
            }
		}


		// SH3
		public void Callback_SHQuantity3()
		{
            string strEfficiencyRating = btnBoilerSelect.Text;
            int intCount = Convert.ToInt32(btnSHQuantity3.Text); 

			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters (strEfficiencyRating)) 
			{

				SetData();
                if (intCount >0)
                {
                    RemoveError(ref lblSHQuantity3);
                }

                Callback_SHManufacturer3();
            }
		}

		public void Callback_SHManufacturer3()
		{
            string strEfficiencyRating = btnBoilerSelect.Text;
            string strSHManufacturer3 = btnSHManufacturer3.Text;

			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters (strEfficiencyRating)) 
			{
				SetData();
                if (strSHManufacturer3 != "(NOT RECORDED)") RemoveError(ref lblSHManufacturer3);

                Callback_SHModel3();
			}
		}

		public void Callback_SHModel3()
		{
            string strEfficiencyRating = btnBoilerSelect.Text;
            string strSHModel3 = btnSHModel3.Text;

			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters (strEfficiencyRating)) 
			{
				SetData();
                if (strSHModel3 != "(NOT RECORDED)") RemoveError(ref lblSHModel3);

                Callback_SHVersion3();
			}
		}

		public void Callback_SHVersion3()
		{
            string strEfficiencyRating = btnBoilerSelect.Text;
            string strSHVersion3 = btnSHVersion3.Text;

			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters (strEfficiencyRating)) 
			{
				// Record Boiler Details
				LoadSHDetails(3);
				SetData();
                if (strSHVersion3 != "(NOT RECORDED)") RemoveError(ref lblSHVersion3);
            }
		}


		// System 4

		public void Callback_SHQuantity4()
		{
            string strEfficiencyRating = btnBoilerSelect.Text;
            int intCount = Convert.ToInt32(btnSHQuantity4.Text);

			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters (strEfficiencyRating)) 
			{
				SetData();
                if (intCount > 0)
                {
                    RemoveError(ref lblSHQuantity4);
                }
                Callback_SHManufacturer4();
			}
		}

		public void Callback_SHManufacturer4()
		{
            string strEfficiencyRating = btnBoilerSelect.Text; 
            string strSHManufacturer4 = btnSHManufacturer4.Text;

			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters (strEfficiencyRating)) 
			{
				SetData();
                if (strSHManufacturer4 != "(NOT RECORDED)") RemoveError(ref lblSHManufacturer4);

                Callback_SHModel4();
			}
		}

		public void Callback_SHModel4()
		{
            string strEfficiencyRating = btnBoilerSelect.Text;
            string strSHModel4 = btnSHModel4.Text;

			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters (strEfficiencyRating)) 
			{
				SetData();
                if (strSHModel4 != "(NOT RECORDED)") RemoveError(ref lblSHModel4);

                Callback_SHVersion4();
			}
		}

		public void Callback_SHVersion4()
		{
            string strEfficiencyRating = btnBoilerSelect.Text;
            string strSHVersion4 = btnSHVersion4.Text;

            if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters (strEfficiencyRating)) 
			{

				// Record Boiler Details
				LoadSHDetails(4);
				SetData();
                if (strSHVersion4 != "(NOT RECORDED)") RemoveError(ref lblSHVersion4);
            }
		}



		/// <summary>
		/// Looks up one heater row and stores its code and efficiency. intInstance is expected to
		/// be 1 to 4; any other value reads the row 1 controls and writes the row 1 fields. If any
		/// condition fails or nothing is found, objEntity3 keeps its earlier code and efficiency
		/// and the efficiency box is unchanged.
		/// </summary>
		protected void LoadSHDetails(int intInstance)
		{
			EntityPCDF_MH_StorageHeaters objEntity = null;

			string strPrimaryHeatingType1 = btnPrimaryHeatingType1.Text;
			string strPrimaryHeatingType2 = btnPrimaryHeatingType2.Text;
			string strEfficiencyRating = btnBoilerSelect.Text;
		    bool highHeatRetentionStorageHeater;
            string manufacturer;
            string model;
            string version;

		    // These fixed category and group values are written on every call that passes the
		    // database check, before and whatever the lookup result.
		    const int primaryHeatingCategory = 7;
            const int primaryHeatingGroup = 4;

			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters (strEfficiencyRating)) 
			{
			    // bSystem1 chooses between the unsuffixed fields and the _2 fields of objEntity3.
			    // The same choice is made again below for code and efficiency.
			    if (bSystem1)
			    {
                    objEntity3.PrimaryHeatingCategory = primaryHeatingCategory;
                    objEntity3.PrimaryHeatingGroup = primaryHeatingGroup;
			    }
			    else
			    {
                    objEntity3.PrimaryHeatingCategory_2 = primaryHeatingCategory;
                    objEntity3.PrimaryHeatingGroup_2 = primaryHeatingGroup;
			    }

			    highHeatRetentionStorageHeater = swSHHighHeatRetention.IsToggled;

                // The lookup goes ahead only when heating type 1 is "Individual heating system"
                // and type 2 holds a real value, neither placeholder. The repeated database check
                // always matches the outer one.
                if (strPrimaryHeatingType1 == "Individual heating system" && strPrimaryHeatingType2 != "(NOT RECORDED)" && strPrimaryHeatingType2 != "Not Applicable" && RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(strEfficiencyRating)) 
				{
					if (intInstance == 1) 
					{
					    manufacturer = btnSHManufacturer1.Text;
					    model = btnSHModel1.Text;
					    version = btnSHVersion1.Text;
					}
					else if (intInstance == 2) 
					{
					    manufacturer = btnSHManufacturer2.Text;
					    model = btnSHModel2.Text;
					    version = btnSHVersion2.Text;
					}
					else if (intInstance == 3) 
					{
					    manufacturer = btnSHManufacturer3.Text;
					    model = btnSHModel3.Text;
					    version = btnSHVersion3.Text;
					}
					else if (intInstance == 4) 
					{
					    manufacturer = btnSHManufacturer4.Text;
					    model = btnSHModel4.Text;
					    version = btnSHVersion4.Text;
					}
					else
					{
                        manufacturer = btnSHManufacturer1.Text;
                        model = btnSHModel1.Text;
                        version = btnSHVersion1.Text;
					}

				    // All three texts must be real choices. For example, a model still at "(NOT
				    // RECORDED)" skips the lookup, so stale values from an earlier lookup stay in
				    // objEntity3.
				    if (manufacturer != "(NOT RECORDED)" && manufacturer != "Not Applicable" &&
				        model != "(NOT RECORDED)" && model != "Not Applicable" &&
				        version != "(NOT RECORDED)" && version != "Not Applicable")
				    {
				        // Whether the high heat retention switch is on forms part of the search
				        // key alongside manufacturer, model and version. A null result leaves
				        // everything as it was.
				        objEntity = Module_RdSAP_994.Find_PCDFStorageHeaters(highHeatRetentionStorageHeater, manufacturer, model, version);
				        if (objEntity != null)
				        {
				            // Row 1 maps to BoilerCode and BoilerEfficiency, and rows 2 to 4 to
				            // SHCodeN and SHEfficiencyN. For example, instance 3 with bSystem1
				            // false writes SHCode3_2 and SHEfficiency3_2 and shows the efficiency
				            // in entSHEfficiency3.
				            if (intInstance == 1)
				            {
				                if (bSystem1)
				                {
				                    objEntity3.BoilerCode = objEntity.BoilerCode;
				                    objEntity3.BoilerEfficiency = objEntity.Efficiency;
				                }
				                else
				                {
				                    objEntity3.BoilerCode_2 = objEntity.BoilerCode;
				                    objEntity3.BoilerEfficiency_2 = objEntity.Efficiency;
				                }
				                // The efficiency box gets the number's default ToString form,
				                // which follows the current culture.
				                entSHEfficiency1.Text = objEntity.Efficiency.ToString();
				            }
				            else if (intInstance == 2)
				            {
				                if (bSystem1)
				                {
				                    objEntity3.SHCode2 = objEntity.BoilerCode;
				                    objEntity3.SHEfficiency2 = objEntity.Efficiency;
				                }
				                else
				                {
				                    objEntity3.SHCode2_2 = objEntity.BoilerCode;
				                    objEntity3.SHEfficiency2_2 = objEntity.Efficiency;
				                }
				                entSHEfficiency2.Text = objEntity.Efficiency.ToString();
				            }
				            else if (intInstance == 3)
				            {
				                if (bSystem1)
				                {
				                    objEntity3.SHCode3 = objEntity.BoilerCode;
				                    objEntity3.SHEfficiency3 = objEntity.Efficiency;
				                }
				                else
				                {
				                    objEntity3.SHCode3_2 = objEntity.BoilerCode;
				                    objEntity3.SHEfficiency3_2 = objEntity.Efficiency;
				                }
				                entSHEfficiency3.Text = objEntity.Efficiency.ToString();
				            }
				            else if (intInstance == 4)
				            {
				                if (bSystem1)
				                {
				                    objEntity3.SHCode4 = objEntity.BoilerCode;
				                    objEntity3.SHEfficiency4 = objEntity.Efficiency;
				                }
				                else
				                {
				                    objEntity3.SHCode4_2 = objEntity.BoilerCode;
				                    objEntity3.SHEfficiency4_2 = objEntity.Efficiency;
				                }
				                entSHEfficiency4.Text = objEntity.Efficiency.ToString();
				            }
				            else	// Default Primary
				            {
				                // Reached for any instance outside 1 to 4, mirroring row 1, to
				                // match the fallback in the control selection above.
				                if (bSystem1)
				                {
				                    objEntity3.BoilerCode = objEntity.BoilerCode;
				                    objEntity3.BoilerEfficiency = objEntity.Efficiency;
				                }
				                else
				                {
				                    objEntity3.BoilerCode_2 = objEntity.BoilerCode;
				                    objEntity3.BoilerEfficiency_2 = objEntity.Efficiency;
				                }
				                entSHEfficiency1.Text = objEntity.Efficiency.ToString();
				            }
				        }
				    }
				}
			}
		}


		/// <summary>
		/// Runs only when the efficiency source text is exactly "SAP 2012 Table 4b". It then calls
		/// SetData, clears the type 3 error once a value is recorded, and passes on to
		/// Callback_PrimaryHeatingType4.
		/// </summary>
		public void Callback_PrimaryHeatingType3()
		{
            string strEfficiencyRating = btnBoilerSelect.Text;
            string strPrimaryHeatingType3 = btnPrimaryHeatingType3.Text;


            if (strEfficiencyRating == "SAP 2012 Table 4b")
            {
                // Resetting type 4 is skipped while bInitialized is false, so type 4 keeps its
                // current text then. Once it is true, any change to type 3 forces type 4 to be
                // chosen again.
                if (bInitialized)
                {
                    btnPrimaryHeatingType4.Text = ("(NOT RECORDED)");
                }

                SetData();
                if (strPrimaryHeatingType3 != "(NOT RECORDED)") RemoveError(ref lblPrimaryHeatingType3);
                Callback_PrimaryHeatingType4();
            }
		}
    }
}
