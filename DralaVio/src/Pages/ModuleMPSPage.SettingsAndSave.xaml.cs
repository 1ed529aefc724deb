/*
 * Drives the settings, toolbar toggles, attribute list actions, photo slots, saving, validation
 * and calculator of the MPS survey page. Page settings are kept as strings in
 * Application.Current.Properties, and the toggle methods either flip a setting or only reapply it,
 * depending on bInitialized. A tapped list row is copied into objSelectedItem, which fills the
 * detail controls. intSelectedPhotoNumber then picks the part on screen: the data part, or one of
 * ten photo slots kept in lstAttachment. SaveData and SaveDataPhoto write through objModule and
 * copy the ids they get back onto the copy and onto the matching list row, so a later tap reloads
 * what was saved.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core.Modules;
using DralaVio.ViewModels;
using SignaturePad.Forms;

namespace DralaVio.Pages
{
	public partial class ModuleMPSPage : ContentPage
	{
		#region Variables

		/// <summary>
		/// The selected list row (-1 for none) and photo slot (0 for the data part, 1 to 10 for the
		/// photo parts).
		/// </summary>
		private int intSelectedItemNumber = -1;
		/// <summary>
		/// Photo slot n is held in lstAttachment[n - 1], so slot 3 is index 2.
		/// </summary>
		private int intSelectedPhotoNumber;
		private string strLastAction = "";
		/// <summary>
		/// Reset together by InitCalculator; after '=' the result becomes operand one, so sums can
		/// be chained.
		/// </summary>
		private string strCalcValue1 = "";
		private string strCalcOperator = "";
		private string strCalcValue2 = "";
		/// <summary>
		/// True while the pad holds a signature not yet saved to a file.
		/// </summary>
		private bool bChangeSignature;
		/// <summary>
		/// Path of the stored signature image, read from the saved attribute's Value in
		/// lvAttributes_ItemTapped; empty when there is none.
		/// </summary>
		private string strSignatureFileName = "";
		/// <summary>
		/// True while the exterior diagram is the one shown; swShowHouseOverlays_Toggled uses it to
		/// choose which overlays to show.
		/// </summary>
		private bool bShowExternal;
		private bool bHomePage;
		/// <summary>
		/// ShowHelp toggles the user guide panels; the contents panel also needs ShowHelpTOC.
		/// </summary>
		private bool ShowHelp;
		private bool ShowHelpTOC = true;
		/// <summary>
		/// True while a house diagram fills the detail area; ShowPart clears it.
		/// </summary>
		private bool ShowHouse;

		#endregion

		#region Settings

		/// <summary>
		/// The page settings are kept in Application.Properties as strings, under "MPS_" keys.
		/// </summary>
		private string Elevations
		{
			get
			{
				// The survey type's default applies until a value has been stored under
				// strKeyElevations.
				string strReturn = objModule.GetDefaultElevations(CurrentSurveyType);
				if (Application.Current.Properties.ContainsKey(strKeyElevations))
					strReturn = Convert.ToString(Application.Current.Properties[strKeyElevations]);
				return strReturn;
			}
			set
			{
				Application.Current.Properties[strKeyElevations] = value;
				// The save is started but not awaited; the new value is already in Properties for
				// the next read.
				Application.Current.SavePropertiesAsync();
			}
		}

		private string PropertyType
		{
			get
			{
				// The house type is the default until a property type has been chosen.
				string strReturn = strShowHouse;
				if (Application.Current.Properties.ContainsKey("MPS_PropertyType"))
					strReturn = Convert.ToString(Application.Current.Properties["MPS_PropertyType"]);
				return strReturn;
			}
			set
			{
				Application.Current.Properties["MPS_PropertyType"] = value;
				Application.Current.SavePropertiesAsync();
			}
		}

		private bool GetSetting(string strKey, bool bDefault)
		{
			bool bReturn = bDefault;
			if (Application.Current.Properties.ContainsKey(strKey))
				bReturn = Convert.ToBoolean(Application.Current.Properties[strKey]);
			return bReturn;
		}

		private void SetSetting(string strKey, bool bValue)
		{
			Application.Current.Properties[strKey] = bValue.ToString();
			Application.Current.SavePropertiesAsync();
		}

		/// <summary>
		/// Each setting returns its default until first changed; ShowNonEssential, ShowHouseButtons
		/// and LargeText default to on, and the others default to off.
		/// </summary>
		private bool ShowNonCore { get { return GetSetting("MPS_ShowNonCore", false); } set { SetSetting("MPS_ShowNonCore", value); } }
		private bool ShowNonEssential { get { return GetSetting("MPS_ShowNonEssential", true); } set { SetSetting("MPS_ShowNonEssential", value); } }
		private bool ShowCalculator { get { return GetSetting("MPS_ShowCalculator", false); } set { SetSetting("MPS_ShowCalculator", value); } }
		private bool ShowHouseButtons { get { return GetSetting("MPS_ShowHouseButtons", true); } set { SetSetting("MPS_ShowHouseButtons", value); } }
		private bool ContinuousMode { get { return GetSetting("MPS_ContinuousMode", false); } set { SetSetting("MPS_ContinuousMode", value); } }
		private bool LargeText { get { return GetSetting("MPS_LargeText", true); } set { SetSetting("MPS_LargeText", value); } }

		/// <summary>
		/// The standard filter buttons laid over the house diagram.
		/// </summary>
		private bool ShowFilterButtons
		{
			// The visibility of the first button stands for the whole set, since the setter keeps
			// all six in step.
			get { return btnAllAttributes.IsVisible; }
			set
			{
				btnAllAttributes.IsVisible = value;
				btnPropertyAttributes.IsVisible = value;
				btnMaintenance.IsVisible = value;
				btnRecorded.IsVisible = value;
				btnNotRecorded.IsVisible = value;
				btnNonCore.IsVisible = value;
			}
		}

		#endregion

		#region Toolbar

		/// <summary>
		/// The *_Clicked toggles flip their setting only when bInitialized is true, and otherwise
		/// just apply the stored value, so the constructor can use them to restore the screen.
		/// </summary>
		protected async Task<bool> Settings_Clicked()
		{
			// Each caption names the opposite of the current value, so the chosen caption is the
			// change to make; comparing the result with these exact strings decides which toggle
			// runs.
			string strShowNonCore = ShowNonCore ? "Hide Non-Core Attributes" : "Show Non-Core Attributes";
			string strShowNonEssential = ShowNonEssential ? "Hide Non-Essential Information" : "Show Non-Essential Information";
			string strShowCalculator = ShowCalculator ? "Hide Calculator" : "Show Calculator";
			string strShowHouseButtons = ShowHouseButtons ? "Hide House Buttons" : "Show House Buttons";
			string strContinuousMode = ContinuousMode ? "Use Single Selection Mode" : "Use Continuous Selection Mode";
			string strLargeText = LargeText ? "Use Small Font Size" : "Use Large Font Size";

			string strResult = await UserInterface.ActionSheet_Select("CHANGE A SETTING", strShowNonCore, strShowNonEssential, strShowCalculator, strShowHouseButtons, strContinuousMode, strLargeText);

			if (strResult == strShowNonCore)
			{
				await ShowNonCore_Clicked();
			}
			else if (strResult == strShowNonEssential)
			{
				ShowNonEssential_Clicked();
			}
			else if (strResult == strShowCalculator)
			{
				ShowCalculator_Clicked();
			}
			else if (strResult == strShowHouseButtons)
			{
				ShowHouseButtons_Clicked();
			}
			else if (strResult == strContinuousMode)
			{
				// Continuous mode has no screen state to apply, so it is flipped here directly
				// rather than through a toggle method.
				ContinuousMode = !ContinuousMode;
			}
			else if (strResult == strLargeText)
			{
				LargeText_Clicked();
			}
			// A result that matches no caption changes nothing.
			return true;
		}

		protected async Task<bool> ShowNonCore_Clicked()
		{
			if (bInitialized)
			{
				ShowNonCore = !ShowNonCore;
			}
			// The list is refilled because non-core rows join or leave it, and then the detail
			// area is cleared.
			await lvAttributes_Fill(null);
			ClearScreen();
			return true;
		}

		protected void ShowNonEssential_Clicked()
		{
			if (bInitialized)
			{
				ShowNonEssential = !ShowNonEssential;
			}
			// The attribute, action, unit, cost and life rows are the non-essential ones.
			lblAttribute.IsVisible = ShowNonEssential;
			entAttribute.IsVisible = ShowNonEssential;
			lblAction.IsVisible = ShowNonEssential;
			entAction.IsVisible = ShowNonEssential;
			lblUOM.IsVisible = ShowNonEssential;
			entUOM.IsVisible = ShowNonEssential;
			lblCost.IsVisible = ShowNonEssential;
			entCost.IsVisible = ShowNonEssential;
			lblLife.IsVisible = ShowNonEssential;
			entLife.IsVisible = ShowNonEssential;
		}

		/// <summary>
		/// The calculator shows only when it is switched on and a building component's data part
		/// is on screen.
		/// </summary>
		protected void ShowCalculator_Clicked()
		{
			if (bInitialized)
			{
				ShowCalculator = !ShowCalculator;
			}
			// For example, with the setting on and a component row open, showing photo slot 2
			// hides the keys until the data part is shown again.
			bool bShowCalculator = ShowCalculator && objSelectedItem != null && objSelectedItem.IsComponent && intSelectedPhotoNumber == 0;
			foreach (View objView in new View[] { objShadingCalc, btnCalc0, btnCalc1, btnCalc2, btnCalc3, btnCalc4, btnCalc5, btnCalc6, btnCalc7, btnCalc8, btnCalc9,
				btnCalcDecimalPoint, btnCalcEquals, btnCalcPlus, btnCalcMinus, btnCalcMultiply, btnCalcDivide, btnCalcClear })
			{
				objView.IsVisible = bShowCalculator;
			}
			MoveCalculator();
		}

		/// <summary>
		/// The calculator keys sit in the last four columns of the maintenance grid, which are
		/// given their width only while the calculator shows.
		/// </summary>
		protected void MoveCalculator()
		{
			// btnCalcClear's visibility stands for the whole calculator, so this must run after
			// the caller's loop has set it; a width of 0 collapses the four columns.
			double dblWidth = btnCalcClear.IsVisible ? dblWidthPhotoButton : 0;
			for (int intCol = 2; intCol <= 5; intCol++)
			{
				objGridMaintenance.ColumnDefinitions[intCol].Width = new GridLength(dblWidth, GridUnitType.Absolute);
			}
		}

		/// <summary>
		/// The house diagram toolbar items are added or removed together with their separators.
		/// </summary>
		protected void ShowHouseButtons_Clicked()
		{
			if (bInitialized)
			{
				ShowHouseButtons = !ShowHouseButtons;
			}
			// When hidden, every item is removed; when shown, each missing item is inserted at the
			// front, which reverses the array order to external separator, external, internal
			// separator, internal, and the Contains check stops duplicates when the stored value
			// is reapplied.
			foreach (ToolbarItem objItem in new[] { objShowHouseInternal, objShowHouseInternalSeparator, objShowHouseExternal, objShowHouseExternalSeparator })
			{
				if (!ShowHouseButtons)
				{
					ToolbarItems.Remove(objItem);
				}
				else if (!ToolbarItems.Contains(objItem))
				{
					ToolbarItems.Insert(0, objItem);
				}
			}
		}

		protected void LargeText_Clicked()
		{
			if (bInitialized)
			{
				LargeText = !LargeText;
			}
			// Large text uses 22 for headers and 18 for the rest; small text uses 18 and 14.
			double dblHeader = LargeText ? 22 : 18;
			double dblNormal = LargeText ? 18 : 14;

			lblHeaderPropertyAttribute.FontSize = dblHeader;
			lblHeaderSignature.FontSize = dblHeader;
			lblHeaderPhoto.FontSize = dblHeader;
			foreach (Label objLabel in new Label[] { lblAttribute, lblValue, lblComments, lblValueNew, lblAction, lblCondition, lblPriority, lblUOM, lblQuantity, lblCost, lblLife,
				lblActionDate, lblCompleted, lblFileName, lblDescription, lblCountMatching, lblCountRecorded, lblStatus })
			{
				objLabel.FontSize = dblNormal;
			}
			foreach (Button objButton in new Button[] { btnData, btnPhoto1, btnPhoto2, btnPhoto3, btnPhoto4, btnPhoto5, btnPhoto6, btnPhoto7, btnPhoto8, btnPhoto9, btnPhoto10,
				btnValue, btnValueNew, btnCondition, btnPriority, btnFilter, btnFind, btnSave, btnDelete })
			{
				objButton.FontSize = dblNormal;
			}
			entAttribute.FontSize = dblNormal;
			entValue.FontSize = dblNormal;
			edValue.FontSize = dblNormal;
			edComments.FontSize = dblNormal;
			entDescription.FontSize = dblNormal;

			// The list groups and rows are given the flag too, so that the list follows the chosen
			// size.
			foreach (MPSGroupData grpData in lstGroupsLV)
			{
				grpData.LargeText = LargeText;
				foreach (MPSCellData cellData in grpData)
				{
					cellData.LargeText = LargeText;
				}
			}
		}

		/// <summary>
		/// Shows the user guide panels in place of the survey, or the survey again.
		/// </summary>
		protected void ShowEEMUserGuide_Clicked()
		{
			ShowHelp = !ShowHelp;
			objStackLayoutLeft.IsVisible = !ShowHelp;
			objStackLayoutRight.IsVisible = !ShowHelp;
			objStackLayoutHelpHide.IsVisible = ShowHelp;
			// The contents panel shows only in help mode, and only while ShowHelpTOC is set.
			objStackLayoutHelpLeft.IsVisible = ShowHelp && ShowHelpTOC;
			objStackLayoutHelpRight.IsVisible = ShowHelp;
			objShowEEMUserGuide.Text = ShowHelp ? "Survey" : "User Guide";
			if (ShowHelp)
			{
				// Opening the guide always starts at its home page.
				btnHelpHome_OnButtonClicked(this, EventArgs.Empty);
			}
		}

		protected void ShowHouseExternal_Clicked()
		{
			ShowHouse_Clicked(true);
		}

		protected void ShowHouseInternal_Clicked()
		{
			ShowHouse_Clicked(false);
		}

		/// <summary>
		/// Shows the exterior or interior diagram in place of the attribute details; a second tap
		/// on the diagram already shown closes it.
		/// </summary>
		protected void ShowHouse_Clicked(bool bExternal)
		{
			// Both conditions must hold to take the closing path; a tap on the other diagram while
			// one is open falls through and switches to it.
			if (ShowHouse && bShowExternal == bExternal)
			{
				ClearScreen();
				return;
			}
			ClearScreen();
			// The selection is cleared in the list, in the copy and in the row number, so no row
			// counts as open while a diagram shows.
			lvAttributes.SelectedItem = null;
			objSelectedItem = null;
			intSelectedItemNumber = -1;

			bShowExternal = bExternal;
			fraHouseExternal.IsVisible = bExternal;
			fraHouseInternal.IsVisible = !bExternal;
			objGridBlank.IsVisible = false;
			objGridHouse.IsVisible = true;
			ShowHouse = true;
			lblShowHouseOverlays.IsVisible = true;
			swShowHouseOverlays.IsVisible = true;
			// The handler is called directly with the switch's current state, so the overlays of
			// the newly shown diagram match the switch.
			swShowHouseOverlays_Toggled(swShowHouseOverlays, new ToggledEventArgs(swShowHouseOverlays.IsToggled));
		}

		/// <summary>
		/// Tapping the diagram (or one of its overlays) lists the attributes of that part of the
		/// house.
		/// </summary>
		protected async void imgHouse_Clicked(object sender, EventArgs e)
		{
			// Taps come from either a diagram image or an overlay band, and both carry the filter
			// name to apply.
			string strFilter = (sender is ImageEx) ? ((ImageEx)sender).Filter : ((BoxViewEx)sender).Filter;
			await ApplyFilter_Clicked(strFilter);
		}

		protected async void btnFilter_Clicked(object sender, EventArgs e)
		{
			await ApplyFilter_Clicked(((ButtonEx)sender).Text);
		}

		protected async Task ApplyFilter_Clicked(string strFilter)
		{
			// The caption is set before the list is refilled; btnFilter_Clicked also uses a
			// button's caption as the filter name, so captions and filter names must match.
			btnFilter.Text = strFilter;
			await lvAttributes_Fill(null);
			ClearScreen();
		}

		/// <summary>
		/// Builds the tappable overlays of one diagram: a band for each part of the house, from the
		/// top of the picture down. They show only while the overlay switch is on.
		/// </summary>
		protected void LoadHouseOverlays(bool bInternal)
		{
			string[] arrFilter = bInternal ?
				new[] { strShowGroup_RoofSpace, strShowGroup_BathroomWC, strShowGroup_Kitchen, strShowGroup_Services, strShowComponent_HeatingSystem } :
				new[] { strShowGroup_RoofFabric, strShowComponent_Chimney, strShowComponent_Wall, strShowComponent_Window, strShowComponent_Door };
			List<BoxViewEx> lstOverlay = new List<BoxViewEx>();
			// Each band gets an equal share of the height: with five filters dblBand is 0.2, so
			// band 2 starts at 0.4 and is 0.18 high, and the remaining 10% leaves a gap below each
			// band.
			double dblBand = 1.0 / arrFilter.Length;

			// InputTransparent with CascadeInputTransparent false lets taps pass through the
			// layout itself while its bands still receive them; the layout starts hidden.
			AbsoluteLayout objLayout = new AbsoluteLayout { InputTransparent = true, CascadeInputTransparent = false, IsVisible = false };
			for (int intBand = 0; intBand < arrFilter.Length; intBand++)
			{
				BoxViewEx objOverlay = new BoxViewEx { Filter = arrFilter[intBand], Color = UserInterface.objColorDralaVioLight, Opacity = dblOpacitySemi };
				objTap = new TapGestureRecognizer();
				objTap.Tapped += imgHouse_Clicked;
				objOverlay.GestureRecognizers.Add(objTap);
				// AbsoluteLayoutFlags.All makes x, y, width and height proportions of the layout,
				// so the bands scale with the diagram.
				objLayout.Children.Add(objOverlay, new Rectangle(0, intBand * dblBand, 1, dblBand * 0.9), AbsoluteLayoutFlags.All);
				lstOverlay.Add(objOverlay);
			}
			// The layout spans columns 0 to 3 of the first row of the house grid.
			objGridHouse.Children.Add(objLayout, 0, 4, 0, 1);

			if (bInternal)
			{
				lstOverlayInternal = lstOverlay;
			}
			else
			{
				lstOverlayExternal = lstOverlay;
			}
		}

		protected void swShowHouseOverlays_Toggled(object sender, ToggledEventArgs e)
		{
			// Visibility is set on each overlay's parent, the shared AbsoluteLayout, so one
			// diagram's bands show or hide together, and only the diagram in view shows its bands.
			foreach (BoxViewEx objOverlay in lstOverlayExternal)
			{
				((View)objOverlay.Parent).IsVisible = e.Value && bShowExternal;
			}
			foreach (BoxViewEx objOverlay in lstOverlayInternal)
			{
				((View)objOverlay.Parent).IsVisible = e.Value && !bShowExternal;
			}
		}

		#endregion

		#region List

		protected async Task<bool> btnPropertyType_OnButtonClicked()
		{
			string strResult = await UserInterface.ActionSheet_SelectBulleted("SELECT THE PROPERTY TYPE", btnPropertyType.Text,
				strShowHouse, strShowBungalow, strShowFlatBottomFloor, strShowFlatMidFloor, strShowFlatTopFloor, strShowFlatAllFloors, strShowHMO, strShowParkHome, strShowBlock);
			// Only a valid action is stored, shown on the button and applied to the list.
			if (UserInterface.IsActionValid(strResult))
			{
				PropertyType = strResult;
				btnPropertyType.Text = strResult;
				await lvAttributes_Fill(null);
				ClearScreen();
			}
			return true;
		}

		/// <summary>
		/// Offers 1 up to the survey type's full count, in the form of its default (for example
		/// "Elevations = 5" gives "Elevations = 1" to "Elevations = 5").
		/// </summary>
		protected async Task<bool> btnElevations_OnButtonClicked()
		{
			string strDefault = objModule.GetDefaultElevations(CurrentSurveyType);
			// The default is split at its last "= ": for "Elevations = 5" the position is 11, the
			// number is 5 and the prefix is "Elevations = ". A default without "= ", or without a
			// number after it, offers no choice and returns false.
			int intPos = strDefault.LastIndexOf("= ");
			int intMax;
			if (intPos < 0 || !int.TryParse(strDefault.Substring(intPos + 2), out intMax))
			{
				return false;
			}
			string strPrefix = strDefault.Substring(0, intPos + 2);
			string[] arrOptions = Enumerable.Range(1, intMax).Select(i => strPrefix + i).ToArray();

			string strResult = await UserInterface.ActionSheet_SelectBulleted("SELECT THE NUMBER TO SURVEY", btnElevations.Text, arrOptions);
			if (UserInterface.IsActionValid(strResult))
			{
				// The chosen option is stored whole, so the stored Elevations keeps the same form
				// as the default.
				Elevations = strResult;
				btnElevations.Text = strResult;
				await lvAttributes_Fill(null);
				ClearScreen();
			}
			return true;
		}

		protected async Task<bool> btnFilter_OnButtonClicked()
		{
			List<string> lst = new List<string> { strShowAllAttributes, strShowPropertyAttributes, strShowMaintenance, UserInterface.GetAction_Separator(),
				strShowRecorded, strShowNotRecorded, strShowInvalid };
			// The non-core filter is offered only while non-core attributes are being listed.
			if (ShowNonCore)
			{
				lst.Add(strShowNonCore);
			}
			lst.Add(UserInterface.GetAction_Separator());
			lst.Add(strShowExternalAttributes);
			lst.Add(strShowInternalAttributes);

			string strResult = await UserInterface.ActionSheet_SelectBulleted("APPLY A FILTER", btnFilter.Text, lst.ToArray());
			if (UserInterface.IsActionValid(strResult))
			{
				await ApplyFilter_Clicked(strResult);
			}
			return true;
		}

		/// <summary>
		/// Scrolls the list to the start of a chosen survey part.
		/// </summary>
		protected async Task<bool> btnFind_OnButtonClicked()
		{
			// With no groups there is nothing to offer, so no sheet is shown.
			if (lstGroupsLV.Count == 0)
			{
				return false;
			}
			string strResult = await UserInterface.ActionSheet_Select("FIND A SECTION", lstGroupsLV.Select(s => s.SurveyPart).ToArray());
			// A choice that matches no group leaves the list where it is.
			MPSGroupData grpData = lstGroupsLV.FirstOrDefault(f => f.SurveyPart == strResult);
			if (grpData != null)
			{
				// Scrolls to the group's first row at the top, without animation.
				lvAttributes.ScrollTo(grpData.First(), grpData, ScrollToPosition.Start, false);
			}
			return true;
		}

		/// <summary>
		/// A fresh copy of the tapped row is kept, so the id resets and reloads while the row is
		/// edited change only the copy.
		/// </summary>
		protected void CopySelectedItem()
		{
			// With nothing selected, the copy is cleared too, so later code sees no open row.
			MPSCellData objData = lvAttributes.SelectedItem as MPSCellData;
			if (objData == null)
			{
				objSelectedItem = null;
				return;
			}
			objSelectedItem = new MPSCellData
			{
				ItemNumber = objData.ItemNumber,
				LookupAttributeId = objData.LookupAttributeId,
				LookupValueId = objData.LookupValueId,
				LookupComponentId = objData.LookupComponentId,
				DataAttributeId = objData.DataAttributeId,
				DataComponentId = objData.DataComponentId,
				Attribute = objData.Attribute,
				Value = objData.Value,
				InputType = objData.InputType,
				LinkedFieldRDSAP = objData.LinkedFieldRDSAP,
				MaxPhotosAllowed = objData.MaxPhotosAllowed,
				HasExistingDataAttribute = objData.HasExistingDataAttribute,
				HasExistingDataComponent = objData.HasExistingDataComponent,
				IsComponent = objData.IsComponent,
				IsMandatory = objData.IsMandatory,
				Status = objData.Status,
				LargeText = objData.LargeText
			};
		}

		/// <summary>
		/// Opens a row: picks the value control for its input type and fills the value, comments,
		/// component details, signature and photo slots from what is stored for it.
		/// </summary>
		protected void lvAttributes_ItemTapped(object sender, ItemTappedEventArgs e)
		{
			MPSCellData objData = e.Item as MPSCellData;
			if (objData == null)
			{
				return;
			}
			// Set before CopySelectedItem, which copies the row that the list now holds as
			// selected.
			intSelectedItemNumber = objData.ItemNumber;
			lvAttributes.SelectedItem = objData;
			CopySelectedItem();

			EntityMPS_LUT_Attribute objLookupAttribute = objModule.FindLookupAttribute(objSelectedItem.LookupAttributeId);
			// "(NOT RECORDED)" is the marker for an empty value and is turned back into an empty
			// string, so the editors start blank.
			string strValue = (objSelectedItem.Value ?? "").Trim();
			if (strValue == "(NOT RECORDED)")
			{
				strValue = "";
			}

			// bInitialized stays false while the controls are filled, so their change handlers do
			// not save.
			bInitialized = false;
			ClearScreen();
			InitCalculator();

			// Every value control is hidden first; the switch then shows only the one for this
			// input type.
			entValue.IsVisible = false;
			edValue.IsVisible = false;
			swValue.IsVisible = false;
			btnValue.IsVisible = false;
			dpValue.IsVisible = false;
			btnToday.IsVisible = false;
			btnValuePreset.IsVisible = false;
			btnValueVR.IsVisible = false;
			lblValueNote.IsVisible = false;
			entValue.Keyboard = Keyboard.Text;

			switch (objSelectedItem.InputType)
			{
				case InputType.List:
				case InputType.MultipleChoice:
					intInputType = MPS.InputType.Button;
					btnValue.IsVisible = true;
					// A button type with no value shows the marker again as its caption.
					btnValue.Text = (strValue == "") ? "(NOT RECORDED)" : strValue;
					break;
				case InputType.Comments:
					intInputType = MPS.InputType.Editor;
					edValue.IsVisible = true;
					btnValueVR.IsVisible = General.EnableVoiceRecorder;
					edValue.Text = strValue;
					break;
				case InputType.Date:
					intInputType = MPS.InputType.DatePicker;
					dpValue.IsVisible = true;
					btnToday.IsVisible = true;
					DateTime dtValue;
					// Stored dates use dd/MM/yyyy; a value that does not parse, including an empty
					// one, shows today.
					dpValue.Date = DateTime.TryParseExact(strValue, "dd/MM/yyyy", null, System.Globalization.DateTimeStyles.None, out dtValue) ? dtValue : DateTime.Now;
					break;
				case InputType.Boolean:
					intInputType = MPS.InputType.Switch;
					swValue.IsVisible = true;
					// The switch is on only when the stored text equals the yes text from
					// BooleanToYesNo(true).
					swValue.IsToggled = (strValue == General.BooleanToYesNo(true));
					break;
				case InputType.Signature:
					intInputType = MPS.InputType.Signature;
					// A signature has no value control; the pad or the stored image is set further
					// down.
					break;
				default:
					intInputType = MPS.InputType.Entry;
					entValue.IsVisible = true;
					btnValueVR.IsVisible = General.EnableVoiceRecorder;
					btnValuePreset.IsVisible = (objSelectedItem.InputType == InputType.TextAndPreset);
					if (objSelectedItem.InputType == InputType.Number)
					{
						entValue.Keyboard = Keyboard.Numeric;
						// Both limits at zero means there is no range; otherwise, for example,
						// limits of 1 and 5 show "(1 to 5)".
						if (objLookupAttribute.MinValue != 0 || objLookupAttribute.MaxValue != 0)
						{
							lblValueNote.Text = "(" + objLookupAttribute.MinValue + " to " + objLookupAttribute.MaxValue + ")";
							lblValueNote.IsVisible = true;
						}
					}
					entValue.Text = strValue;
					break;
			}

			entAttribute.Text = objSelectedItem.Attribute;
			// Comments and the signature file name start empty and are filled only from a stored
			// data attribute.
			edComments.Text = "";
			lblSpecialInstructions.Text = string.IsNullOrEmpty(objLookupAttribute.SpecialInstructions) ? "Not Applicable" : objLookupAttribute.SpecialInstructions;
			lblSignatureDeclaration.Text = lblSpecialInstructions.Text;
			// Stays zero unless a stored component's replacement supplies its unit cost.
			dblUnitCost = 0;

			strSignatureFileName = "";
			if (objSelectedItem.HasExistingDataAttribute)
			{
				// The stored attribute is matched by the row's DataAttributeId among those found
				// for the property, the survey type and the lookup attribute.
				EntityMPS_DT_Attribute objDataAttribute = objModule.FindDataAttributes(objModule.GetPropertyId(), CurrentSurveyType.SurveyTypeId, objSelectedItem.LookupAttributeId)
					.FirstOrDefault(f => f.DataAttributeId == objSelectedItem.DataAttributeId);
				if (objDataAttribute != null)
				{
					edComments.Text = objDataAttribute.Comments;
					strSignatureFileName = objDataAttribute.Value ?? "";
				}
			}

			// The stored component: its replacement, condition, priority, quantity, cost, date and
			// completion, with the rate details of the replacement.
			if (objSelectedItem.IsComponent && objSelectedItem.HasExistingDataComponent)
			{
				// Only the first component stored against the data attribute is shown.
				EntityMPS_DT_Component objDataComponent = objModule.FindDataComponents(objSelectedItem.DataAttributeId).FirstOrDefault();
				if (objDataComponent != null)
				{
					EntityMPS_LUT_Component objLookupComponent = objModule.FindLookupComponents(objSelectedItem.LookupAttributeId)
						.FirstOrDefault(f => f.ComponentId == objDataComponent.ComponentId);
					if (objLookupComponent != null)
					{
						btnValueNew.Text = objLookupComponent.Name;
						entAction.Text = objLookupComponent.RateType;
						entUOM.Text = objLookupComponent.UOM;
						entLife.Text = objLookupComponent.Life.ToString();
						dblUnitCost = objLookupComponent.Cost;
					}
					btnCondition.Text = string.IsNullOrEmpty(objDataComponent.Condition) ? "(NOT RECORDED)" : objDataComponent.Condition;
					btnPriority.Text = string.IsNullOrEmpty(objDataComponent.Priority) ? "(NOT RECORDED)" : objDataComponent.Priority;
					entQuantity.Text = objDataComponent.Quantity.ToString();
					entCost.Text = objDataComponent.Cost.ToString();
					dpActionDate.Date = objDataComponent.ActionDate;
					swCompleted.IsToggled = objDataComponent.Completed;
				}
			}

			// A stored signature is shown as its image until it is cleared.
			bool bHasSignature = (intInputType == MPS.InputType.Signature) && strSignatureFileName != "" && File.Exists(strSignatureFileName);
			// A stored signature needs a file name that is not empty and a file that still exists;
			// otherwise the blank pad shows, and any signing counts as a change.
			bChangeSignature = !bHasSignature;
			imgSignature.Source = bHasSignature ? ImageSource.FromFile(strSignatureFileName) : null;
			imgSignature.IsVisible = bHasSignature;
			btnClearSignature.IsVisible = bHasSignature;
			objSignaturePad.IsVisible = !bHasSignature;

			lblHeaderPropertyAttribute.Text = objSelectedItem.IsComponent ? "Building Component Details" : "Property Attribute Details";
			lblHeaderPropertyAttributeId.Text = "ComponentID = " + objSelectedItem.DataAttributeId;

			lstPhoto_Fill(objSelectedItem.DataAttributeId);
			// Each tap opens the data part first.
			intSelectedPhotoNumber = 0;
			ShowPart();

			btnFilter.IsEnabled = true;
			btnData.IsEnabled = true;
			int intCount = 0;
			// Slots beyond MaxPhotosAllowed are disabled: with 3, only btnPhoto1 to btnPhoto3 can
			// be used.
			foreach (ButtonEx btnPhoto in new[] { btnPhoto1, btnPhoto2, btnPhoto3, btnPhoto4, btnPhoto5, btnPhoto6, btnPhoto7, btnPhoto8, btnPhoto9, btnPhoto10 })
			{
				intCount++;
				btnPhoto.IsEnabled = (intCount <= objSelectedItem.MaxPhotosAllowed);
			}
			// Delete is enabled only when there is a stored attribute to delete.
			btnDelete.IsEnabled = objSelectedItem.HasExistingDataAttribute;
			NavButtons_Refresh(ref btnData);
			// Called while bInitialized is still false, so it only shows or hides the calculator
			// for this row.
			ShowCalculator_Clicked();

			// Set last, once every control holds the stored values.
			bInitialized = true;
		}

		#endregion

		#region Parts

		/// <summary>
		/// Part 0 is the data section (attribute, signature and component grids) and parts 1 to 10
		/// are the photo slots.
		/// </summary>
		protected void ShowPart()
		{
			bool bData = (intSelectedPhotoNumber == 0);
			objGridBlank.IsVisible = false;
			objGridHouse.IsVisible = false;
			ShowHouse = false;
			objGridPropertyAttribute.IsVisible = bData;
			objGridSignature.IsVisible = bData && intInputType == MPS.InputType.Signature;
			// The component grid reads objSelectedItem, so a row must be open before this runs.
			objGridMaintenance.IsVisible = bData && objSelectedItem.IsComponent;
			objGridPhoto.IsVisible = !bData;
			if (bData)
			{
				// On the data part the photo preview is cleared, so a previous slot's image is not
				// left in it.
				InitPhoto();
			}
			else
			{
				lblHeaderPhoto.Text = "Photographic Record (" + intSelectedPhotoNumber + ")";
				ShowPhoto();
			}
		}

		protected void GotoPart_Clicked(int intPart, ref ButtonEx btnSelected)
		{
			if (objSelectedItem == null)
			{
				return;
			}
			intSelectedPhotoNumber = intPart;
			ShowPart();
			NavButtons_Refresh(ref btnSelected);
			// bInitialized is turned off around ShowCalculator_Clicked and then restored, so
			// moving between parts refreshes the calculator's visibility without flipping the
			// setting.
			bool bInitializedOld = bInitialized;
			bInitialized = false;
			ShowCalculator_Clicked();
			bInitialized = bInitializedOld;
		}

		/// <summary>
		/// Every part button is reset to the normal colours, then the selected one is highlighted.
		/// </summary>
		protected void NavButtons_Refresh(ref ButtonEx btnSelected)
		{
			// There are eleven part buttons: the data button and the ten photo slots.
			foreach (ButtonEx btn in new[] { btnData, btnPhoto1, btnPhoto2, btnPhoto3, btnPhoto4, btnPhoto5, btnPhoto6, btnPhoto7, btnPhoto8, btnPhoto9, btnPhoto10 })
			{
				btn.TextColor = UserInterface.objColorFgButton;
				btn.BackgroundColor = UserInterface.objColorBgStatus;
			}
			btnSelected.TextColor = UserInterface.objColorFgSelected;
			btnSelected.BackgroundColor = UserInterface.objColorBgSelected;
		}

		protected void btnData_OnButtonClicked(object sender, EventArgs e) { GotoPart_Clicked(0, ref btnData); }
		protected void btnPhoto1_OnButtonClicked(object sender, EventArgs e) { GotoPart_Clicked(1, ref btnPhoto1); }
		protected void btnPhoto2_OnButtonClicked(object sender, EventArgs e) { GotoPart_Clicked(2, ref btnPhoto2); }
		protected void btnPhoto3_OnButtonClicked(object sender, EventArgs e) { GotoPart_Clicked(3, ref btnPhoto3); }
		protected void btnPhoto4_OnButtonClicked(object sender, EventArgs e) { GotoPart_Clicked(4, ref btnPhoto4); }
		protected void btnPhoto5_OnButtonClicked(object sender, EventArgs e) { GotoPart_Clicked(5, ref btnPhoto5); }
		protected void btnPhoto6_OnButtonClicked(object sender, EventArgs e) { GotoPart_Clicked(6, ref btnPhoto6); }
		protected void btnPhoto7_OnButtonClicked(object sender, EventArgs e) { GotoPart_Clicked(7, ref btnPhoto7); }
		protected void btnPhoto8_OnButtonClicked(object sender, EventArgs e) { GotoPart_Clicked(8, ref btnPhoto8); }
		protected void btnPhoto9_OnButtonClicked(object sender, EventArgs e) { GotoPart_Clicked(9, ref btnPhoto9); }
		protected void btnPhoto10_OnButtonClicked(object sender, EventArgs e) { GotoPart_Clicked(10, ref btnPhoto10); }

		#endregion

		#region Photographs

		/// <summary>
		/// Rebuilds the ten photo slots, each tied to the selected row's data attribute.
		/// </summary>
		protected void lstPhoto_Init()
		{
			lstAttachment = new List<EntityMPS_DT_Attachment>();
			intNumPhotos = 0;
			// There are always ten blank slots, so every slot number from 1 to 10 has an entry.
			for (int intNum = 1; intNum <= 10; intNum++)
			{
				lstAttachment.Add(new EntityMPS_DT_Attachment
				{
					PropertyId = objModule.GetPropertyId(),
					SurveyTypeId = CurrentSurveyType.SurveyTypeId,
					DataAttributeId = (objSelectedItem != null) ? objSelectedItem.DataAttributeId : 0,
					FileName = "",
					Description = "",
					FileType = FileType.Image
				});
			}
		}

		/// <summary>
		/// Loads the stored attachments of one data attribute into the slots, at most ten.
		/// </summary>
		protected void lstPhoto_Fill(int intDataAttributeId)
		{
			lstPhoto_Init();
			// An id of 0 means the row has no stored attribute yet, so the slots stay blank.
			if (intDataAttributeId > 0)
			{
				// Deleted attachments are skipped and at most ten are taken, filling from slot 1
				// upward; intNumPhotos ends as the count filled, so 4 attachments leave slots 5 to
				// 10 blank.
				foreach (EntityMPS_DT_Attachment item in objModule.FindAttachments(intDataAttributeId).Where(w => !w.IsDeleted).Take(10))
				{
					lstAttachment[intNumPhotos] = item;
					intNumPhotos++;
				}
			}
		}

		protected void InitPhoto()
		{
			// Clears the preview and the values it carries, using 0 as the id for no attachment.
			imgPhoto.AttachmentId = 0;
			imgPhoto.FileName = "";
			imgPhoto.Description = "";
			imgPhoto.ReferenceId = 0;
			imgPhoto.Source = null;
		}

		/// <summary>
		/// Shows the selected slot: its file and description, or a generated description for an
		/// empty slot. The photo editor calls it to show the photo it saved.
		/// </summary>
		public void ShowPhoto()
		{
			// The data part has no slot to show.
			if (intSelectedPhotoNumber == 0)
			{
				return;
			}
			EntityMPS_DT_Attachment objAttachment = lstAttachment[intSelectedPhotoNumber - 1];
			imgPhoto.AttachmentId = objAttachment.AttachmentId;
			imgPhoto.FileName = objAttachment.FileName;
			// An empty slot, with AttachmentId 0, gets a description built from its slot number
			// and the row's attribute and value; a stored slot keeps its own description.
			imgPhoto.Description = (objAttachment.AttachmentId == 0) ? FormatAttachmentDescription(intSelectedPhotoNumber, objSelectedItem.Attribute, objSelectedItem.Value) : objAttachment.Description;
			imgPhoto.ReferenceId = objAttachment.DataAttributeId;
			edFileName.Text = imgPhoto.FileName;
			entDescription.Text = imgPhoto.Description;
			// Only image files are previewed; drawings, PDFs and empty slots show no picture.
			imgPhoto.Source = (objAttachment.FileType == FileType.Image && imgPhoto.FileName != "") ? ImageSource.FromFile(imgPhoto.FileName) : null;
		}

		protected async void btnTakePhoto_OnButtonClicked(object sender, EventArgs e)
		{
			if (IsPhotoSlotReady())
			{
				string strFileName = await UserInterface.CrossMedia_TakePhoto(imgPhoto);
				SaveDataPhoto(strFileName, FileType.Image);
			}
		}

		protected async void btnSelectPhoto_OnButtonClicked(object sender, EventArgs e)
		{
			if (IsPhotoSlotReady())
			{
				string strFileName = await UserInterface.CrossMedia_SelectPhoto(imgPhoto);
				// The stamp is applied only to picked photos, and only when General.PhotoStamp is
				// on.
				if (!string.IsNullOrWhiteSpace(strFileName) && General.PhotoStamp)
				{
					UserInterface.StampImageFile(strFileName);
				}
				SaveDataPhoto(strFileName, FileType.Image);
			}
		}

		/// <summary>
		/// Attaches a drawing or PDF: the picked file is copied into the app's images folder.
		/// </summary>
		protected async void btnSelectFile_OnButtonClicked(object sender, EventArgs e)
		{
			if (IsPhotoSlotReady())
			{
				string strFileName = await UserInterface.CrossFilePicker_PickFile();
				if (string.IsNullOrWhiteSpace(strFileName))
				{
					return;
				}
				// The extension is compared in lower case, so ".PDF" is treated as ".pdf".
				string strExtension = Path.GetExtension(strFileName).ToLower();
				if (!General.EqualsString(strExtension, ".dwg", ".dxf", ".pdf"))
				{
					UserInterface.Alert("Only files of type [DWG/DXF/PDF] can be attached.", true);
					return;
				}
				UserInterface.FolderCreateImages();
				// The copy keeps the picked file's name inside the images folder, and the copy is
				// what gets stored.
				string strFileNameNew = Path.Combine(UserInterface.GetFolderPathImages(), Path.GetFileName(strFileName));
				UserInterface.FileCopy(strFileName, strFileNameNew);
				SaveDataPhoto(strFileNameNew, (strExtension == ".pdf") ? FileType.PDF : FileType.Drawing);
			}
		}

		/// <summary>
		/// A photo needs a selected slot and an attribute already saved, as the attachment is
		/// stored against it.
		/// </summary>
		protected bool IsPhotoSlotReady()
		{
			if (objSelectedItem == null || intSelectedPhotoNumber == 0 || objSelectedItem.DataAttributeId == 0)
			{
				UserInterface.NotifyLongSmall("You MUST First Save the Attribute Before Adding a Photograph.", "#9F000F", "#FFFFFF", true, true);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Stores the selected slot's file and description as an attachment of the row (a new one
		/// for an empty slot), then shows the new photo count on the row.
		/// </summary>
		protected void SaveDataPhoto(string strFileName, FileType intFileType)
		{
			// Nothing is saved when no file was given and the slot has none. With no new name but
			// an existing file, only the description and ids are updated, which is how SaveData
			// stores a description.
			if (string.IsNullOrWhiteSpace(strFileName) && imgPhoto.FileName == "")
			{
				return;
			}
			EntityMPS_DT_Attachment objAttachment = lstAttachment[intSelectedPhotoNumber - 1];
			if (!string.IsNullOrWhiteSpace(strFileName))
			{
				objAttachment.FileName = strFileName;
				objAttachment.FileType = intFileType;
			}
			objAttachment.PropertyId = objModule.GetPropertyId();
			objAttachment.SurveyTypeId = CurrentSurveyType.SurveyTypeId;
			objAttachment.DataAttributeId = objSelectedItem.DataAttributeId;
			objAttachment.Description = entDescription.Text;
			objAttachment.DataChanged = true;
			objAttachment.ModifiedOn = DateTime.Now;

			// The slot's id goes to the module before the save (0 for a new slot), and the
			// attachment passed by ref is put back into the slot afterwards.
			objModule.DataAttachmentId = objAttachment.AttachmentId;
			objModule.SaveDataAttachment(ref objAttachment);
			lstAttachment[intSelectedPhotoNumber - 1] = objAttachment;
			ShowPhoto();

			MPSCellData objListItem = null;
			int intCount = objModule.CountAttachments(objSelectedItem.DataAttributeId);
			// The row shows the photo count, for example " P3 " for three attachments.
			objSelectedItem.Status = " P" + intCount + " ";
			if (objSelectedItem_Find(ref objListItem))
			{
				objListItem.Status = objSelectedItem.Status;
			}
			// General.PhotoListRefresh makes the main detail page rebuild its photo strip the next
			// time it appears.
			General.PhotoListRefresh = true;
			RefreshDetailPage();
		}

		protected void imgPhoto_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The frame keeps the photo's width, so a new image is scaled into it again.
			if (e.PropertyName == "Source")
			{
				// The height follows the width by the same factor that Page_SizeChanged uses.
				imgPhoto.HeightRequest = imgPhoto.WidthRequest * dblOpacitySelected;
			}
		}

		#endregion

		#region Save

		/// <summary>
		/// Saves the selected row: its value and comments, its component when it is one, and the
		/// open photo's description. A number outside the attribute's range is refused.
		/// </summary>
		protected async Task<bool> SaveData()
		{
			// A row must be open, since objSelectedItem is read throughout.
			EntityMPS_LUT_Attribute objLookupAttribute = objModule.FindLookupAttribute(objSelectedItem.LookupAttributeId);
			string strValue;

			// The value is read from whichever control lvAttributes_ItemTapped showed for this
			// input type.
			if (intInputType == MPS.InputType.Button)
			{
				strValue = btnValue.Text;
			}
			else if (intInputType == MPS.InputType.Editor)
			{
				strValue = edValue.Text;
			}
			else if (intInputType == MPS.InputType.Switch)
			{
				strValue = General.BooleanToYesNo(swValue.IsToggled);
			}
			else if (intInputType == MPS.InputType.DatePicker)
			{
				strValue = dpValue.Date.ToString("dd/MM/yyyy");
			}
			else if (intInputType == MPS.InputType.Signature)
			{
				strValue = await SaveSignature();
				// A null result means nothing is signed, so nothing is saved.
				if (strValue == null)
				{
					UserInterface.Alert("Please Sign the Declaration Before Saving.", true);
					return false;
				}
			}
			else
			{
				strValue = entValue.Text;
			}

			// Checked only when the attribute has a range: with 1 to 5, "3" passes, while "7" and
			// text that does not parse are refused and the value label is marked.
			if (objLookupAttribute.InputType == InputType.Number && (objLookupAttribute.MinValue != 0 || objLookupAttribute.MaxValue != 0))
			{
				double dblValue;
				if (!double.TryParse(strValue, out dblValue) || dblValue < objLookupAttribute.MinValue || dblValue > objLookupAttribute.MaxValue)
				{
					lblValue.TextColor = UserInterface.objColorFgStatus;
					lblValue.BackgroundColor = UserInterface.objColorBgStatus;
					UserInterface.Alert("The Value must be between " + objLookupAttribute.MinValue + " and " + objLookupAttribute.MaxValue + ".", true);
					return false;
				}
			}
			// A value that passes clears any earlier mark.
			lblValue.TextColor = UserInterface.objColorLabelEnabled;
			lblValue.BackgroundColor = Color.Transparent;

			EntityMPS_DT_Attribute objDataAttribute = new EntityMPS_DT_Attribute
			{
				AttributeId = objSelectedItem.LookupAttributeId,
				ValueId = objSelectedItem.LookupValueId,
				SurveyTypeId = CurrentSurveyType.SurveyTypeId,
				Value = strValue,
				Comments = edComments.Text,
				DataChanged = true
			};
			// The row's id tells the module which stored attribute to save (0 for a new one); the
			// saved entity's id is then copied back to the row and to the header.
			objModule.DataAttributeId = objSelectedItem.DataAttributeId;
			objModule.SaveDataAttribute(objDataAttribute);
			objSelectedItem.DataAttributeId = objDataAttribute.DataAttributeId;
			lblHeaderPropertyAttributeId.Text = "ComponentID = " + objSelectedItem.DataAttributeId;

			if (objSelectedItem.IsComponent)
			{
				// A component row without an id is checked for a component already stored for the
				// attribute, and that id is passed to the save.
				if (objSelectedItem.DataComponentId == 0)
				{
					EntityMPS_DT_Component objStored = objModule.FindDataComponents(objSelectedItem.DataAttributeId).FirstOrDefault();
					objSelectedItem.DataComponentId = (objStored != null) ? objStored.DataComponentId : 0;
				}
				float fltQuantity, fltCost;
				// Quantity or cost text that does not parse is saved as 0.
				float.TryParse(entQuantity.Text, out fltQuantity);
				float.TryParse(entCost.Text, out fltCost);
				EntityMPS_DT_Component objDataComponent = new EntityMPS_DT_Component
				{
					ComponentId = objSelectedItem.LookupComponentId,
					DataAttributeId = objSelectedItem.DataAttributeId,
					Condition = btnCondition.Text,
					Priority = btnPriority.Text,
					Quantity = fltQuantity,
					Cost = fltCost,
					ActionDate = dpActionDate.Date,
					Completed = swCompleted.IsToggled,
					ModifiedOn = DateTime.Now
				};
				objModule.DataComponentId = objSelectedItem.DataComponentId;
				objModule.SaveDataComponent(objDataComponent);
				objSelectedItem.DataComponentId = objDataComponent.DataComponentId;
			}

			// Keeps the list row's ids in step, so a later tap reloads what was saved.
			MPSCellData objListItem = null;
			// Looks for the list row behind the copy; when none matches, only the copy is updated.
			if (objSelectedItem_Find(ref objListItem))
			{
				objListItem.DataAttributeId = objSelectedItem.DataAttributeId;
				objListItem.DataComponentId = objSelectedItem.DataComponentId;
				objListItem.LookupValueId = objSelectedItem.LookupValueId;
				objListItem.LookupComponentId = objSelectedItem.LookupComponentId;
			}

			// With a photo slot open, its description is saved as well; otherwise the slots are
			// reloaded so they carry the attribute's id, which a first save has just created.
			if (intSelectedPhotoNumber > 0)
			{
				SaveDataPhoto(null, FileType.Image);
			}
			else
			{
				lstPhoto_Fill(objSelectedItem.DataAttributeId);
			}
			return true;
		}

		/// <summary>
		/// Writes a new signature to a PNG file and returns its name; an unchanged signature keeps
		/// its file. Null when there is no signature.
		/// </summary>
		protected async Task<string> SaveSignature()
		{
			if (!bChangeSignature)
			{
				// An unchanged signature returns its file only while its image is shown; once the
				// image is hidden, nothing is returned.
				return imgSignature.IsVisible ? strSignatureFileName : null;
			}
			if (objSignaturePad.IsBlank)
			{
				return null;
			}
			UserInterface.FolderCreateImages();
			// The name is built from "Signature_", the property id, the lookup attribute id and
			// the time to the second, so each save writes its own file.
			string strFileName = Path.Combine(UserInterface.GetFolderPathImages(),
				"Signature_" + objModule.GetPropertyId() + "_" + objSelectedItem.LookupAttributeId + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png");
			using (Stream objStream = await objSignaturePad.GetImageStreamAsync(SignatureImageFormat.Png))
			using (FileStream objFile = File.Create(strFileName))
			{
				objStream.CopyTo(objFile);
			}
			// The pad is swapped for the saved image, so a second save reuses this file instead of
			// writing another.
			bChangeSignature = false;
			strSignatureFileName = strFileName;
			imgSignature.Source = ImageSource.FromFile(strFileName);
			imgSignature.IsVisible = true;
			btnClearSignature.IsVisible = true;
			objSignaturePad.IsVisible = false;
			return strFileName;
		}

		/// <summary>
		/// Counts the mandatory attributes shown for this property type that have no value, records
		/// the survey as validated or not, and lists the missing ones.
		/// </summary>
		protected async void btnValidateSurvey_OnButtonClicked(object sender, EventArgs e)
		{
			int intCountMissing = 0;
			// Uses the chosen number of elevations, or the survey type's default when the button
			// shows none.
			string strElevation = string.IsNullOrEmpty(btnElevations.Text) ? objModule.GetDefaultElevations(CurrentSurveyType) : btnElevations.Text;

			foreach (EntityMPS_LUT_Attribute obj in objModule.FindLookupAttributes(CurrentSurveyType.Name, CurrentSurveyType.SurveyTypeId, strElevation, ShowNonCore, false))
			{
				// Each attribute that the invalid filter would list counts as missing; whether a
				// value is stored is worked out from FindDataAttributes and passed in.
				if (ApplyFilter(btnPropertyType.Text, strShowInvalid, "", obj.ApplicableTo, "", obj.IsMandatory, obj.IsComponent,
						objModule.FindDataAttributes(objModule.GetPropertyId(), CurrentSurveyType.SurveyTypeId, obj.AttributeId).Count > 0, obj.IsMobile))
				{
					intCountMissing++;
				}
			}

			// The result is saved on the property before the address list is refreshed, so the
			// list shows the new state.
			objModule.Property.DataValidated_EEMPreDesign = (intCountMissing == 0) ? DataValidated.Valid : DataValidated.Invalid;
			objModule.Property.SaveData();
			AddressListRefresh_SelectedItem();

			if (intCountMissing == 0)
			{
				lblStatus.Text = "Data Validation: Successful";
				lblStatus.TextColor = UserInterface.objColorPass;
				UserInterface.NotifyLongSmall("This " + CurrentSurveyType.Description + " is Complete.", "#347235", "#FFFFFF", true, true);
			}
			else
			{
				lblStatus.Text = "Data Validation: Unsuccessful";
				lblStatus.TextColor = UserInterface.objColorFail;
				UserInterface.NotifyLongSmall(intCountMissing + " Mandatory Attributes are Missing.", "#9F000F", "#FFFFFF", true, true);
				// The list then shows only the invalid attributes.
				await ApplyFilter_Clicked(strShowInvalid);
			}
		}

		/// <summary>
		/// Offers the value-filling actions the survey type has: linked values from the energy
		/// (and occupancy) data, missing values and the calculated totals.
		/// </summary>
		protected async void btnInsert_OnButtonClicked(object sender, EventArgs e)
		{
			const string strLinked = "Insert Linked Values (Energy Data)";
			const string strLinkedOA = "Insert Linked Values (Energy and Occupancy Data)";
			const string strMissing = "Insert Missing Values";
			const string strWallAreas = "Calculate External Wall Areas";
			const string strMaterials = "Calculate Different External Materials";

			// Linked values are always offered; EEM types add missing values and wall areas, and
			// HRB types add missing values and materials.
			List<string> lst = new List<string> { strLinked, strLinkedOA };
			if (MPS.IsSurveyType_EEM(CurrentSurveyType))
			{
				lst.Add(strMissing);
				lst.Add(strWallAreas);
			}
			else if (MPS.IsSurveyType_HRB(CurrentSurveyType))
			{
				lst.Add(strMissing);
				lst.Add(strMaterials);
			}

			string strResult = await UserInterface.ActionSheet_Select("INSERT VALUES", lst.ToArray());
			if (strResult == strLinked)
			{
				InsertLinkedValues_EEMPreDesign(false);
			}
			else if (strResult == strLinkedOA)
			{
				InsertLinkedValues_EEMPreDesign(true);
			}
			else if (strResult == strMissing && MPS.IsSurveyType_EEM(CurrentSurveyType))
			{
				InsertMissingValues_EEMPreDesign_EWIDesignDetailing();
			}
			else if (strResult == strMissing)
			{
				InsertMissingValues_HRB_EWM();
			}
			else if (strResult == strWallAreas)
			{
				CalculateExternalWallAreas_EEMPreDesign();
			}
			else if (strResult == strMaterials)
			{
				CalculateDifferentMaterials_HRB_EWM();
			}
		}

		/// <summary>
		/// Assigns the property's survey values that have no survey type to this one.
		/// </summary>
		protected async void btnImport_OnButtonClicked(object sender, EventArgs e)
		{
			if (await UserInterface.Alert_Confirm("You have chosen to Import the Unassigned Survey Values into this " + CurrentSurveyType.Description + ".\n\nDo you wish to continue?", true))
			{
				objModule.ImportUnassignedSurveyValules(CurrentSurveyType.SurveyTypeId);
				// The import button is removed, so the import can run only once while the page is
				// open.
				objGridFooter.Children.Remove(btnImport);
				await lvAttributes_Fill(null);
				ClearScreen();
			}
		}

		#endregion

		#region Calculator

		/// <summary>
		/// The calculator keeps operand one, the operator and operand two as text; empty strings
		/// mean that a part has not been entered yet.
		/// </summary>
		protected void InitCalculator()
		{
			strCalcValue1 = "";
			strCalcOperator = "";
			strCalcValue2 = "";
		}

		protected void imgQuantityCalc_OnButtonClicked(object sender, EventArgs e)
		{
			InitCalculator();
			ShowCalculator_Clicked();
		}

		/// <summary>
		/// The key's caption selects the action; the result goes to the quantity, which recosts
		/// the component.
		/// </summary>
		protected void btnCalc_OnButtonClicked(object sender, EventArgs e)
		{
			string strText = ((ButtonEx)sender).Text;
			string strValue = entQuantity.Text;

			// A digit or point goes to operand two once an operator is set, and otherwise to
			// operand one; the first key of operand one replaces the quantity instead of adding to
			// it.
			if ("0123456789.".Contains(strText))
			{
				if (strCalcValue1 != "" && strCalcOperator != "")
				{
					strCalcValue2 = strCalcValue2 + strText;
					strValue = strCalcValue2;
				}
				else
				{
					if (strCalcValue1.Length == 0)
					{
						strValue = "";
					}
					strValue = strValue + strText;
					strCalcValue1 = strCalcValue1 + strText;
				}
			}
			else if ("+-*ᵡ/÷".Contains(strText))
			{
				if (strCalcValue1 != "" && strCalcOperator == "" && strCalcValue2 == "")
				{
					strCalcOperator = strText;
				}
			}
			else if (strText == "=")
			{
				double dblValue1 = 0;
				double dblValue2 = 0;
				// All three parts must be set. The current culture's decimal separator is changed
				// to "." and the text is parsed invariantly, so where the comma is the separator,
				// "2,5" reads as 2.5.
				if (strCalcValue1 != "" && strCalcOperator != "" && strCalcValue2 != ""
					&& double.TryParse(strCalcValue1.Replace(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dblValue1)
					&& double.TryParse(strCalcValue2.Replace(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dblValue2))
				{
					if (strCalcOperator == "+")
					{
						strValue = (dblValue1 + dblValue2).ToString();
					}
					else if (strCalcOperator == "-")
					{
						strValue = (dblValue1 - dblValue2).ToString();
					}
					else if (strCalcOperator == "*" || strCalcOperator == "ᵡ")
					{
						strValue = (dblValue1 * dblValue2).ToString();
					}
					else
					{
						// Any operator not matched above, "/" or "÷", divides.
						strValue = (dblValue1 / dblValue2).ToString();
					}
					// The result becomes operand one so sums can be chained: 12, ×, 3, = shows 36,
					// and then +, 4, = shows 40.
					strCalcValue1 = strValue;
					strCalcOperator = "";
					strCalcValue2 = "";
				}
			}
			else if (strText == "Clear")
			{
				InitCalculator();
				// Clear resets all three parts and shows 0.
				strValue = "0";
			}
			// Every key writes the quantity back; operator keys and other keys write back the text
			// it already held.
			entQuantity.Text = strValue;
		}

		#endregion

		#region Layout

		/// <summary>
		/// The long inputs and the photo take the landscape or portrait width.
		/// </summary>
		protected void Page_SizeChanged(object sender, EventArgs e)
		{
			// Landscape means the width is greater than the height, so a square screen counts as
			// portrait.
			bool bLandscape = Width > Height;
			double dblEntryLong = bLandscape ? dblWidthEntryLongH : dblWidthEntryLongP;

			entAttribute.WidthRequest = dblEntryLong;
			entValue.WidthRequest = dblEntryLong;
			edValue.WidthRequest = dblEntryLong;
			btnValue.WidthRequest = dblEntryLong;
			edComments.WidthRequest = dblEntryLong;
			btnValueNew.WidthRequest = dblEntryLong;
			edFileName.WidthRequest = dblEntryLong;
			objGridPhoto.ColumnDefinitions[1].Width = new GridLength(dblEntryLong, GridUnitType.Absolute);
			// The photo is 690 wide in landscape and 435 in portrait.
			imgPhoto.WidthRequest = bLandscape ? 690 : 435;
			imgPhoto.HeightRequest = imgPhoto.WidthRequest * dblOpacitySelected;
		}

		#endregion

		#region Linked Values

		/// <summary>
		/// The RdSAP 9.93/9.94 value when it has one, else the RdSAP 9.92 value.
		/// </summary>
		protected T GetValueRdSAP<T>(T objValue992, T objValue993)
		{
			// default(T) means there is no RdSAP 9.93/9.94 value: 0 for numbers and null for
			// strings, so an empty string still wins over the 9.92 value.
			return EqualityComparer<T>.Default.Equals(objValue993, default(T)) ? objValue992 : objValue993;
		}

		/// <summary>
		/// A room passes when it is not in use or is fully heated by main heating system 1.
		/// </summary>
		protected bool IsRoomFullyHeatedByMainHeatingSystem1(OA_RoomHeatType intHeatType, OA_RoomHeatingSystem intHeatingSystem, OA_RoomHeatingSystem intHeatingSystem2)
		{
			return IsRoomFullyHeated(intHeatType, intHeatingSystem, intHeatingSystem2, OA_RoomHeatingSystem.Main1);
		}

		/// <summary>
		/// As IsRoomFullyHeatedByMainHeatingSystem1, for main heating system 2.
		/// </summary>
		protected bool IsRoomFullyHeatedByMainHeatingSystem2(OA_RoomHeatType intHeatType, OA_RoomHeatingSystem intHeatingSystem, OA_RoomHeatingSystem intHeatingSystem2)
		{
			return IsRoomFullyHeated(intHeatType, intHeatingSystem, intHeatingSystem2, OA_RoomHeatingSystem.Main2);
		}

		private bool IsRoomFullyHeated(OA_RoomHeatType intHeatType, OA_RoomHeatingSystem intHeatingSystem, OA_RoomHeatingSystem intHeatingSystem2, OA_RoomHeatingSystem intMain)
		{
			// Rooms not recorded or not applicable never fail the check.
			if (intHeatType == OA_RoomHeatType.NotRecorded || intHeatType == OA_RoomHeatType.NotApplicable)
			{
				return true;
			}
			// The room must be fully heated and have the given system in either its first or its
			// second heating system field; for example, a second system of Main1 passes the check
			// for system 1 only.
			return intHeatType == OA_RoomHeatType.FullyHeated && (intHeatingSystem == intMain || intHeatingSystem2 == intMain);
		}

		/// <summary>
		/// For example "Bedroom: Fully Heated (Main Heating System (1))"; empty for a room not
		/// recorded.
		/// </summary>
		protected string FormatRoomHeatingDescription(string strRoomType, string strHeatType, string strHeatingSystem, string strHeatingSystem2)
		{
			if (string.IsNullOrEmpty(strRoomType) || strRoomType == "(NOT RECORDED)" || strRoomType == "Not Applicable")
			{
				return "";
			}
			string strDescription = strRoomType + ": " + strHeatType;
			// Systems that are empty, not recorded or not applicable are dropped; with both kept
			// the result reads "Bedroom: Fully Heated (A, B)", and with none it reads only
			// "Bedroom: Fully Heated".
			List<string> lstSystems = new[] { strHeatingSystem, strHeatingSystem2 }.Where(w => !string.IsNullOrEmpty(w) && w != "(NOT RECORDED)" && w != "Not Applicable").ToList();
			if (lstSystems.Count > 0)
			{
				strDescription += " (" + string.Join(", ", lstSystems) + ")";
			}
			return strDescription;
		}

		#endregion
	}
}
