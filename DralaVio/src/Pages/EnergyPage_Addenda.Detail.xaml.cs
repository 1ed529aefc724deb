/*
 * Builds a page of ten yes/no addenda items and saves them to the RdSAP 994 data. A notice row
 * comes first, then one row per item: a bold item number, a description and a switch, laid out in
 * a fixed three-column grid. The constructor builds the grid and wraps it with the energy master
 * page's detail-page helper. It then loads the switch states from the three entities returned by
 * Module_RdSAP_994.GetData, holding bInitialized false while it does. When the page disappears,
 * SetData writes each switch into objEntity1 as its item number or 0 and hands all three entities
 * back to the module. OnAppearing stores the page in UserInterface.EnergyDetailPage_Addenda and
 * OnDisappearing clears it, so the page is reachable through that property only while it is shown.
 */
using System;

using Xamarin.Forms;

using DralaVio.Common;
using DralaVio.Core.Modules;
using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Pages
{
	public partial class Energy_Detail_Addenda : ContentPage
	{
		private const string strClassName = "EnergyPage_Addenda.Detail.xaml.cs";

		/// <summary>
		/// Stays false until the constructor has loaded the stored values. While it is false,
		/// SetData, ValidateData and the Toggled handlers do nothing, so switch changes made during
		/// loading are never written back over the stored data.
		/// </summary>
		private bool bInitialized;
		/// <summary>
		/// Row cursor used only while the constructor places controls. It moves down one row per
		/// item.
		/// </summary>
		private int intRow;

		private StackLayout objStackLayoutContent;

		private Grid objGridSubHeader, objGridContent;
		private LabelEx lblNotice;
		private LabelEx lblNumber1, lblAddenda1;
		private LabelEx lblNumber2, lblAddenda2;
		private LabelEx lblNumber3, lblAddenda3;
		private LabelEx lblNumber4, lblAddenda4;
		private LabelEx lblNumber5, lblAddenda5;
		private LabelEx lblNumber6, lblAddenda6;
		private LabelEx lblNumber7, lblAddenda7;
		private LabelEx lblNumber8, lblAddenda8;
		private LabelEx lblNumber9, lblAddenda9;
		private LabelEx lblNumber10, lblAddenda10;

		/// <summary>
		/// Each switch sits in the same grid row as the label pair with the same suffix, and maps
		/// to the Addenda field with that suffix on objEntity1.
		/// </summary>
		private Switch swAddenda1, swAddenda2, swAddenda3, swAddenda4, swAddenda5;
		private Switch swAddenda6, swAddenda7, swAddenda8, swAddenda9, swAddenda10;

		/// <summary>
		/// Filled by reference in GetData. This page reads and writes only objEntity1. The other
		/// two are passed back to the module's SetData without being touched here.
		/// </summary>
		private EntityRdSAPData_994_1 objEntity1;
		private EntityRdSAPData_994_2 objEntity2;
		private EntityRdSAPData_994_3 objEntity3;

		/// <summary>
		/// Public entry point to the protected OnAppearing override, so code outside the page can
		/// re-run the registration step.
		/// </summary>
		public void OnAppearing_Execute()
		{
			OnAppearing();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			UserInterface.EnergyDetailPage_Addenda = this;
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();

			// Saves before the page reference is cleared, so switch changes made on this page are
			// stored each time it leaves view.
			SetData();

			UserInterface.EnergyDetailPage_Addenda = null;
			GC.Collect();
		}

		private void Page_SizeChanged(object sender, EventArgs e)
		{
			bool bIsLandscape = UserInterface.IsOrientationLandscape();
		}

		public Energy_Detail_Addenda()
		{
			InitializeComponent();
			// Marks the page busy while it is built and loaded. The flag is cleared at the end of
			// the constructor.
			this.IsBusy = true;
			Padding = new Thickness(0, 0, 0, 0);

			// There are fourteen rows. Row 0 is auto-sized for the wrapping notice, rows 1 to 10
			// are 44 units high for the ten items, row 11 is a spacing gap, row 12 is the 3-unit
			// separator row and row 13 is a final gap. The columns are 30 units for the number,
			// 590 for the description, and the remaining width for the switch.
			objGridContent = new Grid
			{
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				RowDefinitions =
				{
					new RowDefinition{ Height = GridLength.Auto	},
					new RowDefinition{ Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition{ Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition{ Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition{ Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition{ Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition{ Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition{ Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition{ Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition{ Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition{ Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition{ Height = new GridLength(UserInterface.STACK_SPACING, GridUnitType.Absolute)	},
					new RowDefinition{ Height = new GridLength(3, GridUnitType.Absolute)	},
					new RowDefinition{ Height = new GridLength(UserInterface.STACK_SPACING, GridUnitType.Absolute)	}
				},
				ColumnDefinitions =
				{
					new ColumnDefinition{ Width = new GridLength(30, GridUnitType.Absolute) },
					new ColumnDefinition{ Width = new GridLength(590, GridUnitType.Absolute) },
					new ColumnDefinition{ Width = new GridLength(1, GridUnitType.Star) }
				}
			};
			objGridContent.BackgroundColor = UserInterface.objColorGrid;
			objGridContent.RowSpacing = UserInterface.STACK_SPACING;
			objGridContent.ColumnSpacing = UserInterface.STACK_SPACING;
			objGridContent.Padding = new Thickness(0, 0, 0, 0);
			objGridContent.Margin = new Thickness(UserInterface.PAGE_MARGIN);

			intRow = 0;

			BoxView objBoxViewShading;
			objBoxViewShading = UserInterface.CreateShading(UserInterface.objColorBgStatus);
			// The shading spans all three columns of row 0 and is added before the notice label,
			// so the label draws on top of it.
			objGridContent.Children.Add(objBoxViewShading, 0, 3, intRow, intRow + 1);

			lblNotice = UserInterface.CreateLabelEx("NOTE: The purpose of addenda is to provide an explanation of items in the table on page 3 of the EPC where the description does not correspond adequately to the actual property.");
			lblNotice.TextColor = UserInterface.objColorFgStatus;
			objGridContent.Children.Add(lblNotice, 0, 3, intRow, intRow + 1);
			intRow++;

			// The text of each number label is the code that SetData stores for that item. The
			// codes are 1, 4, 5, 6, 8, 9, 10, 11, 12 and 14, so label "1." pairs with Addenda1 = 1
			// and label "14." with Addenda10 = 14.
			lblNumber1 = UserInterface.CreateLabelEx("1.");
			lblNumber1.TextColor = UserInterface.objColorDralaVio;
			lblNumber1.FontAttributes = FontAttributes.Bold;
			objGridContent.Children.Add(lblNumber1, 0, intRow);

			lblAddenda1 = UserInterface.CreateLabelEx("Wall type does not correspond to options available in RdSAP :");
			objGridContent.Children.Add(lblAddenda1, 1, intRow);

			swAddenda1 = UserInterface.CreateSwitch(false);
			swAddenda1.VerticalOptions = LayoutOptions.Center;
			swAddenda1.Toggled += swAddenda1_Toggled;
			objGridContent.Children.Add(swAddenda1, 2, intRow);
			intRow++;

			// Shading is added on every other item row (rows 2, 4, 6, 8 and 10) to give
			// alternating bands. It is always added before that row's controls so that it sits
			// behind them.
			objBoxViewShading = UserInterface.CreateShading();
			objGridContent.Children.Add(objBoxViewShading, 0, 3, intRow, intRow + 1);

			lblNumber2 = UserInterface.CreateLabelEx("4.");
			lblNumber2.TextColor = UserInterface.objColorDralaVio;
			lblNumber2.FontAttributes = FontAttributes.Bold;
			objGridContent.Children.Add(lblNumber2, 0, intRow);

			lblAddenda2 = UserInterface.CreateLabelEx("Dwelling has a swimming pool :");
			objGridContent.Children.Add(lblAddenda2, 1, intRow);

			swAddenda2 = UserInterface.CreateSwitch(false);
			swAddenda2.VerticalOptions = LayoutOptions.Center;
			swAddenda2.Toggled += swAddenda2_Toggled;
			objGridContent.Children.Add(swAddenda2, 2, intRow);
			intRow++;

			lblNumber3 = UserInterface.CreateLabelEx("5.");
			lblNumber3.TextColor = UserInterface.objColorDralaVio;
			lblNumber3.FontAttributes = FontAttributes.Bold;
			objGridContent.Children.Add(lblNumber3, 0, intRow);

			lblAddenda3 = UserInterface.CreateLabelEx("Dwelling has micro-CHP not found in database :");
			objGridContent.Children.Add(lblAddenda3, 1, intRow);

			swAddenda3 = UserInterface.CreateSwitch(false);
			swAddenda3.VerticalOptions = LayoutOptions.Center;
			swAddenda3.Toggled += swAddenda3_Toggled;
			objGridContent.Children.Add(swAddenda3, 2, intRow);
			intRow++;

			objBoxViewShading = UserInterface.CreateShading();
			objGridContent.Children.Add(objBoxViewShading, 0, 3, intRow, intRow + 1);

			lblNumber4 = UserInterface.CreateLabelEx("6.");
			lblNumber4.TextColor = UserInterface.objColorDralaVio;
			lblNumber4.FontAttributes = FontAttributes.Bold;
			objGridContent.Children.Add(lblNumber4, 0, intRow);

			lblAddenda4 = UserInterface.CreateLabelEx("Storage heater or dual immersion, and single electric meter :");
			objGridContent.Children.Add(lblAddenda4, 1, intRow);

			swAddenda4 = UserInterface.CreateSwitch(false);
			swAddenda4.VerticalOptions = LayoutOptions.Center;
			swAddenda4.Toggled += swAddenda4_Toggled;
			objGridContent.Children.Add(swAddenda4, 2, intRow);
			intRow++;

			lblNumber5 = UserInterface.CreateLabelEx("8.");
			lblNumber5.TextColor = UserInterface.objColorDralaVio;
			lblNumber5.FontAttributes = FontAttributes.Bold;
			// Number labels 5 to 8 are pinned to the top of their row, while the other number
			// labels keep the alignment that CreateLabelEx gives them.
			lblNumber5.VerticalOptions = LayoutOptions.Start;
			objGridContent.Children.Add(lblNumber5, 0, intRow);

			lblAddenda5 = UserInterface.CreateLabelEx("PVs or wind turbine present on the property (England, Wales or Scotland) :");
			objGridContent.Children.Add(lblAddenda5, 1, intRow);

			swAddenda5 = UserInterface.CreateSwitch(false);
			swAddenda5.VerticalOptions = LayoutOptions.Center;
			swAddenda5.Toggled += swAddenda5_Toggled;
			objGridContent.Children.Add(swAddenda5, 2, intRow);
			intRow++;

			objBoxViewShading = UserInterface.CreateShading();
			objGridContent.Children.Add(objBoxViewShading, 0, 3, intRow, intRow + 1);

			lblNumber6 = UserInterface.CreateLabelEx("9.");
			lblNumber6.TextColor = UserInterface.objColorDralaVio;
			lblNumber6.FontAttributes = FontAttributes.Bold;
			lblNumber6.VerticalOptions = LayoutOptions.Start;
			objGridContent.Children.Add(lblNumber6, 0, intRow);

			lblAddenda6 = UserInterface.CreateLabelEx("Two main heating systems and heating system upgrade is recommended :");
			objGridContent.Children.Add(lblAddenda6, 1, intRow);

			swAddenda6 = UserInterface.CreateSwitch(false);
			swAddenda6.VerticalOptions = LayoutOptions.Center;
			swAddenda6.Toggled += swAddenda6_Toggled;
			objGridContent.Children.Add(swAddenda6, 2, intRow);
			intRow++;

			lblNumber7 = UserInterface.CreateLabelEx("10.");
			lblNumber7.TextColor = UserInterface.objColorDralaVio;
			lblNumber7.FontAttributes = FontAttributes.Bold;
			lblNumber7.VerticalOptions = LayoutOptions.Start;
			objGridContent.Children.Add(lblNumber7, 0, intRow);

			lblAddenda7 = UserInterface.CreateLabelEx("Dual electricity meter selected but there is also an electricity meter for standard tariff :");
			objGridContent.Children.Add(lblAddenda7, 1, intRow);

			swAddenda7 = UserInterface.CreateSwitch(false);
			swAddenda7.VerticalOptions = LayoutOptions.Center;
			swAddenda7.Toggled += swAddenda7_Toggled;
			objGridContent.Children.Add(swAddenda7, 2, intRow);
			intRow++;

			objBoxViewShading = UserInterface.CreateShading();
			objGridContent.Children.Add(objBoxViewShading, 0, 3, intRow, intRow + 1);

			lblNumber8 = UserInterface.CreateLabelEx("11.");
			lblNumber8.TextColor = UserInterface.objColorDralaVio;
			lblNumber8.FontAttributes = FontAttributes.Bold;
			lblNumber8.VerticalOptions = LayoutOptions.Start;
			objGridContent.Children.Add(lblNumber8, 0, intRow);

			lblAddenda8 = UserInterface.CreateLabelEx("Single electricity meter selected but there is also an electricity meter for an off-peak tariff :");
			objGridContent.Children.Add(lblAddenda8, 1, intRow);

			swAddenda8 = UserInterface.CreateSwitch(false);
			swAddenda8.VerticalOptions = LayoutOptions.Center;
			swAddenda8.Toggled += swAddenda8_Toggled;
			objGridContent.Children.Add(swAddenda8, 2, intRow);
			intRow++;

			lblNumber9 = UserInterface.CreateLabelEx("12.");
			lblNumber9.TextColor = UserInterface.objColorDralaVio;
			lblNumber9.FontAttributes = FontAttributes.Bold;
			objGridContent.Children.Add(lblNumber9, 0, intRow);

			lblAddenda9 = UserInterface.CreateLabelEx("Dwelling is using a biomass fuel that is not in the RdSAP fuel options  :");
			objGridContent.Children.Add(lblAddenda9, 1, intRow);

			swAddenda9 = UserInterface.CreateSwitch(false);
			swAddenda9.VerticalOptions = LayoutOptions.Center;
			swAddenda9.Toggled += swAddenda9_Toggled;
			objGridContent.Children.Add(swAddenda9, 2, intRow);
			intRow++;

			objBoxViewShading = UserInterface.CreateShading();
			objGridContent.Children.Add(objBoxViewShading, 0, 3, intRow, intRow + 1);

			lblNumber10 = UserInterface.CreateLabelEx("14.");
			lblNumber10.TextColor = UserInterface.objColorDralaVio;
			lblNumber10.FontAttributes = FontAttributes.Bold;
			objGridContent.Children.Add(lblNumber10, 0, intRow);

			lblAddenda10 = UserInterface.CreateLabelEx("Dwelling has a special energy saving feature :");
			// This width matches the 590-unit description column. Of the ten descriptions, this
			// one is the only label that HighlightInputs recolours.
			lblAddenda10.WidthRequest = 590;
			objGridContent.Children.Add(lblAddenda10, 1, intRow);

			swAddenda10 = UserInterface.CreateSwitch(false);
			swAddenda10.VerticalOptions = LayoutOptions.Center;
			swAddenda10.Toggled += swAddenda10_Toggled;
			objGridContent.Children.Add(swAddenda10, 2, intRow);
			// After item 10 in row 10, adding 2 skips the gap in row 11 and lands on row 12, the
			// 3-unit separator row.
			intRow += 2;

			BoxView objBoxView;
			objBoxView = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
			// The separator spans all three columns of row 12.
			objGridContent.Children.Add(objBoxView, 0, 3, intRow, intRow + 1);

			objStackLayoutContent = new StackLayout()
			{
				Children =
				{
					objGridContent
				},
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill,
				BackgroundColor = UserInterface.objColorGrid
			};

			// Both layouts are passed by reference, so the master page helper can assign or
			// replace them. objGridSubHeader has not been set before this call. The returned view
			// becomes the whole page content.
			Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);

			// Setting IsToggled inside GetData raises Toggled on each switch that changes. Holding
			// the flag false keeps those events and any SetData call inert until loading ends.
			bInitialized = false;
			GetData();
			bInitialized = true;

			// Runs after loading so the highlight reflects the master page's current setting from
			// the start.
			HighlightInputs();
			SizeChanged += Page_SizeChanged;
			this.IsBusy = false;
		}

		/// <summary>
		/// Forwards to the master page, so enabling or disabling applies to the master page's
		/// controls rather than to the switches here.
		/// </summary>
		protected void EnableControls(bool bEnabled)
        {
			UserInterface.MasterPage.EnableControls(bEnabled);
        }

		public void HighlightInputs()
		{
			// Uses the new-input colour when the master page's HighlightInputs flag is set, and
			// transparent otherwise. Only the item 14 description is affected.
			Color objColorInput = (UserInterface.EnergyMasterPage.HighlightInputs) ? UserInterface.objColorInputNew : Color.Transparent;
			lblAddenda10.BackgroundColor = objColorInput;
		}

		protected void GetData()
		{
			// Any stored value above zero turns its switch on. For example, a stored Addenda2 of 4
			// gives an on switch, and 0 gives an off switch.
			UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);

			swAddenda1.IsToggled = (objEntity1.Addenda1 > 0);
			swAddenda2.IsToggled = (objEntity1.Addenda2 > 0);
			swAddenda3.IsToggled = (objEntity1.Addenda3 > 0);
			swAddenda4.IsToggled = (objEntity1.Addenda4 > 0);
			// For Northern Ireland, item 8 (the PV or wind turbine item for England, Wales or
			// Scotland) is disabled and forced off whatever value is stored. Because SetData
			// writes 0 for an off switch, the next save clears any stored Addenda5.
			if (RdSAP_994.IsCountryNI())
			{
				lblNumber5.IsEnabled = false;
				lblAddenda5.IsEnabled = false;
				swAddenda5.IsEnabled = false;
				swAddenda5.IsToggled = false;
			}
			else
			{
				lblNumber5.IsEnabled = true;
				lblAddenda5.IsEnabled = true;
				swAddenda5.IsEnabled = true;
				swAddenda5.IsToggled = (objEntity1.Addenda5 > 0);
			}
			swAddenda6.IsToggled = (objEntity1.Addenda6 > 0);
			swAddenda7.IsToggled = (objEntity1.Addenda7 > 0);
			swAddenda8.IsToggled = (objEntity1.Addenda8 > 0);
			swAddenda9.IsToggled = (objEntity1.Addenda9 > 0);
			swAddenda10.IsToggled = (objEntity1.Addenda10 > 0);
		}

		public void SetData()
		{
			// Does nothing before the constructor finishes loading, so default switch states
			// cannot overwrite the stored values.
			if (bInitialized)
			{
				// Each switch that is on stores its item number and each switch that is off stores
				// 0. For example, swAddenda5 on gives Addenda5 = 8, matching its "8." label.
				// GetData's greater-than-zero test reads this back as on.
				if (swAddenda1.IsToggled) objEntity1.Addenda1 = 1; else objEntity1.Addenda1 = 0;
				if (swAddenda2.IsToggled) objEntity1.Addenda2 = 4; else objEntity1.Addenda2 = 0;
				if (swAddenda3.IsToggled) objEntity1.Addenda3 = 5; else objEntity1.Addenda3 = 0;
				if (swAddenda4.IsToggled) objEntity1.Addenda4 = 6; else objEntity1.Addenda4 = 0;
				if (swAddenda5.IsToggled) objEntity1.Addenda5 = 8; else objEntity1.Addenda5 = 0;
				if (swAddenda6.IsToggled) objEntity1.Addenda6 = 9; else objEntity1.Addenda6 = 0;
				if (swAddenda7.IsToggled) objEntity1.Addenda7 = 10; else objEntity1.Addenda7 = 0;
				if (swAddenda8.IsToggled) objEntity1.Addenda8 = 11; else objEntity1.Addenda8 = 0;
				if (swAddenda9.IsToggled) objEntity1.Addenda9 = 12; else objEntity1.Addenda9 = 0;
				if (swAddenda10.IsToggled) objEntity1.Addenda10 = 14; else objEntity1.Addenda10 = 0;
				// All three entities are returned to the module by reference, objEntity2 and
				// objEntity3 as this page received them.
				UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
			}
		}

		protected void ValidateData()
		{
			// Saves the current switch states first, so the master page validates what is on
			// screen rather than the values from the last save.
			if (bInitialized)
			{
				SetData();
				UserInterface.EnergyMasterPage.ValidateData(22, false, true);
			}
		}

		/// <summary>
		/// Only the notice and the ten descriptions change size. The number labels keep the size
		/// they were created with.
		/// </summary>
		public void LargeText_Clicked(bool bLargeText)
		{
			// Chooses FONT_SIZE_LARGE when large text is requested and FONT_SIZE otherwise.
			double dblSize = (bLargeText) ? UserInterface.FONT_SIZE_LARGE : UserInterface.FONT_SIZE;
			lblNotice.FontSize = dblSize;
			lblAddenda1.FontSize = dblSize;
			lblAddenda2.FontSize = dblSize;
			lblAddenda3.FontSize = dblSize;
			lblAddenda4.FontSize = dblSize;
			lblAddenda5.FontSize = dblSize;
			lblAddenda6.FontSize = dblSize;
			lblAddenda7.FontSize = dblSize;
			lblAddenda8.FontSize = dblSize;
			lblAddenda9.FontSize = dblSize;
			lblAddenda10.FontSize = dblSize;
		}

		/// <summary>
		/// Each of the ten switches has its own Toggled handler, wired in the constructor. Each
		/// handler checks bInitialized, so toggles raised while GetData loads the stored values are
		/// ignored. The switch values are read only when SetData runs.
		/// </summary>
		protected void swAddenda1_Toggled(object sender, ToggledEventArgs e)
        {
			if (bInitialized)
			{
			}
		}

		protected void swAddenda2_Toggled(object sender, ToggledEventArgs e)
		{
			if (bInitialized)
			{
			}
		}

		protected void swAddenda3_Toggled(object sender, ToggledEventArgs e)
		{
			if (bInitialized)
			{
			}
		}

		protected void swAddenda4_Toggled(object sender, ToggledEventArgs e)
		{
			if (bInitialized)
			{
			}
		}

		/// <summary>
		/// Handler for the item 8 switch. Under Northern Ireland this switch is disabled, so the
		/// user cannot raise it.
		/// </summary>
		protected void swAddenda5_Toggled(object sender, ToggledEventArgs e)
		{
			if (bInitialized)
			{
			}
		}

		protected void swAddenda6_Toggled(object sender, ToggledEventArgs e)
		{
			if (bInitialized)
			{
			}
		}

		protected void swAddenda7_Toggled(object sender, ToggledEventArgs e)
		{
			if (bInitialized)
			{
			}
		}

		protected void swAddenda8_Toggled(object sender, ToggledEventArgs e)
		{
			if (bInitialized)
			{
			}
		}

		protected void swAddenda9_Toggled(object sender, ToggledEventArgs e)
		{
			if (bInitialized)
			{
			}
		}

		/// <summary>
		/// Handler for the item 14 switch, the last row of the grid. It follows the same
		/// bInitialized check as the other nine.
		/// </summary>
		protected void swAddenda10_Toggled(object sender, ToggledEventArgs e)
		{
			if (bInitialized)
			{
			}
		}
	}
}
