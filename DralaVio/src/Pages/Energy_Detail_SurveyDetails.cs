/*
 * Builds the Survey Details form of the energy assessment in code: the assessment date, evidence
 * of competency, related party disclosure and three switches, laid out in a two-column grid. On
 * construction the form reads the shared RdSAP_994 module through GetData. It writes back through
 * SetData whenever the date button, the default buttons or a popup callback changes a value, and
 * again when the page disappears. The bInitialized flag keeps writes out until construction has
 * loaded the data. While visible, the page registers itself in UserInterface, so that popup menus
 * can call back into it.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup;
using Rg.Plugins.Popup.Extensions;
using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Util;
using DralaVio.ViewModels;
using static DralaVio.ViewModels.PopupMenu;
using DralaVio.Core.Modules;
using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Pages
{
	public partial class Energy_Detail_SurveyDetails : ContentPage
	{
		const string strClassName = "EnergyPage_SurveyDetails.Detail.xaml.cs";

		/// <summary>
		/// False until the constructor has run GetData. SetData, ValidateData and RemoveError check
		/// it, so no control state is written to the entities before they are loaded.
		/// </summary>
		protected bool bInitialized;

		/// <summary>
		/// Running grid row cursor used while adding controls. Each labelled row advances it by
		/// one.
		/// </summary>
		protected int intRow;
		protected StackLayout objStackLayoutContent;
		protected Grid objGridSubHeader;
		protected Grid objGridContent;

		protected Label lblSubTitle1;
		protected LabelEx lblSurveyDate;
		protected DatePickerEx dpSurveyDate;
		protected ButtonEx btnSurveyDate;
		public LabelEx lblCompetency;
		protected ButtonEx btnCompetency;
		protected ButtonEx btnCompetencyDefault;
		public LabelEx lblRPD;
		protected ButtonEx btnRPD;
		protected ButtonEx btnRPDDefault;
		protected LabelEx lblWelshEPC;
		protected Switch swWelshEPC;
		protected LabelEx lblPre992;
		protected Switch swPre992;
		protected LabelEx lblNotifyLodgement;
		protected Switch swNotifyLodgement;

		/// <summary>
		/// Filled by reference from the module in GetData and handed back by reference in SetData.
		/// Only the first entity holds fields edited on this page.
		/// </summary>
		EntityRdSAPData_994_1 objEntity1;
		EntityRdSAPData_994_2 objEntity2;
		EntityRdSAPData_994_3 objEntity3;

		/// <summary>
		/// Public entry point that runs the protected OnAppearing, registering this page again from
		/// outside.
		/// </summary>
		public void OnAppearing_Execute()
		{
			OnAppearing();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// Registers this instance, so popup callbacks such as Callback_Competency can reach it
			// while it is shown.
			UserInterface.EnergyDetailPage_SurveyDetails = this;
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();

			// Values are saved before the registration is cleared, so whatever the controls last
			// held reaches the module when the user moves to another section.
			SetData();

			UserInterface.EnergyDetailPage_SurveyDetails = null;

			System.GC.Collect ();
		}

		/* Size Changed */
		private void Page_SizeChanged(object sender, EventArgs e)
		{
			// Widths of the two action-list buttons are 360 in portrait and 295 in landscape. They
			// are created at 295 and only resized when the page size changes.
			double dWidth = 360;
			if (UserInterface.IsOrientationLandscape () == true) {
				dWidth = 295;
			}
			btnCompetency.WidthRequest = dWidth;
			btnRPD.WidthRequest = dWidth;
		}

		/* Constructor */
		public Energy_Detail_SurveyDetails()
		{
			InitializeComponent();

			// IsBusy stays true through the whole layout and data load, and is cleared at the end
			// of the constructor.
			IsBusy = true;
			bInitialized = false;

			Padding = new Thickness(0, 0, 0, 0);

			//' Add Content

			//' Content Grid
			objGridContent = new Grid();
			objGridContent.VerticalOptions = LayoutOptions.Fill;
			objGridContent.HorizontalOptions = LayoutOptions.Fill;
			objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });      //'ROW 0:	SUB-HEADING 1
			objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });      //'ROW 1:	Survey Date
			objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });      //'ROW 2:	Evidence of Competency
			objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });      //'ROW 3:	Related Party Disclosure
			objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });      //'ROW 4:	Welsh EPC Required
			objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });      //'ROW 5:	Pre RdSAP Source Data
			objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });      //'ROW 6:	Notify Assessor of EPC Lodgement
			// Rows 7 to 9 hold a spacer, a 3-unit separator and a spacer. Only row 8 receives a
			// child, through the intRow += 2 below.
			objGridContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(5) });  	 //'ROW 7:	SPACE
			objGridContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3) });    //'ROW 8:	SEPARATOR
			objGridContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(5) });    //'ROW 9:	SPACE

			// A fixed 210-wide label column, with the input column taking the rest of the width.
			objGridContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(210) });
			objGridContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

			/* Colors */
			objGridContent.BackgroundColor = UserInterface.objColorGrid;

			/* Spacing */
			objGridContent.RowSpacing = 5;
			objGridContent.ColumnSpacing = 5;

			/* Padding / Margin */
			objGridContent.Padding = new Thickness(0, 0, 0, 0);
			objGridContent.Margin = new Thickness(10, 10, 10, 10);

			//'======================================================
			//'ADD ITEMS TO GRID
			//'======================================================
			intRow = 0;

			//' ROW 0	SUB-HEADING 1
			lblSubTitle1 = UserInterface.CreateLabelSubHeader("Assessment Details", true);
			// The header spans both columns, from column 0 up to but not including 2.
			objGridContent.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1);
			intRow += 1;

			//' ROW: Survey Date
			lblSurveyDate = UserInterface.CreateLabelEx("Assessment Date :", true);
			objGridContent.Children.Add(lblSurveyDate, 0, intRow);
			dpSurveyDate = UserInterface.CreateDatePicker (200);
			objGridContent.Children.Add (dpSurveyDate, 1, intRow);
			btnSurveyDate = UserInterface.CreateButtonInline ("Today", true, 170);
			btnSurveyDate.BackgroundColor = UserInterface.objColorDralaVio;
			btnSurveyDate.HorizontalOptions = LayoutOptions.Start;
			// This second assignment replaces the first, so the Today button sits at the end of
			// column 1. The date picker sits in the same cell.
			btnSurveyDate.HorizontalOptions = LayoutOptions.End;
			btnSurveyDate.Capitals = "false";
			btnSurveyDate.Clicked += btnSurveyDate_OnButtonClicked;
			objGridContent.Children.Add(btnSurveyDate, 1, intRow);
			intRow += 1;
			//'===================================================
			//' ROW: SHADING
			//'===================================================
			BoxView objShading2 = UserInterface.CreateShading();
			// Shading covers row 2 across both columns. It is added before the competency
			// controls, so it is drawn behind them and gives alternate rows a band.
			objGridContent.Children.Add(objShading2, 0, 2, intRow, intRow + 1);

			//' ROW: Evidence of Competency
			lblCompetency = UserInterface.CreateLabelEx("Evidence of Competency :", true);
			lblCompetency.HorizontalOptions = LayoutOptions.FillAndExpand;
			objGridContent.Children.Add(lblCompetency, 0, intRow);
			btnCompetency = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
			btnCompetency.Capitals = "false";
			btnCompetency.Clicked += btnCompetency_OnButtonClicked;
			objGridContent.Children.Add(btnCompetency, 1, intRow);
			// The default button shares column 1 with the action-list button and is pushed to the
			// end. Its caption is the module's default value, which the click handler copies.
			btnCompetencyDefault = UserInterface.CreateButtonInline(RdSAP_994.Competency_Default, true, 170);
			btnCompetencyDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
			btnCompetencyDefault.Capitals = "false";
			btnCompetencyDefault.HorizontalOptions = LayoutOptions.End;
			btnCompetencyDefault.Clicked += btnCompetencyDefault_OnButtonClicked;
			objGridContent.Children.Add(btnCompetencyDefault, 1, intRow);
			intRow += 1;

			//' ROW: Related Party Disclosure
			lblRPD = UserInterface.CreateLabelEx("Related Party Disclosure :", true);
			lblRPD.HorizontalOptions = LayoutOptions.FillAndExpand;
			objGridContent.Children.Add(lblRPD, 0, intRow);
			btnRPD = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
			btnRPD.Capitals = "false";
			btnRPD.Clicked += btnRPD_OnButtonClicked;
			objGridContent.Children.Add(btnRPD, 1, intRow);
			btnRPDDefault = UserInterface.CreateButtonInline(RdSAP_994.RPD_Default, true, 170);
			btnRPDDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
			btnRPDDefault.Capitals = "false";
			btnRPDDefault.HorizontalOptions = LayoutOptions.End;
			btnRPDDefault.Clicked += btnRPDDefault_OnButtonClicked;
			objGridContent.Children.Add(btnRPDDefault, 1, intRow);
			intRow += 1;

			//' ROW: Welsh EPC Required
			lblWelshEPC = UserInterface.CreateLabelEx("A Welsh Language EPC is Required :", true);
			objGridContent.Children.Add(lblWelshEPC, 0, intRow);
			swWelshEPC = UserInterface.CreateSwitch(false);
			swWelshEPC.VerticalOptions = LayoutOptions.Center;
			objGridContent.Children.Add(swWelshEPC, 1, intRow);
			intRow += 1;

			//' ROW: SHADING
			BoxView objShading3 = UserInterface.CreateShading();
			// At this point intRow is 5, so the second band falls on the Pre RdSAP 2012 row.
			objGridContent.Children.Add(objShading3, 0, 2, intRow, intRow + 1);

			//' ROW: Pre RdSAP 2012 (9.92) Source Data
			lblPre992 = UserInterface.CreateLabelEx("Pre RdSAP 2012 (9.92) Source Data :", true);
			objGridContent.Children.Add(lblPre992, 0, intRow);
			swPre992 = UserInterface.CreateSwitch(false);
			swPre992.VerticalOptions = LayoutOptions.Center;
			objGridContent.Children.Add(swPre992, 1, intRow);
			intRow += 1;

			//' ROW: Notify Assessor of EPC Lodgement
			lblNotifyLodgement = UserInterface.CreateLabelEx("Notify Assessor of EPC Lodgement :", true);
			objGridContent.Children.Add(lblNotifyLodgement, 0, intRow);
			swNotifyLodgement = UserInterface.CreateSwitch(false);
			swNotifyLodgement.VerticalOptions = LayoutOptions.Center;
			objGridContent.Children.Add(swNotifyLodgement, 1, intRow);
			// Steps from row 6 to row 8, skipping the spacer row 7, so the separator below lands
			// in the 3-unit row.
			intRow += 2;

			//' ROW: SEPARATOR
			BoxView objShading999 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
			objGridContent.Children.Add(objShading999, 0, 2, intRow, intRow + 1);

			//' Create StackLayout
			objStackLayoutContent = new StackLayout
			{
				Children = {
					objGridContent
				}
			};
			objStackLayoutContent.Orientation = StackOrientation.Vertical;
			objStackLayoutContent.HorizontalOptions = LayoutOptions.Fill;
			objStackLayoutContent.VerticalOptions = LayoutOptions.Fill;
			objStackLayoutContent.BackgroundColor = UserInterface.objColorGrid;

			//'======================================================
			//'CREATE CONTENT
			//'======================================================
			Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);

			// GetData runs only after Content is set and every control exists, because it writes
			// straight into the controls. Setting bInitialized afterwards keeps these assignments
			// from being saved back.
			GetData();
			HighlightInputs();

			bInitialized = true;

			// Attached last, so no size change during construction reaches the handler.
			SizeChanged += Page_SizeChanged;

			IsBusy = false;
		}

		/* Controls */
		protected void EnableControls(bool bEnabled)
		{
			UserInterface.MasterPage.EnableControls(bEnabled);
		}

		public void HighlightInputs()
		{
			if (UserInterface.EnergyMasterPage.HighlightInputs == true) {
				// Only the Welsh EPC label is tinted when the master page's HighlightInputs is on.
				lblWelshEPC.BackgroundColor = UserInterface.objColorInputMoved;
			} else {
				lblWelshEPC.BackgroundColor = Color.Transparent;
			}
		}

		/* Data */
		protected void GetData()
		{
			// The module fills all three entities. This page then copies the survey fields of the
			// first entity into the controls.
			UserInterface.Module_RdSAP_994.GetData (ref objEntity1, ref objEntity2, ref objEntity3);
			dpSurveyDate.Date = objEntity1.SurveyDate;
			btnCompetency.Text = objEntity1.Competency;
			// RPD is stored as a code and shown as text. GetRPDText converts it for display, and
			// SetData converts the button text back with GetRPDCode.
			btnRPD.Text = RdSAP_994.GetRPDText (objEntity1.RPD);
			swWelshEPC.IsToggled = objEntity1.WelshEPC;
			swPre992.IsToggled = objEntity1.Pre992;
			swNotifyLodgement.IsToggled = objEntity1.NotifyLodgement;
		}

		public void SetData()
		{
			// Before initialization the controls hold only construction defaults, so nothing is
			// copied.
			if (bInitialized == true) {
				objEntity1.SurveyDate = dpSurveyDate.Date;
				objEntity1.Competency = btnCompetency.Text;
				objEntity1.RPD = RdSAP_994.GetRPDCode(btnRPD.Text);
				objEntity1.WelshEPC = swWelshEPC.IsToggled;
				objEntity1.Pre992 = swPre992.IsToggled;
				objEntity1.NotifyLodgement = swNotifyLodgement.IsToggled;
				// All three entities are passed back by reference, including the two this page
				// does not change.
				UserInterface.Module_RdSAP_994.SetData (ref objEntity1, ref objEntity2, ref objEntity3);
			}
		}

		protected void ValidateData()
		{
			if (bInitialized == true) {
				SetData ();
				// The value 2 is the index that EnergyPage.UpdateDetail uses for this Survey
				// Details page.
				UserInterface.EnergyMasterPage.ValidateData (2, false, true);
			}
		}

		protected void RemoveError(ref LabelEx lbl)
		{
			if (bInitialized == true) {
				UserInterface.LabelEx_RemoveError (ref lbl);
			}
		}

		public void LargeText_Clicked(bool bLargeText)
		{
			double dFontSize = 0;
			double dFontSize_Label = 0;
			double dFontSize_Button = 0;
			int intHeight = 0;

			// Large text uses size 18 with a control height of 46, and normal text uses size 14
			// with a height of 38.
			if (bLargeText == true) {
				dFontSize = 18;
				dFontSize_Label = 18;
				dFontSize_Button = 18;
				intHeight = 46;
			} else {
				dFontSize = 14;
				dFontSize_Label = 14;
				dFontSize_Button = 14;
				intHeight = 38;
			}
			lblSubTitle1.FontSize = dFontSize;
			lblSurveyDate.FontSize = dFontSize;
			lblCompetency.FontSize = dFontSize;
			lblRPD.FontSize = dFontSize;
			lblWelshEPC.FontSize = dFontSize;
			lblPre992.FontSize = dFontSize;
			lblNotifyLodgement.FontSize = dFontSize;
			// The date picker's font size is a float, so the value is cast.
			dpSurveyDate.FontSize = (float)dFontSize_Button;
			btnCompetency.FontSize = dFontSize_Label;
			btnRPD.FontSize = dFontSize_Label;
			btnSurveyDate.FontSize = dFontSize_Label;
			btnCompetencyDefault.FontSize = dFontSize_Label;
			btnRPDDefault.FontSize = dFontSize_Label;

			dpSurveyDate.HeightRequest = intHeight;
			btnCompetency.HeightRequest = intHeight;
			btnRPD.HeightRequest = intHeight;
			btnSurveyDate.HeightRequest = intHeight;
			btnCompetencyDefault.HeightRequest = intHeight;
			btnRPDDefault.HeightRequest = intHeight;
		}

		//'======================================================
		//' BUTTON CLICK EVENTS
		//'======================================================
		protected void btnSurveyDate_OnButtonClicked(object sender, System.EventArgs e)
		{
			dpSurveyDate.Date = DateTime.Now;
			// Saved at once, so the new date reaches the module without waiting for the page to
			// disappear.
			SetData ();
		}

		protected void btnCompetency_OnButtonClicked(object sender, System.EventArgs e)
		{
			// The button is passed by reference, so the popup can write the chosen entry into its
			// text, and Callback_Competency then follows.
			UserInterface.EnergyMasterPage.ShowPopup_Menu (PopupMenu.PopupType.Energy_Competency, ref btnCompetency, "Evidence of Competency", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
		}
		protected void btnCompetencyDefault_OnButtonClicked(object sender, System.EventArgs e)
		{
			// Copies the default caption into the list button and saves and validates through
			// ValidateData. The error mark on the label is then cleared.
			btnCompetency.Text = btnCompetencyDefault.Text;
			ValidateData ();
			RemoveError (ref lblCompetency);
		}

		protected void btnRPD_OnButtonClicked(object sender, System.EventArgs e)
		{
			UserInterface.EnergyMasterPage.ShowPopup_Menu (PopupMenu.PopupType.Energy_RPD, ref btnRPD, "Related Party Disclosure", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
		}
		protected void btnRPDDefault_OnButtonClicked(object sender, System.EventArgs e)
		{
			btnRPD.Text = btnRPDDefault.Text;
			ValidateData ();
			RemoveError (ref lblRPD);
		}

		//==================================
		// CALLBACK
		//==================================
		public void Callback_Competency()
		{
			// The text is read before SetData. When it is anything other than the "(NOT RECORDED)"
			// placeholder, the error mark on the competency label is removed.
			string strOldValue = btnCompetency.Text;
			SetData ();

			if (strOldValue != "(NOT RECORDED)") {
				RemoveError (ref lblCompetency);
			}
		}
		public void Callback_RPD()
		{
			// Same pattern as the competency callback: save, then clear the RPD label's error
			// unless the button text is the "(NOT RECORDED)" placeholder.
			string strOldValue = btnRPD.Text;
			SetData ();

			if (strOldValue != "(NOT RECORDED)") {
				RemoveError (ref lblRPD);
			}
		}
	}//' END: class Energy_Detail_SurveyDetails
}//' namespace DralaVio.Pages
