/*
 * Moves values between the page's controls and two entity objects, objEntityHHSRS and objEntityDH,
 * which the page shares with objModule. LoadData and GetData fetch both entities from objModule
 * and then call ShowData, which writes every row, total, colour, indicator image and enabled state
 * from them. SetData goes the other way: it copies the directly edited controls into the entities
 * and hands them back to objModule. CalculateDH and SaveDH rely on a fixed order: SetData, then
 * ValidateDH, then objModule.Calculate (and saving), then GetData, so the screen shows the
 * module's recalculated results.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaVio.Common;
using DralaVio.Core.Modules;

namespace DralaVio.Pages
{
	public partial class ModuleDecentHomesPage : ContentPage
	{
		#region Private Methods

		/// <summary>
		/// Repaints the whole page from the two entity fields. Both must already be non-null,
		/// because they are read with no null check; LoadData and GetData assign them before
		/// calling here.
		/// </summary>
		void ShowData()
		{
			// SetData later reads btnDwellingType.Text back into DwellingType, so the text shown
			// here is exactly what will be stored unless the user changes it.
			btnDwellingType.Text = DecentHomes.NullToNotRecorded(objEntityDH.DwellingType);
			
			dpSurveyDate.Date = objEntityDH.SurveyDate;
			
			// Each HHSRS row passes one risk and score pair together with that row's hazard label,
			// risk button and score label, all by ref. The suffix numbers run 1 to 29 across
			// groups A (1-10), B (11-14), C (15-18) and D (19-29), so adding a row means adding a
			// call here with all five matching names.
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskA_1, objEntityHHSRS.ScoreA_1, ref lblHazardA_1, ref btnRiskA_1, ref lblScoreA_1);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskA_2, objEntityHHSRS.ScoreA_2, ref lblHazardA_2, ref btnRiskA_2, ref lblScoreA_2);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskA_3, objEntityHHSRS.ScoreA_3, ref lblHazardA_3, ref btnRiskA_3, ref lblScoreA_3);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskA_4, objEntityHHSRS.ScoreA_4, ref lblHazardA_4, ref btnRiskA_4, ref lblScoreA_4);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskA_5, objEntityHHSRS.ScoreA_5, ref lblHazardA_5, ref btnRiskA_5, ref lblScoreA_5);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskA_6, objEntityHHSRS.ScoreA_6, ref lblHazardA_6, ref btnRiskA_6, ref lblScoreA_6);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskA_7, objEntityHHSRS.ScoreA_7, ref lblHazardA_7, ref btnRiskA_7, ref lblScoreA_7);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskA_8, objEntityHHSRS.ScoreA_8, ref lblHazardA_8, ref btnRiskA_8, ref lblScoreA_8);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskA_9, objEntityHHSRS.ScoreA_9, ref lblHazardA_9, ref btnRiskA_9, ref lblScoreA_9);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskA_10, objEntityHHSRS.ScoreA_10, ref lblHazardA_10, ref btnRiskA_10, ref lblScoreA_10);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskB_11, objEntityHHSRS.ScoreB_11, ref lblHazardB_11, ref btnRiskB_11, ref lblScoreB_11);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskB_12, objEntityHHSRS.ScoreB_12, ref lblHazardB_12, ref btnRiskB_12, ref lblScoreB_12);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskB_13, objEntityHHSRS.ScoreB_13, ref lblHazardB_13, ref btnRiskB_13, ref lblScoreB_13);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskB_14, objEntityHHSRS.ScoreB_14, ref lblHazardB_14, ref btnRiskB_14, ref lblScoreB_14);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskC_15, objEntityHHSRS.ScoreC_15, ref lblHazardC_15, ref btnRiskC_15, ref lblScoreC_15);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskC_16, objEntityHHSRS.ScoreC_16, ref lblHazardC_16, ref btnRiskC_16, ref lblScoreC_16);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskC_17, objEntityHHSRS.ScoreC_17, ref lblHazardC_17, ref btnRiskC_17, ref lblScoreC_17);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskC_18, objEntityHHSRS.ScoreC_18, ref lblHazardC_18, ref btnRiskC_18, ref lblScoreC_18);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskD_19, objEntityHHSRS.ScoreD_19, ref lblHazardD_19, ref btnRiskD_19, ref lblScoreD_19);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskD_20, objEntityHHSRS.ScoreD_20, ref lblHazardD_20, ref btnRiskD_20, ref lblScoreD_20);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskD_21, objEntityHHSRS.ScoreD_21, ref lblHazardD_21, ref btnRiskD_21, ref lblScoreD_21);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskD_22, objEntityHHSRS.ScoreD_22, ref lblHazardD_22, ref btnRiskD_22, ref lblScoreD_22);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskD_23, objEntityHHSRS.ScoreD_23, ref lblHazardD_23, ref btnRiskD_23, ref lblScoreD_23);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskD_24, objEntityHHSRS.ScoreD_24, ref lblHazardD_24, ref btnRiskD_24, ref lblScoreD_24);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskD_25, objEntityHHSRS.ScoreD_25, ref lblHazardD_25, ref btnRiskD_25, ref lblScoreD_25);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskD_26, objEntityHHSRS.ScoreD_26, ref lblHazardD_26, ref btnRiskD_26, ref lblScoreD_26);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskD_27, objEntityHHSRS.ScoreD_27, ref lblHazardD_27, ref btnRiskD_27, ref lblScoreD_27);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskD_28, objEntityHHSRS.ScoreD_28, ref lblHazardD_28, ref btnRiskD_28, ref lblScoreD_28);
			RefreshRowComplianceHHSRS(objEntityHHSRS.RiskD_29, objEntityHHSRS.ScoreD_29, ref lblHazardD_29, ref btnRiskD_29, ref lblScoreD_29);
			// Only the HHSRS comments editor is filled here; SetData copies it back to
			// objEntityHHSRS.Comments.
			edHHSRSComments.Text = objEntityHHSRS.Comments;

			// Each DH2 key row takes age, poor flag, cost, work id and rate id from the entity,
			// plus five controls: element label, age button, poor switch, cost label and works
			// button. Note that the cost property is named DH2Key{n}Cost while the others put the
			// number last.
			RefreshRowComplianceDH2(objEntityDH.DH2KeyAge1, objEntityDH.DH2KeyPoor1, objEntityDH.DH2Key1Cost, objEntityDH.DH2KeyWorkId1, objEntityDH.DH2KeyRateId1, ref lblDH2KeyElement1, ref btnDH2KeyAge1, ref swDH2KeyPoor1, ref lblDH2KeyCost1, ref btnDH2KeyWorks1);
			RefreshRowComplianceDH2(objEntityDH.DH2KeyAge2, objEntityDH.DH2KeyPoor2, objEntityDH.DH2Key2Cost, objEntityDH.DH2KeyWorkId2, objEntityDH.DH2KeyRateId2, ref lblDH2KeyElement2, ref btnDH2KeyAge2, ref swDH2KeyPoor2, ref lblDH2KeyCost2, ref btnDH2KeyWorks2);
			RefreshRowComplianceDH2(objEntityDH.DH2KeyAge3, objEntityDH.DH2KeyPoor3, objEntityDH.DH2Key3Cost, objEntityDH.DH2KeyWorkId3, objEntityDH.DH2KeyRateId3, ref lblDH2KeyElement3, ref btnDH2KeyAge3, ref swDH2KeyPoor3, ref lblDH2KeyCost3, ref btnDH2KeyWorks3);
			RefreshRowComplianceDH2(objEntityDH.DH2KeyAge4, objEntityDH.DH2KeyPoor4, objEntityDH.DH2Key4Cost, objEntityDH.DH2KeyWorkId4, objEntityDH.DH2KeyRateId4, ref lblDH2KeyElement4, ref btnDH2KeyAge4, ref swDH2KeyPoor4, ref lblDH2KeyCost4, ref btnDH2KeyWorks4);
			RefreshRowComplianceDH2(objEntityDH.DH2KeyAge5, objEntityDH.DH2KeyPoor5, objEntityDH.DH2Key5Cost, objEntityDH.DH2KeyWorkId5, objEntityDH.DH2KeyRateId5, ref lblDH2KeyElement5, ref btnDH2KeyAge5, ref swDH2KeyPoor5, ref lblDH2KeyCost5, ref btnDH2KeyWorks5);
			RefreshRowComplianceDH2(objEntityDH.DH2KeyAge6, objEntityDH.DH2KeyPoor6, objEntityDH.DH2Key6Cost, objEntityDH.DH2KeyWorkId6, objEntityDH.DH2KeyRateId6, ref lblDH2KeyElement6, ref btnDH2KeyAge6, ref swDH2KeyPoor6, ref lblDH2KeyCost6, ref btnDH2KeyWorks6);
			RefreshRowComplianceDH2(objEntityDH.DH2KeyAge7, objEntityDH.DH2KeyPoor7, objEntityDH.DH2Key7Cost, objEntityDH.DH2KeyWorkId7, objEntityDH.DH2KeyRateId7, ref lblDH2KeyElement7, ref btnDH2KeyAge7, ref swDH2KeyPoor7, ref lblDH2KeyCost7, ref btnDH2KeyWorks7);
			RefreshRowComplianceDH2(objEntityDH.DH2KeyAge8, objEntityDH.DH2KeyPoor8, objEntityDH.DH2Key8Cost, objEntityDH.DH2KeyWorkId8, objEntityDH.DH2KeyRateId8, ref lblDH2KeyElement8, ref btnDH2KeyAge8, ref swDH2KeyPoor8, ref lblDH2KeyCost8, ref btnDH2KeyWorks8);
			RefreshRowComplianceDH2(objEntityDH.DH2KeyAge9, objEntityDH.DH2KeyPoor9, objEntityDH.DH2Key9Cost, objEntityDH.DH2KeyWorkId9, objEntityDH.DH2KeyRateId9, ref lblDH2KeyElement9, ref btnDH2KeyAge9, ref swDH2KeyPoor9, ref lblDH2KeyCost9, ref btnDH2KeyWorks9);
			RefreshRowComplianceDH2(objEntityDH.DH2KeyAge10, objEntityDH.DH2KeyPoor10, objEntityDH.DH2Key10Cost, objEntityDH.DH2KeyWorkId10, objEntityDH.DH2KeyRateId10, ref lblDH2KeyElement10, ref btnDH2KeyAge10, ref swDH2KeyPoor10, ref lblDH2KeyCost10, ref btnDH2KeyWorks10);
			RefreshRowComplianceDH2(objEntityDH.DH2KeyAge11, objEntityDH.DH2KeyPoor11, objEntityDH.DH2Key11Cost, objEntityDH.DH2KeyWorkId11, objEntityDH.DH2KeyRateId11, ref lblDH2KeyElement11, ref btnDH2KeyAge11, ref swDH2KeyPoor11, ref lblDH2KeyCost11, ref btnDH2KeyWorks11);
			
			// The three "other" DH2 rows reuse the same row routine with the DH2Other fields and
			// controls.
			RefreshRowComplianceDH2(objEntityDH.DH2OtherAge1, objEntityDH.DH2OtherPoor1, objEntityDH.DH2Other1Cost, objEntityDH.DH2OtherWorkId1, objEntityDH.DH2OtherRateId1, ref lblDH2OtherElement1, ref btnDH2OtherAge1, ref swDH2OtherPoor1, ref lblDH2OtherCost1, ref btnDH2OtherWorks1);
			RefreshRowComplianceDH2(objEntityDH.DH2OtherAge2, objEntityDH.DH2OtherPoor2, objEntityDH.DH2Other2Cost, objEntityDH.DH2OtherWorkId2, objEntityDH.DH2OtherRateId2, ref lblDH2OtherElement2, ref btnDH2OtherAge2, ref swDH2OtherPoor2, ref lblDH2OtherCost2, ref btnDH2OtherWorks2);
			RefreshRowComplianceDH2(objEntityDH.DH2OtherAge3, objEntityDH.DH2OtherPoor3, objEntityDH.DH2Other3Cost, objEntityDH.DH2OtherWorkId3, objEntityDH.DH2OtherRateId3, ref lblDH2OtherElement3, ref btnDH2OtherAge3, ref swDH2OtherPoor3, ref lblDH2OtherCost3, ref btnDH2OtherWorks3);

			// These two refreshes are called only after all fourteen DH2 rows above have been
			// refreshed.
			RefreshDH2();
            RefreshDH2Key_5();

            // DH3 rows carry one value per element, shown through a compliance switch rather than
            // an age button and poor switch, plus cost, work id and rate id.
            RefreshRowComplianceDH3(objEntityDH.DH3_1, objEntityDH.DH3_1Cost, objEntityDH.DH3_1WorkId, objEntityDH.DH3_1RateId, ref lblDH3Element1, ref swDH3Compliant1, ref lblDH3Cost1, ref btnDH3Works1);
			RefreshRowComplianceDH3(objEntityDH.DH3_2, objEntityDH.DH3_2Cost, objEntityDH.DH3_2WorkId, objEntityDH.DH3_2RateId, ref lblDH3Element2, ref swDH3Compliant2, ref lblDH3Cost2, ref btnDH3Works2);
			RefreshRowComplianceDH3(objEntityDH.DH3_3, objEntityDH.DH3_3Cost, objEntityDH.DH3_3WorkId, objEntityDH.DH3_3RateId, ref lblDH3Element3, ref swDH3Compliant3, ref lblDH3Cost3, ref btnDH3Works3);
			RefreshRowComplianceDH3(objEntityDH.DH3_4, objEntityDH.DH3_4Cost, objEntityDH.DH3_4WorkId, objEntityDH.DH3_4RateId, ref lblDH3Element4, ref swDH3Compliant4, ref lblDH3Cost4, ref btnDH3Works4);
			RefreshRowComplianceDH3(objEntityDH.DH3_5, objEntityDH.DH3_5Cost, objEntityDH.DH3_5WorkId, objEntityDH.DH3_5RateId, ref lblDH3Element5, ref swDH3Compliant5, ref lblDH3Cost5, ref btnDH3Works5);
			RefreshRowComplianceDH3(objEntityDH.DH3_6, objEntityDH.DH3_6Cost, objEntityDH.DH3_6WorkId, objEntityDH.DH3_6RateId, ref lblDH3Element6, ref swDH3Compliant6, ref lblDH3Cost6, ref btnDH3Works6);
			// These three DH3 refreshes run after all six DH3 rows have been filled, in the order
			// 6, 1, 3.
			RefreshDH3_6();
            RefreshDH3_1();
            RefreshDH3_3();

			// DH4 rows also pass a text key ("DH4_1" to "DH4_3") matching the entity field name,
			// and use a type button in place of a switch.
			RefreshRowComplianceDH4("DH4_1", objEntityDH.DH4_1, objEntityDH.DH4_1Cost, objEntityDH.DH4_1WorkId, objEntityDH.DH4_1RateId, ref lblDH4Element1, ref btnDH4Type1, ref lblDH4Cost1, ref btnDH4Works1);
			RefreshRowComplianceDH4("DH4_2", objEntityDH.DH4_2, objEntityDH.DH4_2Cost, objEntityDH.DH4_2WorkId, objEntityDH.DH4_2RateId, ref lblDH4Element2, ref btnDH4Type2, ref lblDH4Cost2, ref btnDH4Works2);
			RefreshRowComplianceDH4("DH4_3", objEntityDH.DH4_3, objEntityDH.DH4_3Cost, objEntityDH.DH4_3WorkId, objEntityDH.DH4_3RateId, ref lblDH4Element3, ref btnDH4Type3, ref lblDH4Cost3, ref btnDH4Works3);

			// The first section heading depends on intDecentHomesType: when it is HHSRS only, the
			// heading reads "HHSRS"; for every other type it reads "PART A", so it lines up with
			// parts B, C and D below.
			if (intDecentHomesType == ModuleDecentHomesEnum.HHSRS)
			{
				lblHHSRSCompliant.Text = "HHSRS " + General.BooleanToCompliant(objEntityHHSRS.Compliant);
			}
			else
			{
				lblHHSRSCompliant.Text = "PART A " + General.BooleanToCompliant(objEntityHHSRS.Compliant);
			}
			lblDH2Compliant.Text = "PART B " + General.BooleanToCompliant(objEntityDH.DH2Compliant);
			lblDH3Compliant.Text = "PART C " + General.BooleanToCompliant(objEntityDH.DH3Compliant);
			lblDH4Compliant.Text = "PART D " + General.BooleanToCompliant(objEntityDH.DH4Compliant);
			
			// The HHSRS total is shown as a plain number. The three part costs use the "C0"
			// format, which means current-culture currency with no decimals; for example, 1234.4
			// shows as "£1,234" under en-GB.
			lblHHSRSTotalScore.Text = objEntityHHSRS.TotalScore.ToString();
			lblDH2Cost.Text = objEntityDH.DH2TotalCost.ToString("C0");
			lblDH3Cost.Text = objEntityDH.DH3TotalCost.ToString("C0");
			lblDH4Cost.Text = objEntityDH.DH4TotalCost.ToString("C0");
			
			// The override switch and its reason are restored from the entity; SetData copies both
			// back.
			swCompliantOverride.IsToggled = objEntityDH.CompliantOverride;
			edCompliantOverrideReason.Text = objEntityDH.CompliantOverrideReason;

                edComments.Text = objEntityDH.Comments;

            // The overall result label depends only on objEntityDH.Compliant, not on the HHSRS
            // entity.
            if (objEntityDH.Compliant)
                lblCompliant.Text = "Compliant";
            else
                lblCompliant.Text = "Non-Compliant";
            // PadLabel is applied after the text is set, so it sees the final wording.
            PadLabel(ref lblCompliant);

            // The overall cost uses the same "C0" currency format as the part totals, with a "Cost
            // : " prefix.
            lblCost.Text = "Cost : " + objEntityDH.TotalCost.ToString("C0");
            PadLabel(ref lblCost);

            //
            // Compliant, result and cost colours
            //
            Color objColor;

            // Each section uses one pass or fail colour for both its compliance label and its
            // total. The same objColor variable is reassigned for every section that follows.
            if (objEntityHHSRS.Compliant)
                objColor = UserInterface.objColorPass;
            else
                objColor = UserInterface.objColorFail;

            lblHHSRSCompliant.TextColor = objColor;
            lblHHSRSTotalScore.TextColor = objColor;

            if (objEntityDH.DH2Compliant)
                objColor = UserInterface.objColorPass;
            else
                objColor = UserInterface.objColorFail;
            lblDH2Compliant.TextColor = objColor;
            lblDH2Cost.TextColor = objColor;

            if (objEntityDH.DH3Compliant)
                objColor = UserInterface.objColorPass;
            else
                objColor = UserInterface.objColorFail;
            lblDH3Compliant.TextColor = objColor;
            lblDH3Cost.TextColor = objColor;

            if (objEntityDH.DH4Compliant)
                objColor = UserInterface.objColorPass;
            else
                objColor = UserInterface.objColorFail;
            lblDH4Compliant.TextColor = objColor;
            lblDH4Cost.TextColor = objColor;

            string strValue;

            //
            // Compliant "go" indicators
            //
            if (objEntityHHSRS.Compliant)
                strValue = "GoIndicator";
            else
                strValue = "StopIndicator";
            // Both Source and FileName are set. FileName records which image is showing, which the
            // overall indicator below compares against.
            imgHHSRSCompliant.Source = ImageSource.FromFile(strValue);
            imgHHSRSCompliant.FileName = strValue;

            if (objEntityDH.DH2Compliant)
                strValue = "GoIndicator";
            else
                strValue = "StopIndicator";
            imgDH2Compliant.Source = ImageSource.FromFile(strValue);
            imgDH2Compliant.FileName = strValue;

            if (objEntityDH.DH3Compliant)
                strValue = "GoIndicator";
            else
                strValue = "StopIndicator";
            imgDH3Compliant.Source = ImageSource.FromFile(strValue);
            imgDH3Compliant.FileName = strValue;

            if (objEntityDH.DH4Compliant)
                strValue = "GoIndicator";
            else
                strValue = "StopIndicator";
            imgDH4Compliant.Source = ImageSource.FromFile(strValue);
            imgDH4Compliant.FileName = strValue;
            
            if (objEntityDH.Compliant)
                strValue = "GoIndicator";
            else
                strValue = "StopIndicator";
            // Unlike the section images, which are reloaded on every call, the overall indicator
            // is replaced only when the required image differs from the recorded FileName. A
            // repaint with an unchanged result therefore leaves the image as it is.
            if (imgCompliant.FileName != strValue)
            {
				imgCompliant.Source = ImageSource.FromFile(strValue);
				imgCompliant.FileName = strValue;
            }

            // The overall label and the cost label share the pass or fail colour of
            // objEntityDH.Compliant.
            if (objEntityDH.Compliant)
			{
				objColor = UserInterface.objColorPass;
			}
			else
			{
				objColor = UserInterface.objColorFail;
			}
			lblCompliant.TextColor = objColor;
            lblCost.TextColor = objColor;

            //----------------------------
            // Conditional visiblity/enablity
            //----------------------------

            // Enablity

            //
            // Compliant Override label, switch and reason
            //
			lblCompliantOverride.IsEnabled = objEntityDH.Compliant == false || objEntityDH.CompliantOverride == true;
			// The override label and switch are enabled when the dwelling is non-compliant, or
			// when an override is already on. For example, Compliant=true with
			// CompliantOverride=false disables them, while Compliant=true with
			// CompliantOverride=true keeps them enabled so the override can still be switched off.
			swCompliantOverride.IsEnabled = objEntityDH.Compliant == false || objEntityDH.CompliantOverride == true;

			// The reason controls need both conditions at once: the dwelling is non-compliant and
			// the override is on. Compliant=false with CompliantOverride=false leaves them
			// disabled. The label colour is set to match the enabled state using the page's
			// enabled and disabled label colours.
			lblCompliantOverrideReason.IsEnabled = objEntityDH.Compliant == false && objEntityDH.CompliantOverride == true;
			if (lblCompliantOverrideReason.IsEnabled)
                lblCompliantOverrideReason.TextColor = objColorLabelEnabled;
            else
                lblCompliantOverrideReason.TextColor = objColorLabelDisabled;

            // The reason button and editor use the same condition as the reason label, so all
            // three are enabled or disabled together.
            btnCompliantOverrideReason.IsEnabled = objEntityDH.Compliant == false && objEntityDH.CompliantOverride == true;
            edCompliantOverrideReason.IsEnabled = objEntityDH.Compliant == false && objEntityDH.CompliantOverride == true;

            // Visibility

            lblCost.IsVisible = objEntityDH.Compliant == false && objEntityDH.TotalCost > 0;
		}
		
		/// <summary>
		/// The entity fields are passed by ref, so objModule fills or replaces the page's own
		/// references before ShowData reads them.
		/// </summary>
		void LoadData()
		{
			objModule.LoadDataHHSRS(ref objEntityHHSRS);
			objModule.LoadDataDH(ref objEntityDH);

			ShowData();
		}

		/// <summary>
		/// Replaces both entity references with the module's current objects. CalculateDH and
		/// SaveDH call this after Calculate, so totals and compliance flags shown come from the
		/// module's result.
		/// </summary>
		void GetData()
		{
			objEntityHHSRS = objModule.GetDataHHSRS();
			objEntityDH = objModule.GetDataDH();

			ShowData();
		}

		/// <summary>
		/// If no entity exists yet, SetData creates one through objModule's Init methods, so it
		/// works even before any load. Only the directly edited controls are copied back here; row
		/// values such as risks, scores and ages are not read from the controls in this method.
		/// </summary>
		void SetData()
		{
			if (objEntityHHSRS == null)
				objEntityHHSRS = objModule.InitDataHHSRS();

			if (objEntityDH == null)
				objEntityDH = objModule.InitDataDH();

			// Both entities are stamped with the module's property id on every call, keeping the
			// two records tied to the same property.
			objEntityHHSRS.PropertyId = objModule.GetPropertyId();
			objEntityDH.PropertyId = objModule.GetPropertyId();
			objEntityDH.DwellingType = btnDwellingType.Text;
			objEntityDH.SurveyDate = dpSurveyDate.Date;
			objEntityHHSRS.Comments = edHHSRSComments.Text;
			objEntityDH.CompliantOverride = swCompliantOverride.IsToggled;
			objEntityDH.CompliantOverrideReason = edCompliantOverrideReason.Text;
			objEntityDH.Comments = edComments.Text;

			// Hands both entities to the module; Calculate and the save methods run on what was
			// passed here.
			objModule.SetDataHHSRS(objEntityHHSRS);
			objModule.SetDataDH(objEntityDH);
		}

		/// <summary>
		/// SetData runs first so that validation and calculation see the current control values. If
		/// validation fails, nothing is calculated, the screen is not repainted, and false is
		/// returned; the entities still hold the values that SetData wrote.
		/// </summary>
		bool CalculateDH()
		{
			SetData();
			
			var blnValidate = ValidateDH();

			if (blnValidate == true)
			{
				objModule.Calculate();
				
				GetData();
			}

			return blnValidate;
		}

		/// <summary>
		/// Follows the same steps as CalculateDH, then saves the parts selected by
		/// intDecentHomesType.
		/// </summary>
		bool SaveDH()
		{
			SetData();
			
			var blnValidate = ValidateDH();

			if (blnValidate == true)
			{
	            // Calculate runs before saving so the stored totals and compliance flags match the
	            // inputs just set.
	            objModule.Calculate();
				// HHSRS data is saved for the HHSRS and Both types, and Decent Homes data for the
				// DecentHomes and Both types, so Both saves two records.
				if (intDecentHomesType == ModuleDecentHomesEnum.HHSRS || intDecentHomesType == ModuleDecentHomesEnum.Both)
					objModule.SaveDataHHSRS();
				if (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes || intDecentHomesType == ModuleDecentHomesEnum.Both)
					objModule.SaveDataDH();
				// After saving, the page repaints from the module's objects; on a validation
				// failure this step is skipped.
				GetData();
			}

			return blnValidate;
		}
		#endregion

    }
}
