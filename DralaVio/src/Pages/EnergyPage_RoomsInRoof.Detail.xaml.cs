/*
 * Builds a data-entry page for one roof-room record and keeps it in step with the stored entities.
 * The constructor lays out a three-column grid of labels, menu buttons, two switches and sixteen
 * numeric entries. It then calls GetData, which picks a field set on objEntity3 from
 * UserInterface.EnergyMasterPage.intPartIndex_RoomsInRoof and pushes those values through the same
 * callbacks a user edit would trigger. SetData uses the same index mapping to write the controls
 * back, and most callbacks reach it directly or through ValidateData, so the store is rewritten
 * after nearly every change. The bInitialized flag blocks every save, validation and error clear
 * while GetData is filling controls.
 */
using System;

using Xamarin.Forms;

using DralaVio.ViewModels;
using DralaVio.Common;

namespace DralaVio.Pages
{
	public partial class Energy_Detail_RoomsInRoof : ContentPage
	{
		private const string strClassName = "EnergyPage_RoomsInRoof.Detail.xaml.cs";

		/// <summary>
		/// Gate for every write path: SetData, ValidateData, RemoveError, CalculateRoofRoomsValues,
		/// RoofRoomsUValueChanged and the connected-switch handler do nothing while it is false.
		/// GetData clears it before filling controls and sets it just before its final
		/// ValidateData. The callbacks it triggers during loading therefore only change enabled
		/// states and texts, and never save half-loaded values.
		/// </summary>
		private bool bInitialized;
		/// <summary>
		/// Running grid row index, used only while the constructor places controls. Each section
		/// advances it by one, or by two where the next row is a spacer.
		/// </summary>
		private int intRow;

		private StackLayout objStackLayoutContent;
		/// <summary>
		/// Created hidden and never filled here. It exists only so that CreateDetailPage can
		/// receive it by reference together with the content stack.
		/// </summary>
		private Grid objGridSubHeader;
		private Grid objGridContent;

		// SubTitle
		private Label lblSubTitle1;

		// Insulation Type
		public LabelEx lblRoomsInRoofInsulationType;
		/// <summary>
		/// The Text of this button is the stored value itself. GetData copies the entity string
		/// into it, SetData copies it back, and Callback_RoomsInRoofInsulationType compares it
		/// against literal strings to decide which rows apply.
		/// </summary>
		private ButtonEx btnRoomsInRoofInsulationType;
		/// <summary>
		/// Its caption, "All Elements", is also the value it writes into the insulation-type button
		/// when tapped, so changing the caption changes the stored value.
		/// </summary>
		private ButtonEx btnRoomsInRoofInsulationTypeDefault;
		
		// Ceiling Insulation Thickness
		public LabelEx lblRoomsInRoofInsulationThickness;
		private ButtonEx btnRoomsInRoofInsulationThickness;

		/// <summary>
		/// The page only enables or disables this note; its text never changes.
		/// </summary>
		public LabelEx lblRoomsInRoofInsulationThicknessNotice;

		// Walls and Sloping Part Insulation Thickness
		public LabelEx lblRoomsInRoofWallInsulationThickness;
		private ButtonEx btnRoomsInRoofWallInsulationThickness;

		// Insulation Evidence
		public LabelEx lblRoomsInRoofInsulationEvidence;
		private ButtonEx btnRoomsInRoofInsulationEvidence;
		/// <summary>
		/// Its caption, "Observed", is copied verbatim into the evidence button when tapped.
		/// </summary>
		private ButtonEx btnRoomsInRoofInsulationEvidenceDefault;

		// Roof room is connected to another part of the dwelling
		private LabelEx lblRoomsInRoofConnected;
        /// <summary>
        /// Its state is saved with the record, but toggling it only closes the calculator and
        /// reruns CalculateRoofRoomsValues. The insulation-type callback disables it and turns it
        /// off in some cases.
        /// </summary>
        private Switch swRoomsInRoofConnected;
		
		// Areas and U-Values Known
		private LabelEx lblRoomsInRoofKnown;
		/// <summary>
		/// Controls the whole element table. Turning it off disables all eight element rows, writes
		/// "0" into every entry and sets the U-value evidence to "Not Applicable".
		/// </summary>
		private Switch swRoomsInRoofKnown;

		// U-Value Evidence
		public LabelEx lblRoomsInRoofUValueEvidence;
		private ButtonEx btnRoomsInRoofUValueEvidence;

		// Element Name / Area / U-Value
		private LabelEx lblColTitle1;
		private LabelEx lblColTitle2;
		private LabelEx lblColTitle3;

		// Ceiling 1
		public LabelEx lblRoomsInRoofCeiling1;
		private LabelEx lblRoomsInRoofCeiling2;

		// Sloping Roof 1
		public LabelEx lblRoomsInRoofSlope1;
		private LabelEx lblRoomsInRoofSlope2;

		// Stud 1
		public LabelEx lblRoomsInRoofStud1;
		private LabelEx lblRoomsInRoofStud2;

		// Gable 1
		public LabelEx lblRoomsInRoofGable1;
		private LabelEx lblRoomsInRoofGable2;

		// Ceiling
		private EntryEx entRoomsInRoofCeilingArea1;
		private EntryEx entRoomsInRoofCeilingArea2;

		// Sloping Roof
		private EntryEx entRoomsInRoofSlopeArea1;
		private EntryEx entRoomsInRoofSlopeArea2;

		// Stud
		private EntryEx entRoomsInRoofStudArea1;
		private EntryEx entRoomsInRoofStudArea2;

		// Gable
		private EntryEx entRoomsInRoofGableArea1;
		private EntryEx entRoomsInRoofGableArea2;

		// Ceiling
		private EntryEx entRoomsInRoofCeilingUValue1;
		private EntryEx entRoomsInRoofCeilingUValue2;

		// Sloping Roof
		private EntryEx entRoomsInRoofSlopeUValue1;
		private EntryEx entRoomsInRoofSlopeUValue2;

		// Stud
		private EntryEx entRoomsInRoofStudUValue1;
		private EntryEx entRoomsInRoofStudUValue2;

		// Gable
		private EntryEx entRoomsInRoofGableUValue1;
		private EntryEx entRoomsInRoofGableUValue2;

		/// <summary>
		/// Filled by Module_RdSAP_994.GetData and handed back whole to its SetData. The page writes
		/// only to objEntity3; objEntity1 is read only for AgeBandExtension in the insulation-type
		/// callback, and objEntity2 is passed through untouched.
		/// </summary>
		private Access.Entities.EntityRdSAPData_994_1 objEntity1;
		private Access.Entities.EntityRdSAPData_994_2 objEntity2;
		private Access.Entities.EntityRdSAPData_994_3 objEntity3;

        public void OnAppearing_Execute()
        {
            // Public entry point that reruns the appearing logic; the only work that logic does is
            // to re-register the page globally.
            OnAppearing();

        }
        protected override void OnAppearing()
		{
			base.OnAppearing();

			// Publishes this instance as the current roof-room detail page; OnDisappearing clears
			// the reference again.
			UserInterface.EnergyDetailPage_RoomsInRoof = this;
		}
		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			// Saves the on-screen values before the page goes away. This is a no-op if loading
			// never finished, because SetData checks bInitialized.
			SetData();

			// Cleared after the save, so no global reference to the departing page remains.
			UserInterface.EnergyDetailPage_RoomsInRoof = null;

			// Forces a full garbage collection once the page has dropped its global reference.
			GC.Collect();
		}
		private void Page_SizeChanged(object sender, EventArgs e)
		{
			// Runs the orientation check in UserInterface on each size change; no returned value
			// is used here.
			UserInterface.IsOrientationLandscape();
		}

		public Energy_Detail_RoomsInRoof()
		{
			// Must exist before CreateDetailPage is called at the end of the constructor, because
			// it is passed there by reference.
			objGridSubHeader = new Grid() { IsVisible = false };

			InitializeComponent();

            // Stays true through layout and the first GetData, and is cleared as the constructor's
            // last step.
            IsBusy = true;

            Padding = new Thickness(0, 0, 0, 0);

			// objGridContent (Page Content)
			objGridContent = new Grid();
			objGridContent.VerticalOptions = LayoutOptions.Fill;
			objGridContent.HorizontalOptions = LayoutOptions.Fill;

			// Twenty-six rows are defined here, and the constructor fills them by index as intRow
			// advances. Adding a control row below means inserting a definition at the matching
			// index, or everything after it shifts onto rows with the wrong heights.
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = GridLength.Auto});
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = GridLength.Auto});

			// Ceiling Insulation Thickness
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = GridLength.Auto});
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = GridLength.Auto});
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = GridLength.Auto});

			// Walls and Sloping Part Insulation Thickness
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = 66});
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = 5});

			// Roof room is connected to another part of the dwelling
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = 3});
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = 5});
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = 44});

			// Areas and U-Values Known
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = GridLength.Auto});

			// U-Value Evidence
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = 5});
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = 3});
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = 5});

			// Element Name / Area / U-Value
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = GridLength.Auto});

			// Ceiling 1
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = GridLength.Auto});
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = GridLength.Auto});

			// Sloping Roof 1
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = GridLength.Auto});
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = GridLength.Auto});

			// Stud 1
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = GridLength.Auto});
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = GridLength.Auto});

			// Gable 1
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = GridLength.Auto});
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = GridLength.Auto});

			// divider
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = 5});
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = 3});
			objGridContent.RowDefinitions.Add(new RowDefinition(){ Height = 5});

			// The 200-unit middle column matches the width of 200 passed to every menu button and
			// numeric entry. The last column takes the remaining width and holds the default
			// buttons, the notice and the U-value entries.
			objGridContent.ColumnDefinitions.Add(new ColumnDefinition() { Width = 210 });
			objGridContent.ColumnDefinitions.Add(new ColumnDefinition() { Width = 200 });
			objGridContent.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

			objGridContent.BackgroundColor = UserInterface.objColorGrid;

			objGridContent.RowSpacing = 5;
			objGridContent.ColumnSpacing = 5;

			objGridContent.Padding = new Thickness(0, 0, 0, 0);
			objGridContent.Margin = new Thickness(10, 0, 10, 10);

            intRow = 0;

            // Sub Title
            lblSubTitle1 = UserInterface.CreateLabelSubHeader("Roof Room Details", true);

			// The right index is exclusive, so 0 to 2 spans the first two columns only.
			objGridContent.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1);
			intRow++;

			// Insulation Type
			lblRoomsInRoofInsulationType = UserInterface.CreateLabelEx("Insulation Type :", true);

			objGridContent.Children.Add(lblRoomsInRoofInsulationType, 0, intRow);

			// The "(NOT RECORDED)" caption is replaced by GetData before the constructor returns.
			btnRoomsInRoofInsulationType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
			btnRoomsInRoofInsulationType.Capitals = "false";
			btnRoomsInRoofInsulationType.Clicked += btnRoomsInRoofInsulationType_OnButtonClicked;

			objGridContent.Children.Add(btnRoomsInRoofInsulationType, 1, intRow);

			// Default Button
			btnRoomsInRoofInsulationTypeDefault = UserInterface.CreateButtonInline("All Elements", true, 170);
			btnRoomsInRoofInsulationTypeDefault.HorizontalOptions = LayoutOptions.Start;
            btnRoomsInRoofInsulationTypeDefault.Capitals = "false";
            btnRoomsInRoofInsulationTypeDefault.Clicked += btnRoomsInRoofInsulationTypeDefault_OnButtonClicked;

			objGridContent.Children.Add(btnRoomsInRoofInsulationTypeDefault, 2, intRow);
			intRow++;

			// Ceiling Insulation Thickness

			BoxView objShading = UserInterface.CreateShading();
			// Shading spans all three columns and is added before the row's controls, so it is
			// drawn underneath them. Rows 2, 4, 10, 16, 18, 20 and 22 get this background.
			objGridContent.Children.Add(objShading, 0, 3, intRow, intRow + 1);

			lblRoomsInRoofInsulationThickness = UserInterface.CreateLabelEx("*Ceiling Insulation Thickness :", true);

			objGridContent.Children.Add(lblRoomsInRoofInsulationThickness, 0, intRow);

			btnRoomsInRoofInsulationThickness = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
			btnRoomsInRoofInsulationThickness.Capitals = "false";
            btnRoomsInRoofInsulationThickness.VerticalOptions = LayoutOptions.Start;
            btnRoomsInRoofInsulationThickness.Clicked += btnRoomsInRoofInsulationThickness_OnButtonClicked;

			objGridContent.Children.Add(btnRoomsInRoofInsulationThickness, 1, intRow);

			// Notice
			objShading = UserInterface.CreateShading(UserInterface.objColorBgStatus);
			// The notice cell gets its own status-coloured shading on top of the row shading in
			// column 2.
			objGridContent.Children.Add(objShading, 2, 3, intRow, intRow + 1);

			lblRoomsInRoofInsulationThicknessNotice = UserInterface.CreateLabelEx("*NOTE: This is 'Not Applicable' for a Vaulted Ceiling.", true);

			lblRoomsInRoofInsulationThicknessNotice.TextColor = UserInterface.objColorFgStatus;

			// The notice shares row 2 with the ceiling-thickness button, which is aligned to the
			// top of the cell.
			objGridContent.Children.Add(lblRoomsInRoofInsulationThicknessNotice, 2, intRow);
			intRow++;

			// Walls and Sloping Part Insulation Thickness
			lblRoomsInRoofWallInsulationThickness = UserInterface.CreateLabelEx("Wall and Sloping Part Insulation Thickness :", true);

			objGridContent.Children.Add(lblRoomsInRoofWallInsulationThickness, 0, intRow);

			btnRoomsInRoofWallInsulationThickness = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
			btnRoomsInRoofWallInsulationThickness.Capitals = "false";
            btnRoomsInRoofWallInsulationThickness.VerticalOptions = LayoutOptions.Start;
            btnRoomsInRoofWallInsulationThickness.Clicked += btnRoomsInRoofWallInsulationThickness_OnButtonClicked;

			objGridContent.Children.Add(btnRoomsInRoofWallInsulationThickness, 1, intRow);
			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent.Children.Add(objShading, 0, 3, intRow, intRow + 1);

			// Insulation Evidence
			lblRoomsInRoofInsulationEvidence = UserInterface.CreateLabelEx("Insulation Evidence :", true);

			objGridContent.Children.Add(lblRoomsInRoofInsulationEvidence, 0, intRow);

			btnRoomsInRoofInsulationEvidence = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
			btnRoomsInRoofInsulationEvidence.Capitals = "false";
			btnRoomsInRoofInsulationEvidence.Clicked += btnRoomsInRoofInsulationEvidence_OnButtonClicked;

			objGridContent.Children.Add(btnRoomsInRoofInsulationEvidence, 1, intRow);

			// Default Button
			btnRoomsInRoofInsulationEvidenceDefault = UserInterface.CreateButtonInline("Observed", true, 170);
			btnRoomsInRoofInsulationEvidenceDefault.HorizontalOptions = LayoutOptions.Start;
            btnRoomsInRoofInsulationEvidenceDefault.Capitals = "false";
            btnRoomsInRoofInsulationEvidenceDefault.Clicked += btnRoomsInRoofInsulationEvidenceDefault_OnButtonClicked;

			objGridContent.Children.Add(btnRoomsInRoofInsulationEvidenceDefault, 2, intRow);
			intRow++;

			// Roof room is connected to another part of the dwelling
			lblRoomsInRoofConnected = UserInterface.CreateLabelEx("Roof room is connected to another part of the dwelling :", true);

			objGridContent.Children.Add(lblRoomsInRoofConnected, 0, intRow);

            swRoomsInRoofConnected = UserInterface.CreateSwitch(false);
            swRoomsInRoofConnected.VerticalOptions = LayoutOptions.Center;
            swRoomsInRoofConnected.Toggled += swRoomsInRoofConnected_Toggled;

			objGridContent.Children.Add(swRoomsInRoofConnected, 1, intRow);
			// Skips spacer row 6 so the separator lands in row 7.
			intRow += 2;
			
			// divider
			BoxView objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
			objGridContent.Children.Add(objSeparator, 0, 3, intRow, intRow + 1);
			// Skips spacer row 8 so the Known switch lands in row 9.
			intRow += 2;

			// Areas and U-Values Known
			lblRoomsInRoofKnown = UserInterface.CreateLabelEx("Areas and U-Values Known :", true);

			objGridContent.Children.Add(lblRoomsInRoofKnown, 0, intRow);

			swRoomsInRoofKnown = UserInterface.CreateSwitch(false);
			swRoomsInRoofKnown.VerticalOptions = LayoutOptions.Center;
			swRoomsInRoofKnown.Toggled += swRoomsInRoofKnown_Toggled;

			objGridContent.Children.Add(swRoomsInRoofKnown, 1, intRow);
			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent.Children.Add(objShading, 0, 3, intRow, intRow + 1);

			// U-Value Evidence
			lblRoomsInRoofUValueEvidence = UserInterface.CreateLabelEx("U-Value Evidence :", true);

			objGridContent.Children.Add(lblRoomsInRoofUValueEvidence, 0, intRow);

			btnRoomsInRoofUValueEvidence = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
			btnRoomsInRoofUValueEvidence.Capitals = "false";
			btnRoomsInRoofUValueEvidence.Clicked += btnRoomsInRoofUValueEvidence_OnButtonClicked;

			objGridContent.Children.Add(btnRoomsInRoofUValueEvidence, 1, intRow);
			// Skips spacer row 11 so the separator lands in row 12.
			intRow += 2;

			// divider
			objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
			objGridContent.Children.Add(objSeparator, 0, 3, intRow, intRow + 1);
			// Skips spacer row 13 so the column titles land in row 14.
			intRow += 2;

			// Element Name / Area / U-Value
			lblColTitle1 = UserInterface.CreateLabelExSubHeader("Element Name", true);

			objGridContent.Children.Add(lblColTitle1, 0, intRow);

			lblColTitle2 = UserInterface.CreateLabelExSubHeader("Area (m²)", true);
			objGridContent.Children.Add(lblColTitle2, 1, intRow);

			lblColTitle3 = UserInterface.CreateLabelExSubHeader("U-Value (W/m²K)", true);
			objGridContent.Children.Add(lblColTitle3, 2, intRow);

			intRow++;

			// Ceiling 1
			lblRoomsInRoofCeiling1 = UserInterface.CreateLabelEx("Flat Ceiling (1) :", true);

			objGridContent.Children.Add(lblRoomsInRoofCeiling1, 0, intRow);

			entRoomsInRoofCeilingArea1 = UserInterface.CreateEntryNumeric(200);
			// Every numeric entry opens the calculator popup when focused rather than editing
			// inline. Each handler binds the popup to its own entry by reference.
			entRoomsInRoofCeilingArea1.Focused += entRoomsInRoofCeilingArea1_Focused;
			objGridContent.Children.Add(entRoomsInRoofCeilingArea1, 1, intRow);

			entRoomsInRoofCeilingUValue1 = UserInterface.CreateEntryNumeric(200);
			entRoomsInRoofCeilingUValue1.Focused += entRoomsInRoofCeilingUValue1_Focused;
			objGridContent.Children.Add(entRoomsInRoofCeilingUValue1, 2, intRow);
			intRow++;

			objShading = UserInterface.CreateShading();
			// This shading is added before the Flat Ceiling (2) controls, so the second row of
			// each element pair is the shaded one.
			objGridContent.Children.Add(objShading, 0, 3, intRow, intRow + 1);

			// Ceiling 2
			lblRoomsInRoofCeiling2 = UserInterface.CreateLabelEx("Flat Ceiling (2) :", true);

			objGridContent.Children.Add(lblRoomsInRoofCeiling2, 0, intRow);

			entRoomsInRoofCeilingArea2 = UserInterface.CreateEntryNumeric(200);
			entRoomsInRoofCeilingArea2.Focused += entRoomsInRoofCeilingArea2_Focused;
			objGridContent.Children.Add(entRoomsInRoofCeilingArea2, 1, intRow);

			entRoomsInRoofCeilingUValue2 = UserInterface.CreateEntryNumeric(200);
			entRoomsInRoofCeilingUValue2.Focused += entRoomsInRoofCeilingUValue2_Focused;
			objGridContent.Children.Add(entRoomsInRoofCeilingUValue2, 2, intRow);
			intRow++;

			// Sloping Roof 1
			lblRoomsInRoofSlope1 = UserInterface.CreateLabelEx("Sloping Roof (1) :", true);

			objGridContent.Children.Add(lblRoomsInRoofSlope1, 0, intRow);

			entRoomsInRoofSlopeArea1 = UserInterface.CreateEntryNumeric(200);
			entRoomsInRoofSlopeArea1.Focused += entRoomsInRoofSlopeArea1_Focused;
			objGridContent.Children.Add(entRoomsInRoofSlopeArea1, 1, intRow);

			entRoomsInRoofSlopeUValue1 = UserInterface.CreateEntryNumeric(200);
			entRoomsInRoofSlopeUValue1.Focused += entRoomsInRoofSlopeUValue1_Focused;
			objGridContent.Children.Add(entRoomsInRoofSlopeUValue1, 2, intRow);
			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent.Children.Add(objShading, 0, 3, intRow, intRow + 1);

			// Sloping Roof 2
			lblRoomsInRoofSlope2 = UserInterface.CreateLabelEx("Sloping Roof (2) :", true);

			objGridContent.Children.Add(lblRoomsInRoofSlope2, 0, intRow);

			entRoomsInRoofSlopeArea2 = UserInterface.CreateEntryNumeric(200);
			entRoomsInRoofSlopeArea2.Focused += entRoomsInRoofSlopeArea2_Focused;
			objGridContent.Children.Add(entRoomsInRoofSlopeArea2, 1, intRow);

			entRoomsInRoofSlopeUValue2 = UserInterface.CreateEntryNumeric(200);
			entRoomsInRoofSlopeUValue2.Focused += entRoomsInRoofSlopeUValue2_Focused;
			objGridContent.Children.Add(entRoomsInRoofSlopeUValue2, 2, intRow);
			intRow++;

			// Stud 1
			lblRoomsInRoofStud1 = UserInterface.CreateLabelEx("Stud Wall (1) :", true);

			objGridContent.Children.Add(lblRoomsInRoofStud1, 0, intRow);

			entRoomsInRoofStudArea1 = UserInterface.CreateEntryNumeric(200);
			entRoomsInRoofStudArea1.Focused += entRoomsInRoofStudArea1_Focused;
			objGridContent.Children.Add(entRoomsInRoofStudArea1, 1, intRow);

			entRoomsInRoofStudUValue1 = UserInterface.CreateEntryNumeric(200);
			entRoomsInRoofStudUValue1.Focused += entRoomsInRoofStudUValue1_Focused;
			objGridContent.Children.Add(entRoomsInRoofStudUValue1, 2, intRow);
			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent.Children.Add(objShading, 0, 3, intRow, intRow + 1);

			// Stud 2
			lblRoomsInRoofStud2 = UserInterface.CreateLabelEx("Stud Wall (2) :", true);

			objGridContent.Children.Add(lblRoomsInRoofStud2, 0, intRow);

			entRoomsInRoofStudArea2 = UserInterface.CreateEntryNumeric(200);
			entRoomsInRoofStudArea2.Focused += entRoomsInRoofStudArea2_Focused;
			objGridContent.Children.Add(entRoomsInRoofStudArea2, 1, intRow);

			entRoomsInRoofStudUValue2 = UserInterface.CreateEntryNumeric(200);
			entRoomsInRoofStudUValue2.Focused += entRoomsInRoofStudUValue2_Focused;
			objGridContent.Children.Add(entRoomsInRoofStudUValue2, 2, intRow);
			intRow++;

			// Gable 1
			lblRoomsInRoofGable1 = UserInterface.CreateLabelEx("Gable Wall (1) :", true);

			objGridContent.Children.Add(lblRoomsInRoofGable1, 0, intRow);

			entRoomsInRoofGableArea1 = UserInterface.CreateEntryNumeric(200);
			entRoomsInRoofGableArea1.Focused += entRoomsInRoofGableArea1_Focused;
			objGridContent.Children.Add(entRoomsInRoofGableArea1, 1, intRow);

			entRoomsInRoofGableUValue1 = UserInterface.CreateEntryNumeric(200);
			entRoomsInRoofGableUValue1.Focused += entRoomsInRoofGableUValue1_Focused;
			objGridContent.Children.Add(entRoomsInRoofGableUValue1, 2, intRow);
			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent.Children.Add(objShading, 0, 3, intRow, intRow + 1);

			// Gable 2
			lblRoomsInRoofGable2 = UserInterface.CreateLabelEx("Gable Wall (2) :", true);

			objGridContent.Children.Add(lblRoomsInRoofGable2, 0, intRow);

			entRoomsInRoofGableArea2 = UserInterface.CreateEntryNumeric(200);
			entRoomsInRoofGableArea2.Focused += entRoomsInRoofGableArea2_Focused;
			objGridContent.Children.Add(entRoomsInRoofGableArea2, 1, intRow);

			entRoomsInRoofGableUValue2 = UserInterface.CreateEntryNumeric(200);
			entRoomsInRoofGableUValue2.Focused += entRoomsInRoofGableUValue2_Focused;
			objGridContent.Children.Add(entRoomsInRoofGableUValue2, 2, intRow);
			// Skips spacer row 23 so the closing separator lands in row 24.
			intRow += 2;

			// divider
			objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
			objGridContent.Children.Add(objSeparator, 0, 3, intRow, intRow + 1);

			// StackLayout
			objStackLayoutContent = new StackLayout();
			objStackLayoutContent.Children.Add(objGridContent);

			objStackLayoutContent.Orientation = StackOrientation.Vertical;
			objStackLayoutContent.HorizontalOptions = LayoutOptions.Fill;
			objStackLayoutContent.VerticalOptions = LayoutOptions.Fill;
			objStackLayoutContent.BackgroundColor = UserInterface.objColorGrid;

			// CreateDetailPage receives both the hidden sub-header and the content stack by
			// reference, and its return value becomes the page content.
			Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);

			bInitialized = false;

			// First load. It fills every control from the entity slot chosen by the current part
			// index and ends by validating through the master page.
			GetData();

			bInitialized = true;

			// The size handler is attached only once content and data are in place.
			this.SizeChanged += Page_SizeChanged;
            IsBusy = false;
		}

		protected void EnableControls(bool bEnabled)
		{
		}

		/// <summary>
		/// Reloads the three entities from the module and pushes the chosen slot into the controls.
		/// After each value it calls that control's callback, in screen order, so that dependent
		/// rows are enabled, disabled or rewritten. Because bInitialized stays false until the end,
		/// none of those callbacks saves, validates or clears errors. Setting the flag true just
		/// before ValidateData makes that call save and validate once.
		/// </summary>
		public void GetData()
		{
			bInitialized = false;

			UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);

			string strRoofRoomsInsulationType;
			string strRoofRoomsInsulationThickness;
			string strRoofRoomsWallInsulationThickness;
			string strRoofRoomsInsulationEvidence;

			bool bRoofRoomConnected;
			bool bRoofRoomsKnown;

			string strRoofRoomsUValueEvidence;

			double dRoofRoomsCeilingArea1;
			double dRoofRoomsCeilingArea2;

			double dRoofRoomsSlopeArea1;
			double dRoofRoomsSlopeArea2;

			double dRoofRoomsStudArea1;
			double dRoofRoomsStudArea2;

			double dRoofRoomsGableArea1;
			double dRoofRoomsGableArea2;

			double dRoofRoomsCeilingUValue1;
			double dRoofRoomsCeilingUValue2;

			double dRoofRoomsSlopeUValue1;
			double dRoofRoomsSlopeUValue2;

			double dRoofRoomsStudUValue1;
			double dRoofRoomsStudUValue2;

			double dRoofRoomsGableUValue1;
			double dRoofRoomsGableUValue2;

			// Part index 2 to 5 select the Extension, Extension2, Extension3 and Extension4 field
			// sets; any other value, including 0 and 1, reads the Main set. For example, index 3
			// reads RoomsInRoofCeilingArea1Extension2. SetData uses the same mapping, so the two
			// switches must change together.
			switch (UserInterface.EnergyMasterPage.intPartIndex_RoomsInRoof)
			{
				case 2:
					strRoofRoomsInsulationType = objEntity3.RoomsInRoofInsulationTypeExtension;
					strRoofRoomsInsulationThickness = objEntity3.RoomsInRoofInsulationThicknessExtension;
					strRoofRoomsWallInsulationThickness = objEntity3.RoomsInRoofWallInsulationThicknessExtension;
					strRoofRoomsInsulationEvidence = objEntity3.RoomsInRoofInsulationEvidenceExtension;

					bRoofRoomConnected = objEntity3.RoomsInRoofConnectedExtension;
					bRoofRoomsKnown = objEntity3.RoomsInRoofKnownExtension;

					strRoofRoomsUValueEvidence = objEntity3.RoomsInRoofUValueEvidenceExtension;

					dRoofRoomsCeilingArea1 = objEntity3.RoomsInRoofCeilingArea1Extension;
					dRoofRoomsCeilingArea2 = objEntity3.RoomsInRoofCeilingArea2Extension;

					dRoofRoomsSlopeArea1 = objEntity3.RoomsInRoofSlopeArea1Extension;
					dRoofRoomsSlopeArea2 = objEntity3.RoomsInRoofSlopeArea2Extension;

					dRoofRoomsStudArea1 = objEntity3.RoomsInRoofStudArea1Extension;
					dRoofRoomsStudArea2 = objEntity3.RoomsInRoofStudArea2Extension;

					dRoofRoomsGableArea1 = objEntity3.RoomsInRoofGableArea1Extension;
					dRoofRoomsGableArea2 = objEntity3.RoomsInRoofGableArea2Extension;

					dRoofRoomsCeilingUValue1 = objEntity3.RoomsInRoofCeilingUValue1Extension;
					dRoofRoomsCeilingUValue2 = objEntity3.RoomsInRoofCeilingUValue2Extension;

					dRoofRoomsSlopeUValue1 = objEntity3.RoomsInRoofSlopeUValue1Extension;
					dRoofRoomsSlopeUValue2 = objEntity3.RoomsInRoofSlopeUValue2Extension;

					dRoofRoomsStudUValue1 = objEntity3.RoomsInRoofStudUValue1Extension;
					dRoofRoomsStudUValue2 = objEntity3.RoomsInRoofStudUValue2Extension;

					dRoofRoomsGableUValue1 = objEntity3.RoomsInRoofGableUValue1Extension;
					dRoofRoomsGableUValue2 = objEntity3.RoomsInRoofGableUValue2Extension;
					break;

				case 3:
					strRoofRoomsInsulationType = objEntity3.RoomsInRoofInsulationTypeExtension2;
					strRoofRoomsInsulationThickness = objEntity3.RoomsInRoofInsulationThicknessExtension2;
					strRoofRoomsWallInsulationThickness = objEntity3.RoomsInRoofWallInsulationThicknessExtension2;
					strRoofRoomsInsulationEvidence = objEntity3.RoomsInRoofInsulationEvidenceExtension2;

					bRoofRoomConnected = objEntity3.RoomsInRoofConnectedExtension2;
					bRoofRoomsKnown = objEntity3.RoomsInRoofKnownExtension2;

					strRoofRoomsUValueEvidence = objEntity3.RoomsInRoofUValueEvidenceExtension2;

					dRoofRoomsCeilingArea1 = objEntity3.RoomsInRoofCeilingArea1Extension2;
					dRoofRoomsCeilingArea2 = objEntity3.RoomsInRoofCeilingArea2Extension2;

					dRoofRoomsSlopeArea1 = objEntity3.RoomsInRoofSlopeArea1Extension2;
					dRoofRoomsSlopeArea2 = objEntity3.RoomsInRoofSlopeArea2Extension2;

					dRoofRoomsStudArea1 = objEntity3.RoomsInRoofStudArea1Extension2;
					dRoofRoomsStudArea2 = objEntity3.RoomsInRoofStudArea2Extension2;

					dRoofRoomsGableArea1 = objEntity3.RoomsInRoofGableArea1Extension2;
					dRoofRoomsGableArea2 = objEntity3.RoomsInRoofGableArea2Extension2;

					dRoofRoomsCeilingUValue1 = objEntity3.RoomsInRoofCeilingUValue1Extension2;
					dRoofRoomsCeilingUValue2 = objEntity3.RoomsInRoofCeilingUValue2Extension2;

					dRoofRoomsSlopeUValue1 = objEntity3.RoomsInRoofSlopeUValue1Extension2;
					dRoofRoomsSlopeUValue2 = objEntity3.RoomsInRoofSlopeUValue2Extension2;

					dRoofRoomsStudUValue1 = objEntity3.RoomsInRoofStudUValue1Extension2;
					dRoofRoomsStudUValue2 = objEntity3.RoomsInRoofStudUValue2Extension2;

					dRoofRoomsGableUValue1 = objEntity3.RoomsInRoofGableUValue1Extension2;
					dRoofRoomsGableUValue2 = objEntity3.RoomsInRoofGableUValue2Extension2;
					break;

				case 4:
					strRoofRoomsInsulationType = objEntity3.RoomsInRoofInsulationTypeExtension3;
					strRoofRoomsInsulationThickness = objEntity3.RoomsInRoofInsulationThicknessExtension3;
					strRoofRoomsWallInsulationThickness = objEntity3.RoomsInRoofWallInsulationThicknessExtension3;
					strRoofRoomsInsulationEvidence = objEntity3.RoomsInRoofInsulationEvidenceExtension3;

					bRoofRoomConnected = objEntity3.RoomsInRoofConnectedExtension3;
					bRoofRoomsKnown = objEntity3.RoomsInRoofKnownExtension3;

					strRoofRoomsUValueEvidence = objEntity3.RoomsInRoofUValueEvidenceExtension3;

					dRoofRoomsCeilingArea1 = objEntity3.RoomsInRoofCeilingArea1Extension3;
					dRoofRoomsCeilingArea2 = objEntity3.RoomsInRoofCeilingArea2Extension3;

					dRoofRoomsSlopeArea1 = objEntity3.RoomsInRoofSlopeArea1Extension3;
					dRoofRoomsSlopeArea2 = objEntity3.RoomsInRoofSlopeArea2Extension3;

					dRoofRoomsStudArea1 = objEntity3.RoomsInRoofStudArea1Extension3;
					dRoofRoomsStudArea2 = objEntity3.RoomsInRoofStudArea2Extension3;

					dRoofRoomsGableArea1 = objEntity3.RoomsInRoofGableArea1Extension3;
					dRoofRoomsGableArea2 = objEntity3.RoomsInRoofGableArea2Extension3;

					dRoofRoomsCeilingUValue1 = objEntity3.RoomsInRoofCeilingUValue1Extension3;
					dRoofRoomsCeilingUValue2 = objEntity3.RoomsInRoofCeilingUValue2Extension3;

					dRoofRoomsSlopeUValue1 = objEntity3.RoomsInRoofSlopeUValue1Extension3;
					dRoofRoomsSlopeUValue2 = objEntity3.RoomsInRoofSlopeUValue2Extension3;

					dRoofRoomsStudUValue1 = objEntity3.RoomsInRoofStudUValue1Extension3;
					dRoofRoomsStudUValue2 = objEntity3.RoomsInRoofStudUValue2Extension3;

					dRoofRoomsGableUValue1 = objEntity3.RoomsInRoofGableUValue1Extension3;
					dRoofRoomsGableUValue2 = objEntity3.RoomsInRoofGableUValue2Extension3;
					break;

				case 5:
					strRoofRoomsInsulationType = objEntity3.RoomsInRoofInsulationTypeExtension4;
					strRoofRoomsInsulationThickness = objEntity3.RoomsInRoofInsulationThicknessExtension4;
					strRoofRoomsWallInsulationThickness = objEntity3.RoomsInRoofWallInsulationThicknessExtension4;
					strRoofRoomsInsulationEvidence = objEntity3.RoomsInRoofInsulationEvidenceExtension4;

					bRoofRoomConnected = objEntity3.RoomsInRoofConnectedExtension4;
					bRoofRoomsKnown = objEntity3.RoomsInRoofKnownExtension4;

					strRoofRoomsUValueEvidence = objEntity3.RoomsInRoofUValueEvidenceExtension4;

					dRoofRoomsCeilingArea1 = objEntity3.RoomsInRoofCeilingArea1Extension4;
					dRoofRoomsCeilingArea2 = objEntity3.RoomsInRoofCeilingArea2Extension4;

					dRoofRoomsSlopeArea1 = objEntity3.RoomsInRoofSlopeArea1Extension4;
					dRoofRoomsSlopeArea2 = objEntity3.RoomsInRoofSlopeArea2Extension4;

					dRoofRoomsStudArea1 = objEntity3.RoomsInRoofStudArea1Extension4;
					dRoofRoomsStudArea2 = objEntity3.RoomsInRoofStudArea2Extension4;

					dRoofRoomsGableArea1 = objEntity3.RoomsInRoofGableArea1Extension4;
					dRoofRoomsGableArea2 = objEntity3.RoomsInRoofGableArea2Extension4;

					dRoofRoomsCeilingUValue1 = objEntity3.RoomsInRoofCeilingUValue1Extension4;
					dRoofRoomsCeilingUValue2 = objEntity3.RoomsInRoofCeilingUValue2Extension4;

					dRoofRoomsSlopeUValue1 = objEntity3.RoomsInRoofSlopeUValue1Extension4;
					dRoofRoomsSlopeUValue2 = objEntity3.RoomsInRoofSlopeUValue2Extension4;

					dRoofRoomsStudUValue1 = objEntity3.RoomsInRoofStudUValue1Extension4;
					dRoofRoomsStudUValue2 = objEntity3.RoomsInRoofStudUValue2Extension4;

					dRoofRoomsGableUValue1 = objEntity3.RoomsInRoofGableUValue1Extension4;
					dRoofRoomsGableUValue2 = objEntity3.RoomsInRoofGableUValue2Extension4;
					break;

				default:
					strRoofRoomsInsulationType = objEntity3.RoomsInRoofInsulationTypeMain;
					strRoofRoomsInsulationThickness = objEntity3.RoomsInRoofInsulationThicknessMain;
					strRoofRoomsWallInsulationThickness = objEntity3.RoomsInRoofWallInsulationThicknessMain;
					strRoofRoomsInsulationEvidence = objEntity3.RoomsInRoofInsulationEvidenceMain;

					bRoofRoomConnected = objEntity3.RoomsInRoofConnectedMain;
					bRoofRoomsKnown = objEntity3.RoomsInRoofKnownMain;

					strRoofRoomsUValueEvidence = objEntity3.RoomsInRoofUValueEvidenceMain;

					dRoofRoomsCeilingArea1 = objEntity3.RoomsInRoofCeilingArea1Main;
					dRoofRoomsCeilingArea2 = objEntity3.RoomsInRoofCeilingArea2Main;

					dRoofRoomsSlopeArea1 = objEntity3.RoomsInRoofSlopeArea1Main;
					dRoofRoomsSlopeArea2 = objEntity3.RoomsInRoofSlopeArea2Main;

					dRoofRoomsStudArea1 = objEntity3.RoomsInRoofStudArea1Main;
					dRoofRoomsStudArea2 = objEntity3.RoomsInRoofStudArea2Main;

					dRoofRoomsGableArea1 = objEntity3.RoomsInRoofGableArea1Main;
					dRoofRoomsGableArea2 = objEntity3.RoomsInRoofGableArea2Main;

					dRoofRoomsCeilingUValue1 = objEntity3.RoomsInRoofCeilingUValue1Main;
					dRoofRoomsCeilingUValue2 = objEntity3.RoomsInRoofCeilingUValue2Main;

					dRoofRoomsSlopeUValue1 = objEntity3.RoomsInRoofSlopeUValue1Main;
					dRoofRoomsSlopeUValue2 = objEntity3.RoomsInRoofSlopeUValue2Main;

					dRoofRoomsStudUValue1 = objEntity3.RoomsInRoofStudUValue1Main;
					dRoofRoomsStudUValue2 = objEntity3.RoomsInRoofStudUValue2Main;

					dRoofRoomsGableUValue1 = objEntity3.RoomsInRoofGableUValue1Main;
					dRoofRoomsGableUValue2 = objEntity3.RoomsInRoofGableUValue2Main;
					break;
			}

			// Insulation Type
			btnRoomsInRoofInsulationType.Text = strRoofRoomsInsulationType;

			// Runs before the thickness, evidence and switch values are loaded. Later assignments
			// overwrite any "Not Applicable" text or switch-off this callback writes, so the
			// stored values win and only the enabled states it sets remain.
			Callback_RoomsInRoofInsulationType();

			// Ceiling Insulation Thickness
			btnRoomsInRoofInsulationThickness.Text = strRoofRoomsInsulationThickness;

			// Does nothing while loading, because both the CalculateRoofRoomsValues and
			// RemoveError calls inside are gated on bInitialized. The same holds for the other
			// text callbacks in this method.
			Callback_RoomsInRoofInsulationThickness();

			// Walls and Sloping Part Insulation Thickness
			btnRoomsInRoofWallInsulationThickness.Text = strRoofRoomsWallInsulationThickness;

			Callback_RoomsInRoofWallInsulationThickness();

			// Insulation Evidence
			btnRoomsInRoofInsulationEvidence.Text = strRoofRoomsInsulationEvidence;

			Callback_RoomsInRoofInsulationEvidence();

			// Roof room is connected to another part of the dwelling
			swRoomsInRoofConnected.IsToggled = bRoofRoomConnected;

			// Setting IsToggled raises Toggled only when the value actually changes, so the
			// handler is also called directly to cover an unchanged value. With bInitialized
			// false, that handler does nothing.
			swRoomsInRoofConnected_Toggled(new object(), new ToggledEventArgs(bRoofRoomConnected));

			// Areas and U-Values Known
			swRoomsInRoofKnown.IsToggled = bRoofRoomsKnown;

			// Unlike the connected handler, this one updates enabled states and may zero every
			// entry even while loading. The stored evidence and entry values assigned after it
			// then replace those zeros.
			swRoomsInRoofKnown_Toggled(new object(), new ToggledEventArgs(bRoofRoomsKnown));

			// U-Value Evidence
			btnRoomsInRoofUValueEvidence.Text = strRoofRoomsUValueEvidence;

			// Loaded after the Known handler, so a stored evidence value replaces the "Not
			// Applicable" that the handler writes when the switch is off.
			Callback_RoomsInRoofUValueEvidence();

			// Areas
			// Ceiling
			entRoomsInRoofCeilingArea1.Text = dRoofRoomsCeilingArea1.ToString();

			// Acts only when the Known switch is on and loading has finished, so during GetData it
			// never clamps.
			Callback_RoomsInRoofCeilingArea1();

			entRoomsInRoofCeilingArea2.Text = dRoofRoomsCeilingArea2.ToString();

			Callback_RoomsInRoofCeilingArea2();

			// Sloping Roof
			entRoomsInRoofSlopeArea1.Text = dRoofRoomsSlopeArea1.ToString();

			Callback_RoomsInRoofSlopeArea1();

			entRoomsInRoofSlopeArea2.Text = dRoofRoomsSlopeArea2.ToString();

			Callback_RoomsInRoofSlopeArea2();

			// Stud
			entRoomsInRoofStudArea1.Text = dRoofRoomsStudArea1.ToString();

			Callback_RoomsInRoofStudArea1();

			entRoomsInRoofStudArea2.Text = dRoofRoomsStudArea2.ToString();

			Callback_RoomsInRoofStudArea2();

			// Gable
			entRoomsInRoofGableArea1.Text = dRoofRoomsGableArea1.ToString();

			Callback_RoomsInRoofGableArea1();

			entRoomsInRoofGableArea2.Text = dRoofRoomsGableArea2.ToString();

			Callback_RoomsInRoofGableArea2();

			// U-Values
			// Ceiling
			entRoomsInRoofCeilingUValue1.Text = dRoofRoomsCeilingUValue1.ToString();

			Callback_RoomsInRoofCeilingUValue1();

			entRoomsInRoofCeilingUValue2.Text = dRoofRoomsCeilingUValue2.ToString();

			Callback_RoomsInRoofCeilingUValue2();

			// Sloping Roof
			entRoomsInRoofSlopeUValue1.Text = dRoofRoomsSlopeUValue1.ToString();

			Callback_RoomsInRoofSlopeUValue1();

			entRoomsInRoofSlopeUValue2.Text = dRoofRoomsSlopeUValue2.ToString();

			Callback_RoomsInRoofSlopeUValue2();

			// Stud
			entRoomsInRoofStudUValue1.Text = dRoofRoomsStudUValue1.ToString();

			Callback_RoomsInRoofStudUValue1();

			entRoomsInRoofStudUValue2.Text = dRoofRoomsStudUValue2.ToString();

			Callback_RoomsInRoofStudUValue2();

			// Gable
			entRoomsInRoofGableUValue1.Text = dRoofRoomsGableUValue1.ToString();

			Callback_RoomsInRoofGableUValue1();

			entRoomsInRoofGableUValue2.Text = dRoofRoomsGableUValue2.ToString();

			Callback_RoomsInRoofGableUValue2();

			// Set before ValidateData, because ValidateData and the SetData inside it skip their
			// work while the flag is false.
			bInitialized = true;

			ValidateData();
		}
		public void SetData()
		{
			if (bInitialized)
			{
				switch (UserInterface.EnergyMasterPage.intPartIndex_RoomsInRoof)
				{
					case 2:
						objEntity3.RoomsInRoofInsulationTypeExtension = btnRoomsInRoofInsulationType.Text;
						objEntity3.RoomsInRoofInsulationThicknessExtension = btnRoomsInRoofInsulationThickness.Text;
						objEntity3.RoomsInRoofWallInsulationThicknessExtension = btnRoomsInRoofWallInsulationThickness.Text;
						objEntity3.RoomsInRoofInsulationEvidenceExtension = btnRoomsInRoofInsulationEvidence.Text;

						// A disabled switch still saves its IsToggled value; enabled state is not
						// stored.
						objEntity3.RoomsInRoofConnectedExtension = swRoomsInRoofConnected.IsToggled;
						objEntity3.RoomsInRoofKnownExtension = swRoomsInRoofKnown.IsToggled;
						objEntity3.RoomsInRoofUValueEvidenceExtension = btnRoomsInRoofUValueEvidence.Text;

						objEntity3.RoomsInRoofCeilingArea1Extension = Convert.ToDouble(entRoomsInRoofCeilingArea1.Text);
						objEntity3.RoomsInRoofCeilingArea2Extension = Convert.ToDouble(entRoomsInRoofCeilingArea2.Text);

						objEntity3.RoomsInRoofSlopeArea1Extension = Convert.ToDouble(entRoomsInRoofSlopeArea1.Text);
						objEntity3.RoomsInRoofSlopeArea2Extension = Convert.ToDouble(entRoomsInRoofSlopeArea2.Text);

						objEntity3.RoomsInRoofStudArea1Extension = Convert.ToDouble(entRoomsInRoofStudArea1.Text);
						objEntity3.RoomsInRoofStudArea2Extension = Convert.ToDouble(entRoomsInRoofStudArea2.Text);

						objEntity3.RoomsInRoofGableArea1Extension = Convert.ToDouble(entRoomsInRoofGableArea1.Text);
						objEntity3.RoomsInRoofGableArea2Extension = Convert.ToDouble(entRoomsInRoofGableArea2.Text);

						objEntity3.RoomsInRoofCeilingUValue1Extension = Convert.ToDouble(entRoomsInRoofCeilingUValue1.Text);
						objEntity3.RoomsInRoofCeilingUValue2Extension = Convert.ToDouble(entRoomsInRoofCeilingUValue2.Text);

						objEntity3.RoomsInRoofSlopeUValue1Extension = Convert.ToDouble(entRoomsInRoofSlopeUValue1.Text);
						objEntity3.RoomsInRoofSlopeUValue2Extension = Convert.ToDouble(entRoomsInRoofSlopeUValue2.Text);

						objEntity3.RoomsInRoofStudUValue1Extension = Convert.ToDouble(entRoomsInRoofStudUValue1.Text);
						objEntity3.RoomsInRoofStudUValue2Extension = Convert.ToDouble(entRoomsInRoofStudUValue2.Text);

						objEntity3.RoomsInRoofGableUValue1Extension = Convert.ToDouble(entRoomsInRoofGableUValue1.Text);
						objEntity3.RoomsInRoofGableUValue2Extension = Convert.ToDouble(entRoomsInRoofGableUValue2.Text);
						break;

					case 3:
						objEntity3.RoomsInRoofInsulationTypeExtension2 = btnRoomsInRoofInsulationType.Text;
						objEntity3.RoomsInRoofInsulationThicknessExtension2 = btnRoomsInRoofInsulationThickness.Text;
						objEntity3.RoomsInRoofWallInsulationThicknessExtension2 = btnRoomsInRoofWallInsulationThickness.Text;
						objEntity3.RoomsInRoofInsulationEvidenceExtension2 = btnRoomsInRoofInsulationEvidence.Text;

						objEntity3.RoomsInRoofConnectedExtension2 = swRoomsInRoofConnected.IsToggled;
						objEntity3.RoomsInRoofKnownExtension2 = swRoomsInRoofKnown.IsToggled;
						objEntity3.RoomsInRoofUValueEvidenceExtension2 = btnRoomsInRoofUValueEvidence.Text;

						objEntity3.RoomsInRoofCeilingArea1Extension2 = Convert.ToDouble(entRoomsInRoofCeilingArea1.Text);
						objEntity3.RoomsInRoofCeilingArea2Extension2 = Convert.ToDouble(entRoomsInRoofCeilingArea2.Text);

						objEntity3.RoomsInRoofSlopeArea1Extension2 = Convert.ToDouble(entRoomsInRoofSlopeArea1.Text);
						objEntity3.RoomsInRoofSlopeArea2Extension2 = Convert.ToDouble(entRoomsInRoofSlopeArea2.Text);

						objEntity3.RoomsInRoofStudArea1Extension2 = Convert.ToDouble(entRoomsInRoofStudArea1.Text);
						objEntity3.RoomsInRoofStudArea2Extension2 = Convert.ToDouble(entRoomsInRoofStudArea2.Text);

						objEntity3.RoomsInRoofGableArea1Extension2 = Convert.ToDouble(entRoomsInRoofGableArea1.Text);
						objEntity3.RoomsInRoofGableArea2Extension2 = Convert.ToDouble(entRoomsInRoofGableArea2.Text);

						objEntity3.RoomsInRoofCeilingUValue1Extension2 = Convert.ToDouble(entRoomsInRoofCeilingUValue1.Text);
						objEntity3.RoomsInRoofCeilingUValue2Extension2 = Convert.ToDouble(entRoomsInRoofCeilingUValue2.Text);

						objEntity3.RoomsInRoofSlopeUValue1Extension2 = Convert.ToDouble(entRoomsInRoofSlopeUValue1.Text);
						objEntity3.RoomsInRoofSlopeUValue2Extension2 = Convert.ToDouble(entRoomsInRoofSlopeUValue2.Text);

						objEntity3.RoomsInRoofStudUValue1Extension2 = Convert.ToDouble(entRoomsInRoofStudUValue1.Text);
						objEntity3.RoomsInRoofStudUValue2Extension2 = Convert.ToDouble(entRoomsInRoofStudUValue2.Text);

						objEntity3.RoomsInRoofGableUValue1Extension2 = Convert.ToDouble(entRoomsInRoofGableUValue1.Text);
						objEntity3.RoomsInRoofGableUValue2Extension2 = Convert.ToDouble(entRoomsInRoofGableUValue2.Text);
						break;

					case 4:
						objEntity3.RoomsInRoofInsulationTypeExtension3 = btnRoomsInRoofInsulationType.Text;
						objEntity3.RoomsInRoofInsulationThicknessExtension3 = btnRoomsInRoofInsulationThickness.Text;
						objEntity3.RoomsInRoofWallInsulationThicknessExtension3 = btnRoomsInRoofWallInsulationThickness.Text;
						objEntity3.RoomsInRoofInsulationEvidenceExtension3 = btnRoomsInRoofInsulationEvidence.Text;
						
						objEntity3.RoomsInRoofConnectedExtension3 = swRoomsInRoofConnected.IsToggled;
						objEntity3.RoomsInRoofKnownExtension3 = swRoomsInRoofKnown.IsToggled;
						objEntity3.RoomsInRoofUValueEvidenceExtension3 = btnRoomsInRoofUValueEvidence.Text;

						objEntity3.RoomsInRoofCeilingArea1Extension3 = Convert.ToDouble(entRoomsInRoofCeilingArea1.Text);
						objEntity3.RoomsInRoofCeilingArea2Extension3 = Convert.ToDouble(entRoomsInRoofCeilingArea2.Text);

						objEntity3.RoomsInRoofSlopeArea1Extension3 = Convert.ToDouble(entRoomsInRoofSlopeArea1.Text);
						objEntity3.RoomsInRoofSlopeArea2Extension3 = Convert.ToDouble(entRoomsInRoofSlopeArea2.Text);

						objEntity3.RoomsInRoofStudArea1Extension3 = Convert.ToDouble(entRoomsInRoofStudArea1.Text);
						objEntity3.RoomsInRoofStudArea2Extension3 = Convert.ToDouble(entRoomsInRoofStudArea2.Text);

						objEntity3.RoomsInRoofGableArea1Extension3 = Convert.ToDouble(entRoomsInRoofGableArea1.Text);
						objEntity3.RoomsInRoofGableArea2Extension3 = Convert.ToDouble(entRoomsInRoofGableArea2.Text);

						objEntity3.RoomsInRoofCeilingUValue1Extension3 = Convert.ToDouble(entRoomsInRoofCeilingUValue1.Text);
						objEntity3.RoomsInRoofCeilingUValue2Extension3 = Convert.ToDouble(entRoomsInRoofCeilingUValue2.Text);

						objEntity3.RoomsInRoofSlopeUValue1Extension3 = Convert.ToDouble(entRoomsInRoofSlopeUValue1.Text);
						objEntity3.RoomsInRoofSlopeUValue2Extension3 = Convert.ToDouble(entRoomsInRoofSlopeUValue2.Text);

						objEntity3.RoomsInRoofStudUValue1Extension3 = Convert.ToDouble(entRoomsInRoofStudUValue1.Text);
						objEntity3.RoomsInRoofStudUValue2Extension3 = Convert.ToDouble(entRoomsInRoofStudUValue2.Text);

						objEntity3.RoomsInRoofGableUValue1Extension3 = Convert.ToDouble(entRoomsInRoofGableUValue1.Text);
						objEntity3.RoomsInRoofGableUValue2Extension3 = Convert.ToDouble(entRoomsInRoofGableUValue2.Text);
						break;

					case 5:
						objEntity3.RoomsInRoofInsulationTypeExtension4 = btnRoomsInRoofInsulationType.Text;
						objEntity3.RoomsInRoofInsulationThicknessExtension4 = btnRoomsInRoofInsulationThickness.Text;
						objEntity3.RoomsInRoofWallInsulationThicknessExtension4 = btnRoomsInRoofWallInsulationThickness.Text;
						objEntity3.RoomsInRoofInsulationEvidenceExtension4 = btnRoomsInRoofInsulationEvidence.Text;
						
						objEntity3.RoomsInRoofConnectedExtension4 = swRoomsInRoofConnected.IsToggled;
						objEntity3.RoomsInRoofKnownExtension4 = swRoomsInRoofKnown.IsToggled;
						objEntity3.RoomsInRoofUValueEvidenceExtension4 = btnRoomsInRoofUValueEvidence.Text;

						objEntity3.RoomsInRoofCeilingArea1Extension4 = Convert.ToDouble(entRoomsInRoofCeilingArea1.Text);
						objEntity3.RoomsInRoofCeilingArea2Extension4 = Convert.ToDouble(entRoomsInRoofCeilingArea2.Text);

						objEntity3.RoomsInRoofSlopeArea1Extension4 = Convert.ToDouble(entRoomsInRoofSlopeArea1.Text);
						objEntity3.RoomsInRoofSlopeArea2Extension4 = Convert.ToDouble(entRoomsInRoofSlopeArea2.Text);

						objEntity3.RoomsInRoofStudArea1Extension4 = Convert.ToDouble(entRoomsInRoofStudArea1.Text);
						objEntity3.RoomsInRoofStudArea2Extension4 = Convert.ToDouble(entRoomsInRoofStudArea2.Text);

						objEntity3.RoomsInRoofGableArea1Extension4 = Convert.ToDouble(entRoomsInRoofGableArea1.Text);
						objEntity3.RoomsInRoofGableArea2Extension4 = Convert.ToDouble(entRoomsInRoofGableArea2.Text);

						objEntity3.RoomsInRoofCeilingUValue1Extension4 = Convert.ToDouble(entRoomsInRoofCeilingUValue1.Text);
						objEntity3.RoomsInRoofCeilingUValue2Extension4 = Convert.ToDouble(entRoomsInRoofCeilingUValue2.Text);

						objEntity3.RoomsInRoofSlopeUValue1Extension4 = Convert.ToDouble(entRoomsInRoofSlopeUValue1.Text);
						objEntity3.RoomsInRoofSlopeUValue2Extension4 = Convert.ToDouble(entRoomsInRoofSlopeUValue2.Text);

						objEntity3.RoomsInRoofStudUValue1Extension4 = Convert.ToDouble(entRoomsInRoofStudUValue1.Text);
						objEntity3.RoomsInRoofStudUValue2Extension4 = Convert.ToDouble(entRoomsInRoofStudUValue2.Text);

						objEntity3.RoomsInRoofGableUValue1Extension4 = Convert.ToDouble(entRoomsInRoofGableUValue1.Text);
						objEntity3.RoomsInRoofGableUValue2Extension4 = Convert.ToDouble(entRoomsInRoofGableUValue2.Text);
						break;

					default:
						// Part indexes outside 2 to 5 write into the Main field set, matching the
						// default branch in GetData.
						objEntity3.RoomsInRoofInsulationTypeMain = btnRoomsInRoofInsulationType.Text;
						objEntity3.RoomsInRoofInsulationThicknessMain = btnRoomsInRoofInsulationThickness.Text;
						objEntity3.RoomsInRoofWallInsulationThicknessMain = btnRoomsInRoofWallInsulationThickness.Text;
						objEntity3.RoomsInRoofInsulationEvidenceMain = btnRoomsInRoofInsulationEvidence.Text;
						
						objEntity3.RoomsInRoofConnectedMain = swRoomsInRoofConnected.IsToggled;
						objEntity3.RoomsInRoofKnownMain = swRoomsInRoofKnown.IsToggled;
						objEntity3.RoomsInRoofUValueEvidenceMain = btnRoomsInRoofUValueEvidence.Text;

						objEntity3.RoomsInRoofCeilingArea1Main = Convert.ToDouble(entRoomsInRoofCeilingArea1.Text);
						objEntity3.RoomsInRoofCeilingArea2Main = Convert.ToDouble(entRoomsInRoofCeilingArea2.Text);

						objEntity3.RoomsInRoofSlopeArea1Main = Convert.ToDouble(entRoomsInRoofSlopeArea1.Text);
						objEntity3.RoomsInRoofSlopeArea2Main = Convert.ToDouble(entRoomsInRoofSlopeArea2.Text);

						objEntity3.RoomsInRoofStudArea1Main = Convert.ToDouble(entRoomsInRoofStudArea1.Text);
						objEntity3.RoomsInRoofStudArea2Main = Convert.ToDouble(entRoomsInRoofStudArea2.Text);

						objEntity3.RoomsInRoofGableArea1Main = Convert.ToDouble(entRoomsInRoofGableArea1.Text);
						objEntity3.RoomsInRoofGableArea2Main = Convert.ToDouble(entRoomsInRoofGableArea2.Text);

						objEntity3.RoomsInRoofCeilingUValue1Main = Convert.ToDouble(entRoomsInRoofCeilingUValue1.Text);
						objEntity3.RoomsInRoofCeilingUValue2Main = Convert.ToDouble(entRoomsInRoofCeilingUValue2.Text);

						objEntity3.RoomsInRoofSlopeUValue1Main = Convert.ToDouble(entRoomsInRoofSlopeUValue1.Text);
						objEntity3.RoomsInRoofSlopeUValue2Main = Convert.ToDouble(entRoomsInRoofSlopeUValue2.Text);

						objEntity3.RoomsInRoofStudUValue1Main = Convert.ToDouble(entRoomsInRoofStudUValue1.Text);
						objEntity3.RoomsInRoofStudUValue2Main = Convert.ToDouble(entRoomsInRoofStudUValue2.Text);

						objEntity3.RoomsInRoofGableUValue1Main = Convert.ToDouble(entRoomsInRoofGableUValue1.Text);
						objEntity3.RoomsInRoofGableUValue2Main = Convert.ToDouble(entRoomsInRoofGableUValue2.Text);
						break;
				}

				// objEntity1 and objEntity2 go back as loaded, because this page never assigns to
				// them.
				UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
			}
		}
		/// <summary>
		/// Saves first, so the stored entity matches the controls when the master page runs its
		/// validation.
		/// </summary>
		protected void ValidateData()
		{
			if (bInitialized)
			{
				SetData();

				UserInterface.EnergyMasterPage.ValidateData(12, false, true);
			}
		}

		/// <summary>
		/// Error markers are only removed once loading is over, so during GetData each label keeps
		/// whatever error state it had.
		/// </summary>
		protected void RemoveError(ref LabelEx lbl)
		{
			if (bInitialized)
			{
				UserInterface.LabelEx_RemoveError(ref lbl);
			}
		}
		/// <summary>
		/// Switches between two text scales: 18 for fonts and 46 for control height when bLargeText
		/// is true, 14 and 38 otherwise. Labels and inputs use separate size variables but
		/// currently get the same value. The notice label and the two switches are not changed.
		/// </summary>
		public void LargeText_Clicked(bool bLargeText)
		{
			double dFontSize;
			double dFontSizeEntry;
			int intButtonHeight;

			if (bLargeText)
			{
				dFontSize = 18;
				dFontSizeEntry = 18;

				intButtonHeight = 46;
			}
			else
			{
				dFontSize = 14;
				dFontSizeEntry = 14;

				intButtonHeight = 38;
			}

			lblSubTitle1.FontSize = dFontSize;

			// Insulation Type
			lblRoomsInRoofInsulationType.FontSize = dFontSize;

			btnRoomsInRoofInsulationType.FontSize = dFontSizeEntry;

			btnRoomsInRoofInsulationTypeDefault.FontSize = dFontSizeEntry;

			// Ceiling Insulation Thickness
			lblRoomsInRoofInsulationThickness.FontSize = dFontSize;

			btnRoomsInRoofInsulationThickness.FontSize = dFontSizeEntry;

			// Walls and Sloping Part Insulation Thickness
			lblRoomsInRoofWallInsulationThickness.FontSize = dFontSize;

			btnRoomsInRoofWallInsulationThickness.FontSize = dFontSizeEntry;

			// Insulation Evidence
			lblRoomsInRoofInsulationEvidence.FontSize = dFontSize;

			btnRoomsInRoofInsulationEvidence.FontSize = dFontSizeEntry;

			btnRoomsInRoofInsulationEvidenceDefault.FontSize = dFontSizeEntry;

			// Roof room is connected to another part of the dwelling
			lblRoomsInRoofConnected.FontSize = dFontSize;

			// Areas and U-Values Known
			lblRoomsInRoofKnown.FontSize = dFontSize;

			// U-Value Evidence
			lblRoomsInRoofUValueEvidence.FontSize = dFontSize;

			btnRoomsInRoofUValueEvidence.FontSize = dFontSizeEntry;

			// Element Name / Area / U-Value
			lblColTitle1.FontSize = dFontSize;
			lblColTitle2.FontSize = dFontSize;
			lblColTitle3.FontSize = dFontSize;

			// Ceiling 1
			lblRoomsInRoofCeiling1.FontSize = dFontSize;

			lblRoomsInRoofCeiling2.FontSize = dFontSize;

			// Sloping Roof 1
			lblRoomsInRoofSlope1.FontSize = dFontSize;

			lblRoomsInRoofSlope2.FontSize = dFontSize;

			// Stud 1
			lblRoomsInRoofStud1.FontSize = dFontSize;

			lblRoomsInRoofStud2.FontSize = dFontSize;

			// Gable 1
			lblRoomsInRoofGable1.FontSize = dFontSize;

			lblRoomsInRoofGable2.FontSize = dFontSize;

			// Ceiling
			entRoomsInRoofCeilingArea1.FontSize = dFontSizeEntry;

			entRoomsInRoofCeilingArea2.FontSize = dFontSizeEntry;

			// Sloping Roof
			entRoomsInRoofSlopeArea1.FontSize = dFontSizeEntry;

			entRoomsInRoofSlopeArea2.FontSize = dFontSizeEntry;

			// Stud
			entRoomsInRoofStudArea1.FontSize = dFontSizeEntry;

			entRoomsInRoofStudArea2.FontSize = dFontSizeEntry;

			// Gable
			entRoomsInRoofGableArea1.FontSize = dFontSizeEntry;

			entRoomsInRoofGableArea2.FontSize = dFontSizeEntry;

			// Ceiling
			entRoomsInRoofCeilingUValue1.FontSize = dFontSizeEntry;

			entRoomsInRoofCeilingUValue2.FontSize = dFontSizeEntry;

			// Sloping Roof
			entRoomsInRoofSlopeUValue1.FontSize = dFontSizeEntry;

			entRoomsInRoofSlopeUValue2.FontSize = dFontSizeEntry;

			// Stud
			entRoomsInRoofStudUValue1.FontSize = dFontSizeEntry;

			entRoomsInRoofStudUValue2.FontSize = dFontSizeEntry;

			// Gable
			entRoomsInRoofGableUValue1.FontSize = dFontSizeEntry;

			entRoomsInRoofGableUValue2.FontSize = dFontSizeEntry;

			// Height applies to the five menu buttons, the two default buttons and all sixteen
			// entries, but not to labels.
			btnRoomsInRoofInsulationType.HeightRequest = intButtonHeight;

			btnRoomsInRoofInsulationThickness.HeightRequest = intButtonHeight;

			btnRoomsInRoofWallInsulationThickness.HeightRequest = intButtonHeight;

			btnRoomsInRoofInsulationEvidence.HeightRequest = intButtonHeight;

			btnRoomsInRoofInsulationTypeDefault.HeightRequest = intButtonHeight;

			btnRoomsInRoofInsulationEvidenceDefault.HeightRequest = intButtonHeight;

			btnRoomsInRoofUValueEvidence.HeightRequest = intButtonHeight;

			entRoomsInRoofCeilingArea1.HeightRequest = intButtonHeight;

			entRoomsInRoofCeilingArea2.HeightRequest = intButtonHeight;

			entRoomsInRoofSlopeArea1.HeightRequest = intButtonHeight;

			entRoomsInRoofSlopeArea2.HeightRequest = intButtonHeight;

			entRoomsInRoofStudArea1.HeightRequest = intButtonHeight;

			entRoomsInRoofStudArea2.HeightRequest = intButtonHeight;

			entRoomsInRoofGableArea1.HeightRequest = intButtonHeight;

			entRoomsInRoofGableArea2.HeightRequest = intButtonHeight;

			entRoomsInRoofCeilingUValue1.HeightRequest = intButtonHeight;

			entRoomsInRoofCeilingUValue2.HeightRequest = intButtonHeight;

			entRoomsInRoofSlopeUValue1.HeightRequest = intButtonHeight;

			entRoomsInRoofSlopeUValue2.HeightRequest = intButtonHeight;

			entRoomsInRoofStudUValue1.HeightRequest = intButtonHeight;

			entRoomsInRoofStudUValue2.HeightRequest = intButtonHeight;

			entRoomsInRoofGableUValue1.HeightRequest = intButtonHeight;

			entRoomsInRoofGableUValue2.HeightRequest = intButtonHeight;
		}

 		/// <summary>
 		/// When the Known switch is off, writes "0" into all sixteen area and U-value entries; when
 		/// it is on, entries are left as they are. In both cases it then saves and validates
 		/// through ValidateData. Before loading finishes it does nothing at all.
 		/// </summary>
 		protected void CalculateRoofRoomsValues()
		{
			if (bInitialized)
			{
				// The connected switch is not read here; only the Known switch decides whether
				// entries are zeroed.
				if (!swRoomsInRoofKnown.IsToggled)
				{
					// Areas

					// Ceiling
					entRoomsInRoofCeilingArea1.Text = "0";
						
					entRoomsInRoofCeilingArea2.Text = "0";

					// Sloping Roof
					entRoomsInRoofSlopeArea1.Text = "0";
						
					entRoomsInRoofSlopeArea2.Text = "0";

					// Studs
					entRoomsInRoofStudArea1.Text = "0";
						
					entRoomsInRoofStudArea2.Text = "0";

					// Gable
					entRoomsInRoofGableArea1.Text = "0";
						
					entRoomsInRoofGableArea2.Text = "0";

					// U-Values

					// Ceiling
					entRoomsInRoofCeilingUValue1.Text = "0";

					entRoomsInRoofCeilingUValue2.Text = "0";

					// Sloping Roof
					entRoomsInRoofSlopeUValue1.Text = "0";
						
					entRoomsInRoofSlopeUValue2.Text = "0";

					// Studs
					entRoomsInRoofStudUValue1.Text = "0";
						
					entRoomsInRoofStudUValue2.Text = "0";

					// Gable
					entRoomsInRoofGableUValue1.Text = "0";
						
					entRoomsInRoofGableUValue2.Text = "0";
				}

				// Runs whether or not anything was zeroed, so every caller of this method also
				// saves and validates.
				ValidateData();
			}
		}
		/// <summary>
		/// Normalises one element row. With a positive area the U-value is clamped into the range
		/// 0.05 to 5; with a zero or negative area it is forced to 0. For example, area 12 with U 7
		/// gives 5, area 12 with U 0.01 gives 0.05, and area 0 with U 1.2 gives 0. The result is
		/// written back, saved, and the row's error cleared if the module accepts the pair.
		/// </summary>
		protected void RoofRoomsUValueChanged(ref LabelEx lblElement, ref EntryEx entArea, ref EntryEx entUValue)
		{
			if (bInitialized)
			{
				// Nothing is clamped or saved while the master page reports its calculator as
				// active.
				if (!UserInterface.EnergyMasterPage.IsCalculatorActive())
				{
					double dArea = Convert.ToDouble(entArea.Text);
					double dUValue = Convert.ToDouble(entUValue.Text);

					if (dArea > 0)
					{
						if (dUValue < 0.05)
						{
							dUValue = 0.05;
						}
						else if (dUValue > 5)
						{
							dUValue = 5;
						}
					}
					else
					{
						dUValue = 0;
					}

					// Check U-Value
					entUValue.Text = dUValue.ToString();

					// Saves after the rewrite, so the entity holds the clamped value rather than
					// the one typed.
					SetData();

					// This check can only clear an error, never add one. An invalid pair leaves
					// the label's error state as it was.
					if (Core.Modules.RdSAP_994.IsRoomsInRoofAreaAndUValueValid(swRoomsInRoofKnown.IsToggled, dArea, dUValue))
					{
						RemoveError(ref lblElement);
					}
				}
			}
		}

		// Event Handlers

		// Insulation Type
		protected void btnRoomsInRoofInsulationType_OnButtonClicked(object sender, EventArgs e)
		{
			// Opens the insulation-type menu bound to this button by reference; this handler does
			// not itself call Callback_RoomsInRoofInsulationType.
			UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_RoomsInRoofInsulationType, ref btnRoomsInRoofInsulationType, "Insulation Type", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None);
		}
		/// <summary>
		/// Copies the default caption in as the insulation type and runs the same callback GetData
		/// uses. ValidateData then saves and validates.
		/// </summary>
		protected void btnRoomsInRoofInsulationTypeDefault_OnButtonClicked(object sender, EventArgs e)
		{
			// Default
			btnRoomsInRoofInsulationType.Text = btnRoomsInRoofInsulationTypeDefault.Text;
			
			Callback_RoomsInRoofInsulationType();

			ValidateData();
		}

		// Ceiling Insulation Thickness
		protected void btnRoomsInRoofInsulationThickness_OnButtonClicked(object sender, EventArgs e)
		{
			// Opens the ceiling-thickness menu; the button may be disabled, depending on the
			// insulation type.
			UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_RoomsInRoofInsulationThickness, ref btnRoomsInRoofInsulationThickness, "Ceiling Insulation Thickness", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None);
		}

		// Walls and Sloping Part Insulation Thickness
		protected void btnRoomsInRoofWallInsulationThickness_OnButtonClicked(object sender, EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_RoomsInRoofWallInsulationThickness, ref btnRoomsInRoofWallInsulationThickness, "Walls and Sloping Part Insulation Thickness", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None);
		}

		// Insulation Evidence
		protected void btnRoomsInRoofInsulationEvidence_OnButtonClicked(object sender, EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_RoomsInRoofInsulationEvidence, ref btnRoomsInRoofInsulationEvidence, "Insulation Evidence", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None);
		}
		/// <summary>
		/// Same pattern as the insulation-type default: the caption becomes the evidence value,
		/// then the callback runs, then ValidateData saves.
		/// </summary>
		protected void btnRoomsInRoofInsulationEvidenceDefault_OnButtonClicked(object sender, EventArgs e)
		{
			// Default
			btnRoomsInRoofInsulationEvidence.Text = btnRoomsInRoofInsulationEvidenceDefault.Text;

			Callback_RoomsInRoofInsulationEvidence();

			ValidateData();
		}

		// Roof room is connected to another part of the dwelling
		protected void swRoomsInRoofConnected_Toggled(object sender, ToggledEventArgs e)
		{
			if (bInitialized)
			{
				UserInterface.EnergyMasterPage.HidePopup_Calculator();

				CalculateRoofRoomsValues();
			}
		}
		protected void swRoomsInRoofKnown_Toggled(object sender, ToggledEventArgs e)
		{
			// Reads the switch itself rather than e.Value, so direct calls from GetData and the
			// insulation-type callback follow the actual control state.
			if (swRoomsInRoofKnown.IsToggled)
			{
				// U-Value Evidence
				lblRoomsInRoofUValueEvidence.IsEnabled = true;
				btnRoomsInRoofUValueEvidence.IsEnabled = true;
				
				// Only the placeholder written by the off branch is replaced; a real evidence
				// choice survives turning the switch on. Entries keep the zeros written when it
				// was last off.
				if (btnRoomsInRoofUValueEvidence.Text == "Not Applicable")
				{
					btnRoomsInRoofUValueEvidence.Text = "(NOT RECORDED)";
				}

				// Element Name / Area / U-Value
				lblColTitle1.IsEnabled = true;
				lblColTitle2.IsEnabled = true;
				lblColTitle3.IsEnabled = true;

				// Ceiling 1
				lblRoomsInRoofCeiling1.IsEnabled = true;
				
				entRoomsInRoofCeilingArea1.IsEnabled = true;
				
				entRoomsInRoofCeilingUValue1.IsEnabled = true;

				// Ceiling 2
				lblRoomsInRoofCeiling2.IsEnabled = true;

				entRoomsInRoofCeilingArea2.IsEnabled = true;

				entRoomsInRoofCeilingUValue2.IsEnabled = true;

				// Sloping Roof 1
				lblRoomsInRoofSlope1.IsEnabled = true;
				
				entRoomsInRoofSlopeArea1.IsEnabled = true;
				
				entRoomsInRoofSlopeUValue1.IsEnabled = true;

				// Sloping Roof 2
				lblRoomsInRoofSlope2.IsEnabled = true;

				entRoomsInRoofSlopeArea2.IsEnabled = true;

				entRoomsInRoofSlopeUValue2.IsEnabled = true;

				// Stud 1
				lblRoomsInRoofStud1.IsEnabled = true;
				
				entRoomsInRoofStudArea1.IsEnabled = true;
				
				entRoomsInRoofStudUValue1.IsEnabled = true;

				// Stud 2
				lblRoomsInRoofStud2.IsEnabled = true;

				entRoomsInRoofStudArea2.IsEnabled = true;

				entRoomsInRoofStudUValue2.IsEnabled = true;

				// Gable 1
				lblRoomsInRoofGable1.IsEnabled = true;
				
				entRoomsInRoofGableArea1.IsEnabled = true;
				
				entRoomsInRoofGableUValue1.IsEnabled = true;

				// Gable 2
				lblRoomsInRoofGable2.IsEnabled = true;

				entRoomsInRoofGableArea2.IsEnabled = true;

				entRoomsInRoofGableUValue2.IsEnabled = true;
			}
			else
			{
				// U-Value Evidence
				lblRoomsInRoofUValueEvidence.IsEnabled = false;
				btnRoomsInRoofUValueEvidence.IsEnabled = false;

				// Overwritten unconditionally, so a recorded evidence value is lost whenever the
				// switch turns off after loading.
				btnRoomsInRoofUValueEvidence.Text = "Not Applicable";

				// Element Name / Area / U-Value
				lblColTitle1.IsEnabled = false;
				lblColTitle2.IsEnabled = false;
				lblColTitle3.IsEnabled = false;

				// Ceiling 1
				lblRoomsInRoofCeiling1.IsEnabled = false;

				entRoomsInRoofCeilingArea1.IsEnabled = false;

				entRoomsInRoofCeilingUValue1.IsEnabled = false;

				entRoomsInRoofCeilingArea1.Text = "0";

				entRoomsInRoofCeilingUValue1.Text = "0";

				// Ceiling 2
				lblRoomsInRoofCeiling2.IsEnabled = false;

				entRoomsInRoofCeilingArea2.IsEnabled = false;

				entRoomsInRoofCeilingUValue2.IsEnabled = false;

				entRoomsInRoofCeilingArea2.Text = "0";

				entRoomsInRoofCeilingUValue2.Text = "0";

				// Sloping Roof 1
				lblRoomsInRoofSlope1.IsEnabled = false;

				entRoomsInRoofSlopeArea1.IsEnabled = false;

				entRoomsInRoofSlopeUValue1.IsEnabled = false;

				entRoomsInRoofSlopeArea1.Text = "0";

				entRoomsInRoofSlopeUValue1.Text = "0";

				// Sloping Roof 2
				lblRoomsInRoofSlope2.IsEnabled = false;

				entRoomsInRoofSlopeArea2.IsEnabled = false;

				entRoomsInRoofSlopeUValue2.IsEnabled = false;

				entRoomsInRoofSlopeArea2.Text = "0";

				entRoomsInRoofSlopeUValue2.Text = "0";

				// Stud 1
				lblRoomsInRoofStud1.IsEnabled = false;

				entRoomsInRoofStudArea1.IsEnabled = false;

				entRoomsInRoofStudUValue1.IsEnabled = false;

				entRoomsInRoofStudArea1.Text = "0";

				entRoomsInRoofStudUValue1.Text = "0";

				// Stud 2
				lblRoomsInRoofStud2.IsEnabled = false;

				entRoomsInRoofStudArea2.IsEnabled = false;

				entRoomsInRoofStudUValue2.IsEnabled = false;

				entRoomsInRoofStudArea2.Text = "0";

				entRoomsInRoofStudUValue2.Text = "0";

				// Gable 1
				lblRoomsInRoofGable1.IsEnabled = false;

				entRoomsInRoofGableArea1.IsEnabled = false;

				entRoomsInRoofGableUValue1.IsEnabled = false;

				entRoomsInRoofGableArea1.Text = "0";

				entRoomsInRoofGableUValue1.Text = "0";

				// Gable 2
				lblRoomsInRoofGable2.IsEnabled = false;
				
				entRoomsInRoofGableArea2.IsEnabled = false;
				
				entRoomsInRoofGableUValue2.IsEnabled = false;

				entRoomsInRoofGableArea2.Text = "0";

				entRoomsInRoofGableUValue2.Text = "0";
			}

			// The control changes above run even while loading. Only closing the calculator and
			// the save-and-validate pass are gated.
			if (bInitialized)
			{
				UserInterface.EnergyMasterPage.HidePopup_Calculator();

				CalculateRoofRoomsValues();
			}
		}

		protected void btnRoomsInRoofUValueEvidence_OnButtonClicked(object sender, EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_RoomsInRoofUValueEvidence, ref btnRoomsInRoofUValueEvidence, "Roof Rooms U-Value Evidence", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None);
		}

		protected void entRoomsInRoofCeilingArea1_Focused(object sender, EventArgs e)
		{
			// Calculator type and bound entry name the same element and number. The area and
			// U-value callbacks are public and are not called from these focus handlers.
			UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entRoomsInRoofCeilingArea1, ViewModels.PopupMenu.CalculatorType.Energy_RoomsInRoofCeilingArea1, false);
		}
		protected void entRoomsInRoofCeilingArea2_Focused(object sender, EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entRoomsInRoofCeilingArea2, ViewModels.PopupMenu.CalculatorType.Energy_RoomsInRoofCeilingArea2, false);
		}
		protected void entRoomsInRoofSlopeArea1_Focused(object sender, EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entRoomsInRoofSlopeArea1, ViewModels.PopupMenu.CalculatorType.Energy_RoomsInRoofSlopeArea1, false);
		}
		protected void entRoomsInRoofSlopeArea2_Focused(object sender, EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entRoomsInRoofSlopeArea2, ViewModels.PopupMenu.CalculatorType.Energy_RoomsInRoofSlopeArea2, false);
		}
		protected void entRoomsInRoofStudArea1_Focused(object sender, EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entRoomsInRoofStudArea1, ViewModels.PopupMenu.CalculatorType.Energy_RoomsInRoofStudArea1, false);
		}
		protected void entRoomsInRoofStudArea2_Focused(object sender, EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entRoomsInRoofStudArea2, ViewModels.PopupMenu.CalculatorType.Energy_RoomsInRoofStudArea2, false);
		}
		protected void entRoomsInRoofGableArea1_Focused(object sender, EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entRoomsInRoofGableArea1, ViewModels.PopupMenu.CalculatorType.Energy_RoomsInRoofGableArea1, false);
		}
		protected void entRoomsInRoofGableArea2_Focused(object sender, EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entRoomsInRoofGableArea2, ViewModels.PopupMenu.CalculatorType.Energy_RoomsInRoofGableArea2, false);
		}

		/// <summary>
		/// U-value entries open the calculator with their own U-value type; the clamping to 0.05 to
		/// 5 happens later in RoofRoomsUValueChanged, not here.
		/// </summary>
		protected void entRoomsInRoofCeilingUValue1_Focused(object sender, EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entRoomsInRoofCeilingUValue1, ViewModels.PopupMenu.CalculatorType.Energy_RoomsInRoofCeilingUValue1, false);
		}
		protected void entRoomsInRoofCeilingUValue2_Focused(object sender, EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entRoomsInRoofCeilingUValue2, ViewModels.PopupMenu.CalculatorType.Energy_RoomsInRoofCeilingUValue2, false);
		}
		protected void entRoomsInRoofSlopeUValue1_Focused(object sender, EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entRoomsInRoofSlopeUValue1, ViewModels.PopupMenu.CalculatorType.Energy_RoomsInRoofSlopeUValue1, false);
		}
		protected void entRoomsInRoofSlopeUValue2_Focused(object sender, EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entRoomsInRoofSlopeUValue2, ViewModels.PopupMenu.CalculatorType.Energy_RoomsInRoofSlopeUValue2, false);
		}
		protected void entRoomsInRoofStudUValue1_Focused(object sender, EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entRoomsInRoofStudUValue1, ViewModels.PopupMenu.CalculatorType.Energy_RoomsInRoofStudUValue1, false);
		}
		protected void entRoomsInRoofStudUValue2_Focused(object sender, EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entRoomsInRoofStudUValue2, ViewModels.PopupMenu.CalculatorType.Energy_RoomsInRoofStudUValue2, false);
		}
		protected void entRoomsInRoofGableUValue1_Focused(object sender, EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entRoomsInRoofGableUValue1, ViewModels.PopupMenu.CalculatorType.Energy_RoomsInRoofGableUValue1, false);
		}
		protected void entRoomsInRoofGableUValue2_Focused(object sender, EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entRoomsInRoofGableUValue2, ViewModels.PopupMenu.CalculatorType.Energy_RoomsInRoofGableUValue2, false);
		}

		// CallBacks
		public void Callback_RoomsInRoofInsulationType()
		{
			// Decides which dependent rows apply from the insulation-type text. "(NOT RECORDED)"
			// or "Not Applicable" disables everything and switches both toggles off. "Unknown" or
			// "As Built" disables the thickness and evidence rows but keeps the Known switch.
			// "Flat Ceiling Only" enables ceiling thickness and evidence but not wall thickness,
			// and any other value enables all three. A disabled row gets "Not Applicable"; a
			// re-enabled row has that placeholder turned back into "(NOT RECORDED)".
			string strCallbackType = btnRoomsInRoofInsulationType.Text;

			if (Core.Modules.General.EqualsString(strCallbackType, new string[] { "(NOT RECORDED)", "Not Applicable" }))
			{
				// Ceiling Insulation Thickness
				lblRoomsInRoofInsulationThickness.IsEnabled = false;

				btnRoomsInRoofInsulationThickness.IsEnabled = false;

				btnRoomsInRoofInsulationThickness.Text = "Not Applicable";

				// Notice
				lblRoomsInRoofInsulationThicknessNotice.IsEnabled = false;

				// Walls and Sloping Part Insulation Thickness
				lblRoomsInRoofWallInsulationThickness.IsEnabled = false;

				btnRoomsInRoofWallInsulationThickness.IsEnabled = false;

				btnRoomsInRoofWallInsulationThickness.Text = "Not Applicable";

				// Insulation Evidence
				lblRoomsInRoofInsulationEvidence.IsEnabled = false;

				btnRoomsInRoofInsulationEvidence.IsEnabled = false;

				btnRoomsInRoofInsulationEvidence.Text = "Not Applicable";

				// The default button is disabled along with the evidence row, so it cannot write
				// "Observed" into a row marked Not Applicable.
				btnRoomsInRoofInsulationEvidenceDefault.IsEnabled = false;
			
				// Roof room is connected to another part of the dwelling
				lblRoomsInRoofConnected.IsEnabled = false;
				
				swRoomsInRoofConnected.IsEnabled = false;

				// Changing IsToggled raises Toggled, which runs the connected handler; that
				// handler is gated on bInitialized.
				swRoomsInRoofConnected.IsToggled = false;

				// Areas and U-Values Known
				lblRoomsInRoofKnown.IsEnabled = false;
				
				swRoomsInRoofKnown.IsEnabled = false;

				// Turning Known off here also raises its Toggled handler, which zeroes every entry
				// and disables the element rows.
				swRoomsInRoofKnown.IsToggled = false;
			}
			else if (Core.Modules.General.EqualsString(strCallbackType, new string[] { "Unknown", "As Built" }))
			{
				// Ceiling Insulation Thickness
				lblRoomsInRoofInsulationThickness.IsEnabled = false;

				btnRoomsInRoofInsulationThickness.IsEnabled = false;

				btnRoomsInRoofInsulationThickness.Text = "Not Applicable";

				// Notice
				lblRoomsInRoofInsulationThicknessNotice.IsEnabled = false;

				// Walls and Sloping Part Insulation Thickness
				lblRoomsInRoofWallInsulationThickness.IsEnabled = false;

				btnRoomsInRoofWallInsulationThickness.IsEnabled = false;

				btnRoomsInRoofWallInsulationThickness.Text = "Not Applicable";

				// Insulation Evidence
				lblRoomsInRoofInsulationEvidence.IsEnabled = false;

				btnRoomsInRoofInsulationEvidence.IsEnabled = false;

				btnRoomsInRoofInsulationEvidence.Text = "Not Applicable";

				btnRoomsInRoofInsulationEvidenceDefault.IsEnabled = false;

				// Roof room is connected to another part of the dwelling
				if (objEntity1.AgeBandExtension == "Not Applicable")
				{
					lblRoomsInRoofConnected.IsEnabled = false;

					swRoomsInRoofConnected.IsEnabled = false;

					swRoomsInRoofConnected.IsToggled = false;
				}
				else
				{
					lblRoomsInRoofConnected.IsEnabled = true;

					swRoomsInRoofConnected.IsEnabled = true;
				}

				// Areas and U-Values Known
				lblRoomsInRoofKnown.IsEnabled = true;
				
				swRoomsInRoofKnown.IsEnabled = true;
			}
			else if (strCallbackType == "Flat Ceiling Only")
			{
				// Ceiling Insulation Thickness
				lblRoomsInRoofInsulationThickness.IsEnabled = true;

				btnRoomsInRoofInsulationThickness.IsEnabled = true;

				// Only the placeholder is replaced, so a thickness chosen earlier is kept when the
				// row is re-enabled.
				if (btnRoomsInRoofInsulationThickness.Text == "Not Applicable")
				{
					btnRoomsInRoofInsulationThickness.Text = "(NOT RECORDED)";
				}

				// Notice
				lblRoomsInRoofInsulationThicknessNotice.IsEnabled = true;

				// Walls and Sloping Part Insulation Thickness
				lblRoomsInRoofWallInsulationThickness.IsEnabled = false;

				btnRoomsInRoofWallInsulationThickness.IsEnabled = false;

				// For a flat-ceiling-only roof the wall row stays disabled and is always
				// overwritten to "Not Applicable".
				btnRoomsInRoofWallInsulationThickness.Text = "Not Applicable";

				// Insulation Evidence
				lblRoomsInRoofInsulationEvidence.IsEnabled = true;

				btnRoomsInRoofInsulationEvidence.IsEnabled = true;

				if (btnRoomsInRoofInsulationEvidence.Text == "Not Applicable")
				{
					btnRoomsInRoofInsulationEvidence.Text = "(NOT RECORDED)";
				}

				btnRoomsInRoofInsulationEvidenceDefault.IsEnabled = true;

				// Roof room is connected to another part of the dwelling
				if (objEntity1.AgeBandExtension == "Not Applicable")
				{
					lblRoomsInRoofConnected.IsEnabled = false;

					swRoomsInRoofConnected.IsEnabled = false;

					swRoomsInRoofConnected.IsToggled = false;
				}
				else
				{
					lblRoomsInRoofConnected.IsEnabled = true;

					swRoomsInRoofConnected.IsEnabled = true;
				}

				// Areas and U-Values Known
				lblRoomsInRoofKnown.IsEnabled = true;
				
				swRoomsInRoofKnown.IsEnabled = true;
			}
			else
			{
				// Ceiling Insulation Thickness
				lblRoomsInRoofInsulationThickness.IsEnabled = true;

				btnRoomsInRoofInsulationThickness.IsEnabled = true;

				if (btnRoomsInRoofInsulationThickness.Text == "Not Applicable")
				{
					btnRoomsInRoofInsulationThickness.Text = "(NOT RECORDED)";
				}

				// Notice
				lblRoomsInRoofInsulationThicknessNotice.IsEnabled = true;

				// Walls and Sloping Part Insulation Thickness
				lblRoomsInRoofWallInsulationThickness.IsEnabled = true;

				btnRoomsInRoofWallInsulationThickness.IsEnabled = true;

				if (btnRoomsInRoofWallInsulationThickness.Text == "Not Applicable")
				{
					btnRoomsInRoofWallInsulationThickness.Text = "(NOT RECORDED)";
				}

				// Insulation Evidence
				lblRoomsInRoofInsulationEvidence.IsEnabled = true;

				btnRoomsInRoofInsulationEvidence.IsEnabled = true;

				if (btnRoomsInRoofInsulationEvidence.Text == "Not Applicable")
				{
					btnRoomsInRoofInsulationEvidence.Text = "(NOT RECORDED)";
				}

				btnRoomsInRoofInsulationEvidenceDefault.IsEnabled = true;

				// Roof room is connected to another part of the dwelling
				if (objEntity1.AgeBandExtension == "Not Applicable")
				{
					lblRoomsInRoofConnected.IsEnabled = false;

					swRoomsInRoofConnected.IsEnabled = false;

					swRoomsInRoofConnected.IsToggled = false;
				}
				else
				{
					lblRoomsInRoofConnected.IsEnabled = true;

					swRoomsInRoofConnected.IsEnabled = true;
				}

				// Areas and U-Values Known
				lblRoomsInRoofKnown.IsEnabled = true;
				
				swRoomsInRoofKnown.IsEnabled = true;
			}

			// After loading, reruns the Known handler so the element table matches a Known switch
			// this callback may just have changed. During GetData, the direct call made after
			// loading the Known switch plays that role.
			if (bInitialized)
			{
				swRoomsInRoofKnown_Toggled(new object(), new ToggledEventArgs(swRoomsInRoofKnown.IsToggled));
			}

			// Validate
			if (btnRoomsInRoofInsulationType.Text != "(NOT RECORDED)")
			{
				RemoveError(ref lblRoomsInRoofInsulationType);
			}
		}
		/// <summary>
		/// Reruns CalculateRoofRoomsValues, which zeroes the element entries if Known is off and
		/// then saves and validates.
		/// </summary>
		public void Callback_RoomsInRoofInsulationThickness()
		{
			CalculateRoofRoomsValues();

			// Validate
			if (btnRoomsInRoofInsulationThickness.Text != "(NOT RECORDED)")
			{
				RemoveError(ref lblRoomsInRoofInsulationThickness);
			}
		}
		/// <summary>
		/// Same route as the ceiling thickness: zero if needed, then save and validate.
		/// </summary>
		public void Callback_RoomsInRoofWallInsulationThickness()
		{
			CalculateRoofRoomsValues();

			// Validate
			if (btnRoomsInRoofWallInsulationThickness.Text != "(NOT RECORDED)")
			{
				RemoveError(ref lblRoomsInRoofWallInsulationThickness);
			}
		}
		/// <summary>
		/// Saves only; unlike the thickness callbacks, this path does not run the master page
		/// validation.
		/// </summary>
		public void Callback_RoomsInRoofInsulationEvidence()
		{
			SetData();

			// Validate
			if (btnRoomsInRoofInsulationEvidence.Text != "(NOT RECORDED)")
			{
				RemoveError(ref lblRoomsInRoofInsulationEvidence);
			}
		}
		/// <summary>
		/// Saves only, as with insulation evidence; the error is cleared for any value except the
		/// placeholder.
		/// </summary>
		public void Callback_RoomsInRoofUValueEvidence()
		{
			SetData();

			// Validate
			if (btnRoomsInRoofUValueEvidence.Text != "(NOT RECORDED)")
			{
				RemoveError(ref lblRoomsInRoofUValueEvidence);
			}
		}

		// Areas and U-Values
		public void Callback_RoomsInRoofCeilingArea1()
		{
			// The area and U-value callbacks for one element pass the same three controls, so
			// editing either field re-clamps the U-value against the current area. With Known off,
			// nothing happens.
			if (swRoomsInRoofKnown.IsToggled)
			{
				RoofRoomsUValueChanged(ref lblRoomsInRoofCeiling1, ref entRoomsInRoofCeilingArea1, ref entRoomsInRoofCeilingUValue1);
			}
		}
		public void Callback_RoomsInRoofCeilingArea2()
		{
			if (swRoomsInRoofKnown.IsToggled)
			{
				RoofRoomsUValueChanged(ref lblRoomsInRoofCeiling2, ref entRoomsInRoofCeilingArea2, ref entRoomsInRoofCeilingUValue2);
			}
		}
		public void Callback_RoomsInRoofSlopeArea1()
		{
			if (swRoomsInRoofKnown.IsToggled)
			{
				RoofRoomsUValueChanged(ref lblRoomsInRoofSlope1, ref entRoomsInRoofSlopeArea1, ref entRoomsInRoofSlopeUValue1);
			}
		}
		public void Callback_RoomsInRoofSlopeArea2()
		{
			if (swRoomsInRoofKnown.IsToggled)
			{
				RoofRoomsUValueChanged(ref lblRoomsInRoofSlope2, ref entRoomsInRoofSlopeArea2, ref entRoomsInRoofSlopeUValue2);
			}
		}
		public void Callback_RoomsInRoofStudArea1()
		{
			if (swRoomsInRoofKnown.IsToggled)
			{
				RoofRoomsUValueChanged(ref lblRoomsInRoofStud1, ref entRoomsInRoofStudArea1, ref entRoomsInRoofStudUValue1);
			}
		}
		public void Callback_RoomsInRoofStudArea2()
		{
			if (swRoomsInRoofKnown.IsToggled)
			{
				RoofRoomsUValueChanged(ref lblRoomsInRoofStud2, ref entRoomsInRoofStudArea2, ref entRoomsInRoofStudUValue2);
			}
		}
		public void Callback_RoomsInRoofGableArea1()
		{
			if (swRoomsInRoofKnown.IsToggled)
			{
				RoofRoomsUValueChanged(ref lblRoomsInRoofGable1, ref entRoomsInRoofGableArea1, ref entRoomsInRoofGableUValue1);
			}
		}
		/// <summary>
		/// Gable Wall (2) is the last element row, row 22 of the grid.
		/// </summary>
		public void Callback_RoomsInRoofGableArea2()
		{
			if (swRoomsInRoofKnown.IsToggled)
			{
				RoofRoomsUValueChanged(ref lblRoomsInRoofGable2, ref entRoomsInRoofGableArea2, ref entRoomsInRoofGableUValue2);
			}
		}

		/// <summary>
		/// Mirrors the area callbacks. For example, a U-value left at 0 on a row whose area is 8
		/// becomes 0.05 once this runs.
		/// </summary>
		public void Callback_RoomsInRoofCeilingUValue1()
		{
			if (swRoomsInRoofKnown.IsToggled)
			{
				RoofRoomsUValueChanged(ref lblRoomsInRoofCeiling1, ref entRoomsInRoofCeilingArea1, ref entRoomsInRoofCeilingUValue1);
			}
		}
		public void Callback_RoomsInRoofCeilingUValue2()
		{
			if (swRoomsInRoofKnown.IsToggled)
			{
				RoofRoomsUValueChanged(ref lblRoomsInRoofCeiling2, ref entRoomsInRoofCeilingArea2, ref entRoomsInRoofCeilingUValue2);
			}
		}
		public void Callback_RoomsInRoofSlopeUValue1()
		{
			if (swRoomsInRoofKnown.IsToggled)
			{
				RoofRoomsUValueChanged(ref lblRoomsInRoofSlope1, ref entRoomsInRoofSlopeArea1, ref entRoomsInRoofSlopeUValue1);
			}
		}
		public void Callback_RoomsInRoofSlopeUValue2()
		{
			if (swRoomsInRoofKnown.IsToggled)
			{
				RoofRoomsUValueChanged(ref lblRoomsInRoofSlope2, ref entRoomsInRoofSlopeArea2, ref entRoomsInRoofSlopeUValue2);
			}
		}
		/// <summary>
		/// Stud wall rows follow the same clamping as every other element; no element has its own
		/// limits.
		/// </summary>
		public void Callback_RoomsInRoofStudUValue1()
		{
			if (swRoomsInRoofKnown.IsToggled)
			{
				RoofRoomsUValueChanged(ref lblRoomsInRoofStud1, ref entRoomsInRoofStudArea1, ref entRoomsInRoofStudUValue1);
			}
		}
		public void Callback_RoomsInRoofStudUValue2()
		{
			if (swRoomsInRoofKnown.IsToggled)
			{
				RoofRoomsUValueChanged(ref lblRoomsInRoofStud2, ref entRoomsInRoofStudArea2, ref entRoomsInRoofStudUValue2);
			}
		}
		public void Callback_RoomsInRoofGableUValue1()
		{
			if (swRoomsInRoofKnown.IsToggled)
			{
				RoofRoomsUValueChanged(ref lblRoomsInRoofGable1, ref entRoomsInRoofGableArea1, ref entRoomsInRoofGableUValue1);
			}
		}
		/// <summary>
		/// Last of the sixteen callbacks; each pair for an element shares its label, so a cleared
		/// error applies to the whole row.
		/// </summary>
		public void Callback_RoomsInRoofGableUValue2()
		{
			if (swRoomsInRoofKnown.IsToggled)
			{
				RoofRoomsUValueChanged(ref lblRoomsInRoofGable2, ref entRoomsInRoofGableArea2, ref entRoomsInRoofGableUValue2);
			}
		}
	}
}
