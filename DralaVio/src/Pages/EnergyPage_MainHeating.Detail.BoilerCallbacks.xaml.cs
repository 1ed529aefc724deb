/*
 * Keeps the boiler product-database selectors consistent as a cascade: changing manufacturer,
 * model, version or heat distribution type resets the selectors below it to "(NOT RECORDED)",
 * calls SetData, clears the field's error marking once a value is chosen, and passes on to the
 * next callback. LoadBoilerDetails runs at the end of the chain, after the version for other
 * databases and after heat distribution type for heat pump ones. Resets happen only once
 * bInitialized is true, so earlier calls keep the existing selections.
 */
using Xamarin.Forms;
using DralaVio.Common;

using DralaVio.Core;
using DralaVio.Core.Modules;

namespace DralaVio.Pages
{
	public partial class Energy_Detail_MainHeating: ContentPage
	{
		public void Callback_BoilerManufacturer()
		{
			var selectedDataSource = btnBoilerSelect.Text;
			var boilerManufacturer = btnBoilerManufacturer.Text;

			// The whole cascade is skipped when IsBoilerEfficiencySourceDatabase_WithExclusions
			// rejects the chosen data source.
			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_WithExclusions(selectedDataSource) == true)
			{
				if (this.bInitialized == true)
				{
					btnBoilerModel.Text                 = "(NOT RECORDED)";
					btnBoilerVersion.Text               = "(NOT RECORDED)";
					if (selectedDataSource == "Product Database (Electric Heat Pumps)")
						btnBoilerHeatDistributionType.Text = "(NOT RECORDED)";
				}

				this.SetData();

				if (boilerManufacturer != "(NOT RECORDED)")
					this.RemoveError(ref lblBoilerManufacturer);							// to clear possible initial red-border on first creation of page

				Callback_BoilerModel();
			}
		}

		public void Callback_BoilerModel()
		{
			var selectedDataSource = btnBoilerSelect.Text;
			var boilerModel        = btnBoilerModel.Text;

			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_WithExclusions(selectedDataSource) == true)
			{
				if (this.bInitialized == true)
				{
					btnBoilerVersion.Text               = "(NOT RECORDED)";
					if (selectedDataSource == "Product Database (Electric Heat Pumps)")
						btnBoilerHeatDistributionType.Text = "(NOT RECORDED)";
				}

				this.SetData();

				if (boilerModel != "(NOT RECORDED)")
					this.RemoveError(ref lblBoilerModel);								// to clear possible initial red-border on first creation of page

				Callback_BoilerVersion();
			}
		}

		public void Callback_BoilerVersion()
		{
			var selectedDataSource = btnBoilerSelect.Text;
			var boilerVersion      = btnBoilerVersion.Text;

			// Unlike the two callbacks above, this one always runs SetData and the error check,
			// whatever the data source; only the reset and detail loading depend on it.
			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(selectedDataSource) == true)
			{
				if (this.bInitialized == true)
					btnBoilerHeatDistributionType.Text = "(NOT RECORDED)";
			}
			else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_WithExclusions(selectedDataSource) == true)
				this.LoadBoilerDetails();

			this.SetData();

			if (boilerVersion != "(NOT RECORDED)")
				this.RemoveError(ref lblBoilerVersion);									// to clear possible initial red-border on first creation of page

			// Heat pump sources go on to the heat distribution step, which is where their details
			// get loaded.
			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(selectedDataSource) == true)
				Callback_BoilerHeatDistributionType();
		}

		public void Callback_BoilerHeatDistributionType()
		{
			var selectedDataSource = btnBoilerSelect.Text;
			var heatDistribType    = btnBoilerHeatDistributionType.Text;

			if (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(selectedDataSource) == true)
			{
				this.LoadBoilerDetails();
				this.SetData();

				if (heatDistribType != "(NOT RECORDED)")
					this.RemoveError(ref lblBoilerHeatDistributionType);					// to clear possible initial red-border on first creation of page
			}
		}
	} // end class
} // end namespace
