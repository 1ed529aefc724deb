/*
 * Checks the answers on the Decent Homes page before they are accepted. It highlights the label of
 * every field that fails and returns whether all applicable checks passed. ValidateDH first
 * restores every checked label to the normal colors. It then walks the sections in page order:
 * starting details, HHSRS hazards, then DH classifications 2, 3 and 4, with the compliant override
 * reason checked last. The page's intDecentHomesType field decides which sections run, and the
 * first failing section decides which navigation handler is invoked afterwards. When anything
 * fails, a notification is shown with either the HHSRS comments message or the general invalid
 * message.
 */
using System;

using DralaVio.Common;
using DralaVio.Core.Modules;

using Xamarin.Forms;

using PartIndex = DralaVio.Core.Modules.DecentHomes.PartIndex;

namespace DralaVio.Pages
{
    public partial class ModuleDecentHomesPage : ContentPage
    {
        /// <summary>
        /// Returns true only when every check that applies to the current intDecentHomesType
        /// passes. Each failing field's label takes the page's objColorFgStatus and
        /// objColorBgStatus colors, and all other labels keep the reset colors. If
        /// intDecentHomesType equals none of DecentHomes, HHSRS or Both, no check runs, no
        /// navigation or notification happens, and the result is true.
        /// </summary>
        private bool ValidateDH()
        {
            // Read once and reused for every label in the reset block below, so all labels return
            // to the same enabled text color.
            Color colorLabelEnabled = UserInterface.objColorLabelEnabled;
            // Reset labels get a transparent background, which removes any status background left
            // by an earlier failed call.
            Color colorTransparent = Color.Transparent;

            // Holds the first part that failed. Each failing check writes it only while it is
            // still None. Because the sections run in page order, the earliest failing part wins.
            // For example, a missing dwelling type (Start) together with a bad DH3 element (PartC)
            // leaves Start here.
            PartIndex intStatusTab = PartIndex.None;
            // Set only by the severe-hazard comments rule. Once true, the HHSRS comments message
            // replaces the general one at the end, even if other sections also failed in the same
            // pass.
            bool blnInvalidHHSRSCommentsOnly = false; // To allow us to fix this and not do a full prop page load

            // Reset notes UI
            lblDwellingType.TextColor = colorLabelEnabled;
            // Every label that can be flagged is reset before any check runs, so a field corrected
            // since the last call loses its highlight. A new check added below needs a matching
            // reset pair here, or its highlight will stay after the answer is corrected.
            lblDwellingType.BackgroundColor = colorTransparent;
            lblSurveyDate.TextColor = colorLabelEnabled;
            lblSurveyDate.BackgroundColor = colorTransparent;
            // The 29 hazard labels are reset in the same A, B, C, D order in which the hazards are
            // checked in the HHSRS section.
            lblHazardA_1.TextColor = colorLabelEnabled;
            lblHazardA_1.BackgroundColor = colorTransparent;
            lblHazardA_2.TextColor = colorLabelEnabled;
            lblHazardA_2.BackgroundColor = colorTransparent;
            lblHazardA_3.TextColor = colorLabelEnabled;
            lblHazardA_3.BackgroundColor = colorTransparent;
            lblHazardA_4.TextColor = colorLabelEnabled;
            lblHazardA_4.BackgroundColor = colorTransparent;
            lblHazardA_5.TextColor = colorLabelEnabled;
            lblHazardA_5.BackgroundColor = colorTransparent;
            lblHazardA_6.TextColor = colorLabelEnabled;
            lblHazardA_6.BackgroundColor = colorTransparent;
            lblHazardA_7.TextColor = colorLabelEnabled;
            lblHazardA_7.BackgroundColor = colorTransparent;
            lblHazardA_8.TextColor = colorLabelEnabled;
            lblHazardA_8.BackgroundColor = colorTransparent;
            lblHazardA_9.TextColor = colorLabelEnabled;
            lblHazardA_9.BackgroundColor = colorTransparent;
            lblHazardA_10.TextColor = colorLabelEnabled;
            lblHazardA_10.BackgroundColor = colorTransparent;
            lblHazardB_11.TextColor = colorLabelEnabled;
            lblHazardB_11.BackgroundColor = colorTransparent;
            lblHazardB_12.TextColor = colorLabelEnabled;
            lblHazardB_12.BackgroundColor = colorTransparent;
            lblHazardB_13.TextColor = colorLabelEnabled;
            lblHazardB_13.BackgroundColor = colorTransparent;
            lblHazardB_14.TextColor = colorLabelEnabled;
            lblHazardB_14.BackgroundColor = colorTransparent;
            lblHazardC_15.TextColor = colorLabelEnabled;
            lblHazardC_15.BackgroundColor = colorTransparent;
            lblHazardC_16.TextColor = colorLabelEnabled;
            lblHazardC_16.BackgroundColor = colorTransparent;
            lblHazardC_17.TextColor = colorLabelEnabled;
            lblHazardC_17.BackgroundColor = colorTransparent;
            lblHazardC_18.TextColor = colorLabelEnabled;
            lblHazardC_18.BackgroundColor = colorTransparent;
            lblHazardD_19.TextColor = colorLabelEnabled;
            lblHazardD_19.BackgroundColor = colorTransparent;
            lblHazardD_20.TextColor = colorLabelEnabled;
            lblHazardD_20.BackgroundColor = colorTransparent;
            lblHazardD_21.TextColor = colorLabelEnabled;
            lblHazardD_21.BackgroundColor = colorTransparent;
            lblHazardD_22.TextColor = colorLabelEnabled;
            lblHazardD_22.BackgroundColor = colorTransparent;
            lblHazardD_23.TextColor = colorLabelEnabled;
            lblHazardD_23.BackgroundColor = colorTransparent;
            lblHazardD_24.TextColor = colorLabelEnabled;
            lblHazardD_24.BackgroundColor = colorTransparent;
            lblHazardD_25.TextColor = colorLabelEnabled;
            lblHazardD_25.BackgroundColor = colorTransparent;
            lblHazardD_26.TextColor = colorLabelEnabled;
            lblHazardD_26.BackgroundColor = colorTransparent;
            lblHazardD_27.TextColor = colorLabelEnabled;
            lblHazardD_27.BackgroundColor = colorTransparent;
            lblHazardD_28.TextColor = colorLabelEnabled;
            lblHazardD_28.BackgroundColor = colorTransparent;
            lblHazardD_29.TextColor = colorLabelEnabled;
            lblHazardD_29.BackgroundColor = colorTransparent;
            // The HHSRS comments label is reset alongside the hazard labels. It is flagged only by
            // the severe-hazard rule at the end of the HHSRS section.
            lblHHSRSComments.TextColor = colorLabelEnabled;
            lblHHSRSComments.BackgroundColor = colorTransparent;
            // The eleven key-element labels and three other-element labels match the fourteen DH2
            // checks one to one.
            lblDH2KeyElement1.TextColor = colorLabelEnabled;
            lblDH2KeyElement1.BackgroundColor = colorTransparent;
            lblDH2KeyElement2.TextColor = colorLabelEnabled;
            lblDH2KeyElement2.BackgroundColor = colorTransparent;
            lblDH2KeyElement3.TextColor = colorLabelEnabled;
            lblDH2KeyElement3.BackgroundColor = colorTransparent;
            lblDH2KeyElement4.TextColor = colorLabelEnabled;
            lblDH2KeyElement4.BackgroundColor = colorTransparent;
            lblDH2KeyElement5.TextColor = colorLabelEnabled;
            lblDH2KeyElement5.BackgroundColor = colorTransparent;
            lblDH2KeyElement6.TextColor = colorLabelEnabled;
            lblDH2KeyElement6.BackgroundColor = colorTransparent;
            lblDH2KeyElement7.TextColor = colorLabelEnabled;
            lblDH2KeyElement7.BackgroundColor = colorTransparent;
            lblDH2KeyElement8.TextColor = colorLabelEnabled;
            lblDH2KeyElement8.BackgroundColor = colorTransparent;
            lblDH2KeyElement9.TextColor = colorLabelEnabled;
            lblDH2KeyElement9.BackgroundColor = colorTransparent;
            lblDH2KeyElement10.TextColor = colorLabelEnabled;
            lblDH2KeyElement10.BackgroundColor = colorTransparent;
            lblDH2KeyElement11.TextColor = colorLabelEnabled;
            lblDH2KeyElement11.BackgroundColor = colorTransparent;
            lblDH2OtherElement1.TextColor = colorLabelEnabled;
            lblDH2OtherElement1.BackgroundColor = colorTransparent;
            lblDH2OtherElement2.TextColor = colorLabelEnabled;
            lblDH2OtherElement2.BackgroundColor = colorTransparent;
            lblDH2OtherElement3.TextColor = colorLabelEnabled;
            lblDH2OtherElement3.BackgroundColor = colorTransparent;
            // Six DH3 labels and three DH4 labels follow, one for each element checked in sections
            // 3 and 4.
            lblDH3Element1.TextColor = colorLabelEnabled;
            lblDH3Element1.BackgroundColor = colorTransparent;
            lblDH3Element2.TextColor = colorLabelEnabled;
            lblDH3Element2.BackgroundColor = colorTransparent;
            lblDH3Element3.TextColor = colorLabelEnabled;
            lblDH3Element3.BackgroundColor = colorTransparent;
            lblDH3Element4.TextColor = colorLabelEnabled;
            lblDH3Element4.BackgroundColor = colorTransparent;
            lblDH3Element5.TextColor = colorLabelEnabled;
            lblDH3Element5.BackgroundColor = colorTransparent;
            lblDH3Element6.TextColor = colorLabelEnabled;
            lblDH3Element6.BackgroundColor = colorTransparent;
            lblDH4Element1.TextColor = colorLabelEnabled;
            lblDH4Element1.BackgroundColor = colorTransparent;
            lblDH4Element2.TextColor = colorLabelEnabled;
            lblDH4Element2.BackgroundColor = colorTransparent;
            lblDH4Element3.TextColor = colorLabelEnabled;
            lblDH4Element3.BackgroundColor = colorTransparent;
            // The override reason label is reset with the rest, even though its check sits inside
            // the DH4 section and reports under PartIndex.End.
            lblCompliantOverrideReason.TextColor = colorLabelEnabled;
            lblCompliantOverrideReason.BackgroundColor = colorTransparent;

            // 0 - STARTING/CONDITION
            if (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes ||
                intDecentHomesType == ModuleDecentHomesEnum.Both)
            {
                // The starting section runs for DecentHomes and Both. The dwelling type fails when
                // it is empty or holds the exact placeholder text "(NOT RECORDED)". Both
                // comparisons are ordinal and case-sensitive, so any other text passes.
                if (objEntityDH.DwellingType == "(NOT RECORDED)" || objEntityDH.DwellingType == "")
                {
                    // This is the first check, so intStatusTab is still None whenever it fails. A
                    // missing dwelling type therefore always decides the navigation.
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.Start;
                    // The status colors come from page fields rather than locals, so whatever the
                    // page holds at call time is used.
                    lblDwellingType.TextColor = objColorFgStatus;
                    lblDwellingType.BackgroundColor = objColorBgStatus;
                }
            }

            // 1 - HHSRS
            if (intDecentHomesType == ModuleDecentHomesEnum.HHSRS ||
                intDecentHomesType == ModuleDecentHomesEnum.Both)
            {
                // The HHSRS section runs for HHSRS and Both. Each of the 29 hazard answers is
                // passed separately to DecentHomes.HHSRS_IsInvalid, and each failure highlights
                // its own label. Several labels can therefore be flagged in one pass, while
                // intStatusTab records only the first part.
                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskA_1))
                {
                    // If the dwelling type already failed, intStatusTab stays at Start, and this
                    // hazard only has its label highlighted.
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardA_1.TextColor = objColorFgStatus;
                    lblHazardA_1.BackgroundColor = objColorBgStatus;
                }

                // Every hazard block repeats the same three steps with its own field and label:
                // test the answer, set the tab if it is still unset, then color the label.
                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskA_2))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardA_2.TextColor = objColorFgStatus;
                    lblHazardA_2.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskA_3))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardA_3.TextColor = objColorFgStatus;
                    lblHazardA_3.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskA_4))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardA_4.TextColor = objColorFgStatus;
                    lblHazardA_4.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskA_5))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardA_5.TextColor = objColorFgStatus;
                    lblHazardA_5.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskA_6))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardA_6.TextColor = objColorFgStatus;
                    lblHazardA_6.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskA_7))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardA_7.TextColor = objColorFgStatus;
                    lblHazardA_7.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskA_8))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardA_8.TextColor = objColorFgStatus;
                    lblHazardA_8.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskA_9))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardA_9.TextColor = objColorFgStatus;
                    lblHazardA_9.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskA_10))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardA_10.TextColor = objColorFgStatus;
                    lblHazardA_10.BackgroundColor = objColorBgStatus;
                }

                // B-group hazards still report under PartIndex.PartA. The letters in the field
                // names do not map to separate navigation parts.
                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskB_11))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardB_11.TextColor = objColorFgStatus;
                    lblHazardB_11.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskB_12))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardB_12.TextColor = objColorFgStatus;
                    lblHazardB_12.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskB_13))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardB_13.TextColor = objColorFgStatus;
                    lblHazardB_13.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskB_14))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardB_14.TextColor = objColorFgStatus;
                    lblHazardB_14.BackgroundColor = objColorBgStatus;
                }

                // C-group hazards 15 to 18 also map to PartA and use the same helper.
                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskC_15))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardC_15.TextColor = objColorFgStatus;
                    lblHazardC_15.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskC_16))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardC_16.TextColor = objColorFgStatus;
                    lblHazardC_16.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskC_17))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardC_17.TextColor = objColorFgStatus;
                    lblHazardC_17.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskC_18))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardC_18.TextColor = objColorFgStatus;
                    lblHazardC_18.BackgroundColor = objColorBgStatus;
                }

                // D-group hazards 19 to 29 also map to PartA, which makes 29 hazard checks sharing
                // one navigation target.
                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskD_19))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardD_19.TextColor = objColorFgStatus;
                    lblHazardD_19.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskD_20))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardD_20.TextColor = objColorFgStatus;
                    lblHazardD_20.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskD_21))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardD_21.TextColor = objColorFgStatus;
                    lblHazardD_21.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskD_22))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardD_22.TextColor = objColorFgStatus;
                    lblHazardD_22.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskD_23))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardD_23.TextColor = objColorFgStatus;
                    lblHazardD_23.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskD_24))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardD_24.TextColor = objColorFgStatus;
                    lblHazardD_24.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskD_25))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardD_25.TextColor = objColorFgStatus;
                    lblHazardD_25.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskD_26))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardD_26.TextColor = objColorFgStatus;
                    lblHazardD_26.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskD_27))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardD_27.TextColor = objColorFgStatus;
                    lblHazardD_27.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskD_28))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardD_28.TextColor = objColorFgStatus;
                    lblHazardD_28.BackgroundColor = objColorBgStatus;
                }

                // This is the last individual hazard check. The severe-comments rule below looks
                // at the same 29 fields again, independently of whether any of them failed here.
                if (DecentHomes.HHSRS_IsInvalid(objEntityHHSRS.RiskD_29))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartA;
                    lblHazardD_29.TextColor = objColorFgStatus;
                    lblHazardD_29.BackgroundColor = objColorBgStatus;
                }

                // A comment is required only when at least one of the 29 answers equals the exact
                // string "5 - Severe". The inner if has no braces and is the only statement under
                // this condition, so the comments test runs only when a severe answer exists. For
                // example, RiskB_12 = "5 - Severe" with Comments = "" flags the comments label,
                // while the same answer with any non-empty comment passes.
                if (objEntityHHSRS.RiskA_1 == "5 - Severe" ||
                    objEntityHHSRS.RiskA_2 == "5 - Severe" ||
                    objEntityHHSRS.RiskA_3 == "5 - Severe" ||
                    objEntityHHSRS.RiskA_4 == "5 - Severe" ||
                    objEntityHHSRS.RiskA_5 == "5 - Severe" ||
                    objEntityHHSRS.RiskA_6 == "5 - Severe" ||
                    objEntityHHSRS.RiskA_7 == "5 - Severe" ||
                    objEntityHHSRS.RiskA_8 == "5 - Severe" ||
                    objEntityHHSRS.RiskA_9 == "5 - Severe" ||
                    objEntityHHSRS.RiskA_10 == "5 - Severe" ||
                    objEntityHHSRS.RiskB_11 == "5 - Severe" ||
                    objEntityHHSRS.RiskB_12 == "5 - Severe" ||
                    objEntityHHSRS.RiskB_13 == "5 - Severe" ||
                    objEntityHHSRS.RiskB_14 == "5 - Severe" ||
                    objEntityHHSRS.RiskC_15 == "5 - Severe" ||
                    objEntityHHSRS.RiskC_16 == "5 - Severe" ||
                    objEntityHHSRS.RiskC_17 == "5 - Severe" ||
                    objEntityHHSRS.RiskC_18 == "5 - Severe" ||
                    objEntityHHSRS.RiskD_19 == "5 - Severe" ||
                    objEntityHHSRS.RiskD_20 == "5 - Severe" ||
                    objEntityHHSRS.RiskD_21 == "5 - Severe" ||
                    objEntityHHSRS.RiskD_22 == "5 - Severe" ||
                    objEntityHHSRS.RiskD_23 == "5 - Severe" ||
                    objEntityHHSRS.RiskD_24 == "5 - Severe" ||
                    objEntityHHSRS.RiskD_25 == "5 - Severe" ||
                    objEntityHHSRS.RiskD_26 == "5 - Severe" ||
                    objEntityHHSRS.RiskD_27 == "5 - Severe" ||
                    objEntityHHSRS.RiskD_28 == "5 - Severe" ||
                    objEntityHHSRS.RiskD_29 == "5 - Severe")
                    if (objEntityHHSRS.Comments == "")
                    {
                        // Records that the comments rule failed. This flag alone chooses the
                        // notification text at the end of the method.
                        blnInvalidHHSRSCommentsOnly = true;
                        // A missing comment also navigates to PartA, unless the dwelling type
                        // failed first.
                        if (intStatusTab == PartIndex.None)
                            intStatusTab = PartIndex.PartA;
                        // Only the comments label is highlighted. The severe hazard's own label
                        // stays unflagged unless HHSRS_IsInvalid rejected it above.
                        lblHHSRSComments.TextColor = objColorFgStatus;
                        lblHHSRSComments.BackgroundColor = objColorBgStatus;
                    }
            }

            // 2 - DH CLASSIFICATION 2
            if (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes ||
                intDecentHomesType == ModuleDecentHomesEnum.Both)
            {
                // Section 2 runs for DecentHomes and Both. Each element passes its age and poor
                // values from objEntityDH together with the SelectedIndex and ItemCount of its
                // works control. The result therefore depends on what the control currently shows
                // as well as on the entity.
                if (DecentHomes.DH2_IsElementInvalid(objEntityDH.DH2KeyAge1, objEntityDH.DH2KeyPoor1,
                    btnDH2KeyWorks1.SelectedIndex, btnDH2KeyWorks1.ItemCount))
                {
                    // PartB is recorded only when neither the starting section nor the HHSRS
                    // section set the tab first.
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartB;
                    lblDH2KeyElement1.TextColor = objColorFgStatus;
                    lblDH2KeyElement1.BackgroundColor = objColorBgStatus;
                }

                // Key elements 2 to 11 follow the same pattern, each pairing its numbered age and
                // poor fields with the works control of the same number.
                if (DecentHomes.DH2_IsElementInvalid(objEntityDH.DH2KeyAge2, objEntityDH.DH2KeyPoor2,
                    btnDH2KeyWorks2.SelectedIndex, btnDH2KeyWorks2.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartB;
                    lblDH2KeyElement2.TextColor = objColorFgStatus;
                    lblDH2KeyElement2.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.DH2_IsElementInvalid(objEntityDH.DH2KeyAge3, objEntityDH.DH2KeyPoor3,
                    btnDH2KeyWorks3.SelectedIndex, btnDH2KeyWorks3.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartB;
                    lblDH2KeyElement3.TextColor = objColorFgStatus;
                    lblDH2KeyElement3.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.DH2_IsElementInvalid(objEntityDH.DH2KeyAge4, objEntityDH.DH2KeyPoor4,
                    btnDH2KeyWorks4.SelectedIndex, btnDH2KeyWorks4.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartB;
                    lblDH2KeyElement4.TextColor = objColorFgStatus;
                    lblDH2KeyElement4.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.DH2_IsElementInvalid(objEntityDH.DH2KeyAge5, objEntityDH.DH2KeyPoor5,
                    btnDH2KeyWorks5.SelectedIndex, btnDH2KeyWorks5.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartB;
                    lblDH2KeyElement5.TextColor = objColorFgStatus;
                    lblDH2KeyElement5.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.DH2_IsElementInvalid(objEntityDH.DH2KeyAge6, objEntityDH.DH2KeyPoor6,
                    btnDH2KeyWorks6.SelectedIndex, btnDH2KeyWorks6.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartB;
                    lblDH2KeyElement6.TextColor = objColorFgStatus;
                    lblDH2KeyElement6.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.DH2_IsElementInvalid(objEntityDH.DH2KeyAge7, objEntityDH.DH2KeyPoor7,
                    btnDH2KeyWorks7.SelectedIndex, btnDH2KeyWorks7.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartB;
                    lblDH2KeyElement7.TextColor = objColorFgStatus;
                    lblDH2KeyElement7.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.DH2_IsElementInvalid(objEntityDH.DH2KeyAge8, objEntityDH.DH2KeyPoor8,
                    btnDH2KeyWorks8.SelectedIndex, btnDH2KeyWorks8.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartB;
                    lblDH2KeyElement8.TextColor = objColorFgStatus;
                    lblDH2KeyElement8.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.DH2_IsElementInvalid(objEntityDH.DH2KeyAge9, objEntityDH.DH2KeyPoor9,
                    btnDH2KeyWorks9.SelectedIndex, btnDH2KeyWorks9.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartB;
                    lblDH2KeyElement9.TextColor = objColorFgStatus;
                    lblDH2KeyElement9.BackgroundColor = objColorBgStatus;
                }

                // The tenth and eleventh key elements close the key set. The three other elements
                // below use the same helper and also map to PartB.
                if (DecentHomes.DH2_IsElementInvalid(objEntityDH.DH2KeyAge10, objEntityDH.DH2KeyPoor10,
                    btnDH2KeyWorks10.SelectedIndex, btnDH2KeyWorks10.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartB;
                    lblDH2KeyElement10.TextColor = objColorFgStatus;
                    lblDH2KeyElement10.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.DH2_IsElementInvalid(objEntityDH.DH2KeyAge11, objEntityDH.DH2KeyPoor11,
                    btnDH2KeyWorks11.SelectedIndex, btnDH2KeyWorks11.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartB;
                    lblDH2KeyElement11.TextColor = objColorFgStatus;
                    lblDH2KeyElement11.BackgroundColor = objColorBgStatus;
                }

                // Other elements read the DH2OtherAge and DH2OtherPoor fields and the
                // btnDH2OtherWorks controls, but are judged by the same DH2_IsElementInvalid rule
                // as the key elements.
                if (DecentHomes.DH2_IsElementInvalid(objEntityDH.DH2OtherAge1, objEntityDH.DH2OtherPoor1,
                    btnDH2OtherWorks1.SelectedIndex, btnDH2OtherWorks1.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartB;
                    lblDH2OtherElement1.TextColor = objColorFgStatus;
                    lblDH2OtherElement1.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.DH2_IsElementInvalid(objEntityDH.DH2OtherAge2, objEntityDH.DH2OtherPoor2,
                    btnDH2OtherWorks2.SelectedIndex, btnDH2OtherWorks2.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartB;
                    lblDH2OtherElement2.TextColor = objColorFgStatus;
                    lblDH2OtherElement2.BackgroundColor = objColorBgStatus;
                }

                // This is the last DH2 check. Any failure from here on can set the tab only if
                // every earlier section passed.
                if (DecentHomes.DH2_IsElementInvalid(objEntityDH.DH2OtherAge3, objEntityDH.DH2OtherPoor3,
                    btnDH2OtherWorks3.SelectedIndex, btnDH2OtherWorks3.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartB;
                    lblDH2OtherElement3.TextColor = objColorFgStatus;
                    lblDH2OtherElement3.BackgroundColor = objColorBgStatus;
                }
            }

            // 3 - DH CLASSIFICATION 3
            if (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes ||
                intDecentHomesType == ModuleDecentHomesEnum.Both)
            {
                // Section 3 checks six elements. Each passes one entity value plus its works
                // control's SelectedIndex and ItemCount to DecentHomes.DH3_IsElementInvalid, and
                // any failure maps to PartC.
                if (DecentHomes.DH3_IsElementInvalid(objEntityDH.DH3_1, btnDH3Works1.SelectedIndex, 
                                                                    btnDH3Works1.ItemCount))
                {
                    // PartC is kept only when the starting, HHSRS and DH2 checks all passed.
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartC;
                    lblDH3Element1.TextColor = objColorFgStatus;
                    lblDH3Element1.BackgroundColor = objColorBgStatus;
                }

                // Elements 2 to 6 repeat the pattern with their own DH3 field, works control and
                // label.
                if (DecentHomes.DH3_IsElementInvalid(objEntityDH.DH3_2, btnDH3Works2.SelectedIndex, 
                                                                    btnDH3Works2.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartC;
                    lblDH3Element2.TextColor = objColorFgStatus;
                    lblDH3Element2.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.DH3_IsElementInvalid(objEntityDH.DH3_3, btnDH3Works3.SelectedIndex, 
                                                                    btnDH3Works3.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartC;
                    lblDH3Element3.TextColor = objColorFgStatus;
                    lblDH3Element3.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.DH3_IsElementInvalid(objEntityDH.DH3_4, btnDH3Works4.SelectedIndex, 
                                                                    btnDH3Works4.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartC;
                    lblDH3Element4.TextColor = objColorFgStatus;
                    lblDH3Element4.BackgroundColor = objColorBgStatus;
                }

                if (DecentHomes.DH3_IsElementInvalid(objEntityDH.DH3_5, btnDH3Works5.SelectedIndex, 
                                                                    btnDH3Works5.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartC;
                    lblDH3Element5.TextColor = objColorFgStatus;
                    lblDH3Element5.BackgroundColor = objColorBgStatus;
                }

                // This is the last DH3 element. A failure highlights lblDH3Element6, which the
                // reset block cleared at the start.
                if (DecentHomes.DH3_IsElementInvalid(objEntityDH.DH3_6, btnDH3Works6.SelectedIndex, 
                                                                    btnDH3Works6.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartC;
                    lblDH3Element6.TextColor = objColorFgStatus;
                    lblDH3Element6.BackgroundColor = objColorBgStatus;
                }
            }

            // 4 - DH CLASSIFICATION 4
            if (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes ||
                intDecentHomesType == ModuleDecentHomesEnum.Both)
            {
                // Section 4 uses a separate helper for each element: DH4_1_IsInvalid,
                // DH4_2_IsInvalid and DH4_3_IsInvalid. Each of the three can therefore apply its
                // own rule. Each still receives the element value and its works control's
                // SelectedIndex and ItemCount, and a failure maps to PartD.
                if (DecentHomes.DH4_1_IsInvalid(objEntityDH.DH4_1, btnDH4Works1.SelectedIndex, 
                                                                btnDH4Works1.ItemCount))
                {
                    // PartD is recorded only when all of sections 0 to 3 passed.
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartD;
                    lblDH4Element1.TextColor = objColorFgStatus;
                    lblDH4Element1.BackgroundColor = objColorBgStatus;
                }

                // The second DH4 element has its own helper, so its rule can differ from the
                // first.
                if (DecentHomes.DH4_2_IsInvalid(objEntityDH.DH4_2, btnDH4Works2.SelectedIndex, 
                                                                btnDH4Works2.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartD;
                    lblDH4Element2.TextColor = objColorFgStatus;
                    lblDH4Element2.BackgroundColor = objColorBgStatus;
                }

                // The third DH4 element uses its own helper as well and highlights lblDH4Element3
                // on failure.
                if (DecentHomes.DH4_3_IsInvalid(objEntityDH.DH4_3, btnDH4Works3.SelectedIndex, 
                                                                btnDH4Works3.ItemCount))
                {
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.PartD;
                    lblDH4Element3.TextColor = objColorFgStatus;
                    lblDH4Element3.BackgroundColor = objColorBgStatus;
                }

                // An override needs a reason. With the override off, an empty reason is accepted.
                // A null reason counts as missing too.
                if (objEntityDH.CompliantOverride && string.IsNullOrEmpty(objEntityDH.CompliantOverrideReason))
                {
                    // The override rule sits inside the DH4 section, so it runs only for
                    // DecentHomes and Both. It reports under End, and it can set the tab only when
                    // every earlier check passed.
                    if (intStatusTab == PartIndex.None)
                        intStatusTab = PartIndex.End;
                    // The reason label is highlighted whenever the override is on without a
                    // reason, even if an earlier section already chose the navigation target.
                    lblCompliantOverrideReason.TextColor = objColorFgStatus;
                    lblCompliantOverrideReason.BackgroundColor = objColorBgStatus;
                }
            }

            // Valid depends only on whether any check set intStatusTab. The label colors are not
            // read back.
            bool Valid = (intStatusTab == PartIndex.None);
            if (intStatusTab != PartIndex.None)
            {
                // Calls the navigation handler for the first failing part directly, passing a new
                // object as sender and a new EventArgs, as if that part's button had been pressed.
                // Only one handler is called, chosen by intStatusTab alone.
                if (intStatusTab == PartIndex.Start)
                    btnNavStart_OnButtonClicked(new object(), new EventArgs());
                else if (intStatusTab == PartIndex.PartA)
                    btnNav1_OnButtonClicked(new object(), new EventArgs());
                else if (intStatusTab == PartIndex.PartB)
                    btnNav2_OnButtonClicked(new object(), new EventArgs());
                else if (intStatusTab == PartIndex.PartC)
                    btnNav3_OnButtonClicked(new object(), new EventArgs());
                else if (intStatusTab == PartIndex.PartD)
                    btnNav4_OnButtonClicked(new object(), new EventArgs());
                else if (intStatusTab == PartIndex.End)
                    btnNavEnd_OnButtonClicked(new object(), new EventArgs());
            }

            // Both notifications pass the same two color strings and the same two flags to
            // UserInterface.NotifyLongSmall. Only the message field differs.
            if (!Valid)
            {
                // When the severe-comments rule failed, its specific message is shown. The method
                // then returns at once, so the general message is not shown as well. This also
                // happens when other labels were flagged in the same pass.
                if (blnInvalidHHSRSCommentsOnly)
                {
                    UserInterface.NotifyLongSmall(strStatus_HHSRSComments_Invalid, "#9F000F", "#FFFFFF",
                        true, true);
                    // Valid is always false at this point, because this branch runs only inside
                    // the failure block.
                    return Valid;
                }

                // Any failure other than the comments rule gets the general invalid message from
                // strStatus_Invalid.
                UserInterface.NotifyLongSmall(strStatus_Invalid, "#9F000F", "#FFFFFF", true, true);
            }

            // Reached either after the general message, returning false, or with no failures at
            // all, returning true with navigation and notification both skipped.
            return Valid;
        }
    }
}
