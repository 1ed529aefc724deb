/*
 * Keeps the page's text-size and show-next preferences in the application property store, switches
 * the page's controls between two fixed size sets, and recomputes the decent homes sections when
 * the dwelling type changes. ChangeTextSize reads LargeText to pick its sizes. It then detaches
 * the navigation, content and footer views, sets each named control's size and reattaches the
 * views in order. Choosing a dwelling type writes it to objEntityDH and runs RefreshDH2,
 * RefreshDH2Key_5, RefreshDH3_1, RefreshDH3_3 and RefreshDH3_6 in that order, because RefreshDH2
 * writes the element ages back and the later steps read them. objEntityDH and the page's named
 * controls are the state these methods share.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using DralaVio.Common;

using DralaVio.Core.Modules;

using SignaturePad.Forms;


namespace DralaVio.Pages
{
    public partial class ModuleDecentHomesPage : ContentPage
    {
        /// <summary>
        /// Persisted preference for the larger size set used by ChangeTextSize; it is stored under
        /// the key DH_LargeText as the text "True" or "False".
        /// </summary>
        public Boolean LargeText
        {
            get
            {
                // Defaults to true, so a device that has never saved the setting gets the large
                // sizes.
                Boolean blnLargeText = true;

                if (Application.Current.Properties.ContainsKey("DH_LargeText")) 
                {
                    // Convert.ToBoolean parses the stored string; this setter writes only "True"
                    // or "False", but any other text stored under this key would make the getter
                    // throw a FormatException.
                    blnLargeText = Convert.ToBoolean(Application.Current.Properties["DH_LargeText"]);
                }

                return blnLargeText;
            }

            // setter
            set
            {
                // The value goes into the in-memory property dictionary first, so a read straight
                // after this setter sees the new value even before saving finishes.
                Application.Current.Properties["DH_LargeText"] = value.ToString();
                // SavePropertiesAsync persists the dictionary; its task is not awaited, so the
                // setter returns before the save completes.
                Application.Current.SavePropertiesAsync();
            }
        }


        /// <summary>
        /// Persisted flag under the key DH_ShowNext, stored as text in the same way as LargeText.
        /// </summary>
        public Boolean ShowNext
        {
            get
            {
                // Unlike LargeText, this defaults to false when the key has never been saved.
                Boolean blnShowNext = false;

                if (Application.Current.Properties.ContainsKey("DH_ShowNext"))
                {
                    blnShowNext = Convert.ToBoolean(Application.Current.Properties["DH_ShowNext"]);
                }

                return blnShowNext;
            }

            // setter
            set
            {
                Application.Current.Properties["DH_ShowNext"] = value.ToString();
                Application.Current.SavePropertiesAsync();
            }
        }


        /// <summary>
        /// Pads a label with three spaces on each side; for example "Risk" (4 characters) becomes "
        /// Risk   " (10). Each call adds another three on each side, so calling it twice on one
        /// label gives six.
        /// </summary>
        protected void PadLabel(ref Label lbl)
        {
            lbl.Text = "   " + lbl.Text + "   ";
        }


        /// <summary>
        /// Applies one of two size sets to every control named below, chosen by the persisted
        /// LargeText preference. The large set uses 22 for headers and 18 for everything else, and
        /// the small set uses 18 and 14, so each font is 4 points smaller when LargeText is false.
        /// Only the controls listed here change, so a control added to the page needs its own line.
        /// </summary>
        protected void ChangeTextSize()
        {
            double dblFontHeader, dblFontLabel, dblFontData, dblFontStatus, dblFontNav, dblDwellingQuestionHeight;
            int intDatePickerHeight;

            // NOTE: don't upsize initial text fields as they come out looking kind of wrong
            if (LargeText)
            {
                // font sizes
                dblFontHeader = 22;
                dblFontLabel = 18;
                dblFontData = 18;
                dblFontStatus = 18;
                dblFontNav = 18;
                // In the large set the dwelling question height comes from the page's
                // dblQuestionHeight field rather than a fixed number.
                dblDwellingQuestionHeight = dblQuestionHeight;
                // Date picker height is 46 in the large set and 38 in the small one, 8 units
                // apart.
                intDatePickerHeight = 46;
            }
            else
            {
                // font sizes
                dblFontHeader = 18;
                dblFontLabel = 14;
                dblFontData = 14;
                dblFontStatus = 14;
                dblFontNav = 14;
                // dblFontLabel and dblFontData hold the same value in each branch (18 or 14), so
                // which of the two a control below gets only matters if the branches are later set
                // apart.
                dblDwellingQuestionHeight = 22;
                intDatePickerHeight = 38;
            }


            // remove the layouts
            objStackLayoutMain.Children.Remove(objGridNav);
            // The three main views are taken out of objStackLayoutMain before resizing and put
            // back at the end; if a view is not a child, Remove just returns false and the later
            // Insert still adds it.
            objStackLayoutMain.Children.Remove(objScrollViewContent);
            objStackLayoutMain.Children.Remove(objGridFooter);

            // apply changes to sizes

            // nav & footer fonts
            btnNavStart.FontSize = dblFontNav;
            // All six section navigation buttons and the previous and next buttons share the
            // navigation size.
            btnNav1.FontSize = dblFontNav;
            btnNav2.FontSize = dblFontNav;
            btnNav3.FontSize = dblFontNav;
            btnNav4.FontSize = dblFontNav;
            btnNavEnd.FontSize = dblFontNav;

            btnPrev.FontSize = dblFontNav;
            btnNext.FontSize = dblFontNav;

            // The footer status label has its own size variable, equal to the navigation size in
            // both sets.
            lblStatus.FontSize = dblFontStatus;

            // nav headers
            lblHeaderStart.FontSize = dblFontHeader;
            lblHeader1.FontSize = dblFontHeader;
            lblHeader2.FontSize = dblFontHeader;
            lblHeader3.FontSize = dblFontHeader;
            lblHeader4.FontSize = dblFontHeader;
            lblHeaderEnd.FontSize = dblFontHeader;

            // initial survey fields
            lblDwellingType.FontSize = dblFontLabel;
            lblSurveyDate.FontSize = dblFontLabel;
            btnDwellingType.FontSize = dblFontData;
            // The label size is cast to float for the date picker; 18 and 14 convert exactly.
            dpSurveyDate.FontSize = (float)dblFontLabel;
            btnSurveyDate.FontSize = dblFontData;

            // The picker's height changes together with its font size, 46 with 18-point text and
            // 38 with 14-point text.
            dpSurveyDate.HeightRequest = intDatePickerHeight;

            // HSRS headers
            lblHeader1Hazard.FontSize = dblFontLabel;
            lblHeader1Risk.FontSize = dblFontLabel;
            lblHeader1Score.FontSize = dblFontLabel;

            // HSRS fields 1
            lblHazardA_1.FontSize = dblFontLabel;
            btnRiskA_1.FontSize = dblFontData;
            lblScoreA_1.FontSize = dblFontLabel;

            btnRiskCategoryA_1.FontSize = dblFontData;

            // btnRiskAll sits between rows 1 and 2 in this list and gets the data size like the
            // per-row risk buttons.
            btnRiskAll.FontSize = dblFontData;
            
            lblHazardA_2.FontSize = dblFontLabel;
            btnRiskA_2.FontSize = dblFontData;
            lblScoreA_2.FontSize = dblFontLabel;

            lblHazardA_3.FontSize = dblFontLabel;
            btnRiskA_3.FontSize = dblFontData;
            lblScoreA_3.FontSize = dblFontLabel;

            lblHazardA_4.FontSize = dblFontLabel;
            btnRiskA_4.FontSize = dblFontData;
            lblScoreA_4.FontSize = dblFontLabel;

            btnRiskCategoryA_4.FontSize = dblFontData;

            lblHazardA_5.FontSize = dblFontLabel;
            btnRiskA_5.FontSize = dblFontData;
            lblScoreA_5.FontSize = dblFontLabel;

            lblHazardA_6.FontSize = dblFontLabel;
            btnRiskA_6.FontSize = dblFontData;
            lblScoreA_6.FontSize = dblFontLabel;

            lblHazardA_7.FontSize = dblFontLabel;
            btnRiskA_7.FontSize = dblFontData;
            lblScoreA_7.FontSize = dblFontLabel;

            lblHazardA_8.FontSize = dblFontLabel;
            btnRiskA_8.FontSize = dblFontData;
            lblScoreA_8.FontSize = dblFontLabel;

            lblHazardA_9.FontSize = dblFontLabel;
            btnRiskA_9.FontSize = dblFontData;
            lblScoreA_9.FontSize = dblFontLabel;

            lblHazardA_10.FontSize = dblFontLabel;
            btnRiskA_10.FontSize = dblFontData;
            lblScoreA_10.FontSize = dblFontLabel;


            // HSRS fields 2
            lblHazardB_11.FontSize = dblFontLabel;
            btnRiskB_11.FontSize = dblFontData;
            lblScoreB_11.FontSize = dblFontLabel;

            btnRiskCategoryB_11.FontSize = dblFontData;

            lblHazardB_12.FontSize = dblFontLabel;
            btnRiskB_12.FontSize = dblFontData;
            lblScoreB_12.FontSize = dblFontLabel;

            lblHazardB_13.FontSize = dblFontLabel;
            btnRiskB_13.FontSize = dblFontData;
            lblScoreB_13.FontSize = dblFontLabel;

            lblHazardB_14.FontSize = dblFontLabel;
            btnRiskB_14.FontSize = dblFontData;
            lblScoreB_14.FontSize = dblFontLabel;


            // HSRS fields 3
            lblHazardC_15.FontSize = dblFontLabel;
            btnRiskC_15.FontSize = dblFontData;
            lblScoreC_15.FontSize = dblFontLabel;

            btnRiskCategoryC_15.FontSize = dblFontData;

            lblHazardC_16.FontSize = dblFontLabel;
            btnRiskC_16.FontSize = dblFontData;
            lblScoreC_16.FontSize = dblFontLabel;

            lblHazardC_17.FontSize = dblFontLabel;
            btnRiskC_17.FontSize = dblFontData;
            lblScoreC_17.FontSize = dblFontLabel;

            lblHazardC_18.FontSize = dblFontLabel;
            btnRiskC_18.FontSize = dblFontData;
            lblScoreC_18.FontSize = dblFontLabel;


            // HSRS fields 4
            lblHazardD_19.FontSize = dblFontLabel;
            btnRiskD_19.FontSize = dblFontData;
            lblScoreD_19.FontSize = dblFontLabel;

            btnRiskCategoryD_19.FontSize = dblFontData;

            lblHazardD_20.FontSize = dblFontLabel;
            btnRiskD_20.FontSize = dblFontData;
            lblScoreD_20.FontSize = dblFontLabel;

            lblHazardD_21.FontSize = dblFontLabel;
            btnRiskD_21.FontSize = dblFontData;
            lblScoreD_21.FontSize = dblFontLabel;

            lblHazardD_22.FontSize = dblFontLabel;
            btnRiskD_22.FontSize = dblFontData;
            lblScoreD_22.FontSize = dblFontLabel;

            lblHazardD_23.FontSize = dblFontLabel;
            btnRiskD_23.FontSize = dblFontData;
            lblScoreD_23.FontSize = dblFontLabel;

            btnRiskCategoryD_23.FontSize = dblFontData;

            lblHazardD_24.FontSize = dblFontLabel;
            btnRiskD_24.FontSize = dblFontData;
            lblScoreD_24.FontSize = dblFontLabel;

            lblHazardD_25.FontSize = dblFontLabel;
            btnRiskD_25.FontSize = dblFontData;
            lblScoreD_25.FontSize = dblFontLabel;

            lblHazardD_26.FontSize = dblFontLabel;
            btnRiskD_26.FontSize = dblFontData;
            lblScoreD_26.FontSize = dblFontLabel;

            btnRiskCategoryD_26.FontSize = dblFontData;

            lblHazardD_27.FontSize = dblFontLabel;
            btnRiskD_27.FontSize = dblFontData;
            lblScoreD_27.FontSize = dblFontLabel;

            lblHazardD_28.FontSize = dblFontLabel;
            btnRiskD_28.FontSize = dblFontData;
            lblScoreD_28.FontSize = dblFontLabel;

            lblHazardD_29.FontSize = dblFontLabel;
            btnRiskD_29.FontSize = dblFontData;
            lblScoreD_29.FontSize = dblFontLabel;

            // HSRS fields
            lblHHSRSCompliant.FontSize = dblFontLabel;
            // The totals under the risk rows use the label size, like the row labels.
            lblHHSRSTotalScore.FontSize = dblFontLabel;


            // decent homes headers
            lblHeaderDH2Element.FontSize = dblFontLabel;
            lblHeaderDH2Age.FontSize = dblFontLabel;
            lblHeaderDH2Poor.FontSize = dblFontLabel;
            lblHeaderDH2Cost.FontSize = dblFontLabel;
            lblHeaderDH2Works.FontSize = dblFontLabel;

            // decent homes fields KEY [1]
            btnDH2AgeAll.FontSize = dblFontData;

            lblDH2KeyElement1.FontSize = dblFontLabel;
            btnDH2KeyAge1.FontSize = dblFontData;
            // The Poor buttons take dblDwellingQuestionHeight as their font size, so they get 22
            // in the small set and the value of dblQuestionHeight in the large set, unlike the
            // other cells in the row.
            btnDH2KeyPoor1.FontSize = dblDwellingQuestionHeight;
            // Works buttons use the label size here, which equals the data size in both sets.
            btnDH2KeyWorks1.FontSize = dblFontLabel;
            lblDH2KeyCost1.FontSize = dblFontLabel;

            lblDH2KeyElement2.FontSize = dblFontLabel;
            btnDH2KeyAge2.FontSize = dblFontData;
            btnDH2KeyPoor2.FontSize = dblDwellingQuestionHeight;
            btnDH2KeyWorks2.FontSize = dblFontLabel;
            lblDH2KeyCost2.FontSize = dblFontLabel;

            lblDH2KeyElement3.FontSize = dblFontLabel;
            btnDH2KeyAge3.FontSize = dblFontData;
            btnDH2KeyPoor3.FontSize = dblDwellingQuestionHeight;
            btnDH2KeyWorks3.FontSize = dblFontLabel;
            lblDH2KeyCost3.FontSize = dblFontLabel;

            lblDH2KeyElement4.FontSize = dblFontLabel;
            btnDH2KeyAge4.FontSize = dblFontData;
            btnDH2KeyPoor4.FontSize = dblDwellingQuestionHeight;
            btnDH2KeyWorks4.FontSize = dblFontLabel;
            lblDH2KeyCost4.FontSize = dblFontLabel;

            lblDH2KeyElement5.FontSize = dblFontLabel;
            btnDH2KeyAge5.FontSize = dblFontData;
            btnDH2KeyPoor5.FontSize = dblDwellingQuestionHeight;
            btnDH2KeyWorks5.FontSize = dblFontLabel;
            lblDH2KeyCost5.FontSize = dblFontLabel;

            lblDH2KeyElement6.FontSize = dblFontLabel;
            btnDH2KeyAge6.FontSize = dblFontData;
            btnDH2KeyPoor6.FontSize = dblDwellingQuestionHeight;
            btnDH2KeyWorks6.FontSize = dblFontLabel;
            lblDH2KeyCost6.FontSize = dblFontLabel;

            lblDH2KeyElement7.FontSize = dblFontLabel;
            btnDH2KeyAge7.FontSize = dblFontData;
            btnDH2KeyPoor7.FontSize = dblDwellingQuestionHeight;
            btnDH2KeyWorks7.FontSize = dblFontLabel;
            lblDH2KeyCost7.FontSize = dblFontLabel;

            lblDH2KeyElement8.FontSize = dblFontLabel;
            btnDH2KeyAge8.FontSize = dblFontData;
            btnDH2KeyPoor8.FontSize = dblDwellingQuestionHeight;
            btnDH2KeyWorks8.FontSize = dblFontLabel;
            lblDH2KeyCost8.FontSize = dblFontLabel;

            lblDH2KeyElement9.FontSize = dblFontLabel;
            btnDH2KeyAge9.FontSize = dblFontData;
            btnDH2KeyPoor9.FontSize = dblDwellingQuestionHeight;
            btnDH2KeyWorks9.FontSize = dblFontLabel;
            lblDH2KeyCost9.FontSize = dblFontLabel;

            lblDH2KeyElement10.FontSize = dblFontLabel;
            btnDH2KeyAge10.FontSize = dblFontData;
            btnDH2KeyPoor10.FontSize = dblDwellingQuestionHeight;
            btnDH2KeyWorks10.FontSize = dblFontLabel;
            lblDH2KeyCost10.FontSize = dblFontLabel;

            lblDH2KeyElement11.FontSize = dblFontLabel;
            btnDH2KeyAge11.FontSize = dblFontData;
            btnDH2KeyPoor11.FontSize = dblDwellingQuestionHeight;
            btnDH2KeyWorks11.FontSize = dblFontLabel;
            lblDH2KeyCost11.FontSize = dblFontLabel;

            // decent homes fields OTHER [2]
            lblDH2OtherElement1.FontSize = dblFontLabel;
            btnDH2OtherAge1.FontSize = dblFontData;
            btnDH2OtherPoor1.FontSize = dblDwellingQuestionHeight;
            btnDH2OtherWorks1.FontSize = dblFontLabel;
            lblDH2OtherCost1.FontSize = dblFontLabel;

            lblDH2OtherElement2.FontSize = dblFontLabel;
            btnDH2OtherAge2.FontSize = dblFontData;
            btnDH2OtherPoor2.FontSize = dblDwellingQuestionHeight;
            btnDH2OtherWorks2.FontSize = dblFontLabel;
            lblDH2OtherCost2.FontSize = dblFontLabel;

            lblDH2OtherElement3.FontSize = dblFontLabel;
            btnDH2OtherAge3.FontSize = dblFontData;
            btnDH2OtherPoor3.FontSize = dblDwellingQuestionHeight;
            btnDH2OtherWorks3.FontSize = dblFontLabel;
            lblDH2OtherCost3.FontSize = dblFontLabel;

            // decent homes fields
            lblDH2Compliant.FontSize = dblFontLabel;
            lblDH2Cost.FontSize = dblFontLabel;


            // decent homes fields [3]
            lblHeaderDH3Element.FontSize = dblFontLabel;
            lblHeaderDH3Compliant.FontSize = dblFontLabel;
            lblHeaderDH3Works.FontSize = dblFontLabel;
            lblHeaderDH3Cost.FontSize = dblFontLabel;

            // In the DH3 rows only btnDH3CompliantAll gets the data size; the per-row Works
            // buttons use the label size.
            btnDH3CompliantAll.FontSize = dblFontData;

            lblDH3Element1.FontSize = dblFontLabel;
            btnDH3Works1.FontSize = dblFontLabel;
            lblDH3Cost1.FontSize = dblFontLabel;

            lblDH3Element2.FontSize = dblFontLabel;
            btnDH3Works2.FontSize = dblFontLabel;
            lblDH3Cost2.FontSize = dblFontLabel;

            lblDH3Element3.FontSize = dblFontLabel;
            btnDH3Works3.FontSize = dblFontLabel;
            lblDH3Cost3.FontSize = dblFontLabel;

            lblDH3Element4.FontSize = dblFontLabel;
            btnDH3Works4.FontSize = dblFontLabel;
            lblDH3Cost4.FontSize = dblFontLabel;

            lblDH3Element5.FontSize = dblFontLabel;
            btnDH3Works5.FontSize = dblFontLabel;
            lblDH3Cost5.FontSize = dblFontLabel;

            lblDH3Element6.FontSize = dblFontLabel;
            btnDH3Works6.FontSize = dblFontLabel;
            lblDH3Cost6.FontSize = dblFontLabel;

            // decent homes fields
            lblDH3Compliant.FontSize = dblFontLabel;
            lblDH3Cost.FontSize = dblFontLabel;


            // decent homes fields [4]
            lblHeaderDH4Element.FontSize = dblFontLabel;
            lblHeaderDH4Type.FontSize = dblFontLabel;
            lblHeaderDH4Works.FontSize = dblFontLabel;
            lblHeaderDH4Cost.FontSize = dblFontLabel;

            lblDH4Element1.FontSize = dblFontLabel;
            btnDH4Type1.FontSize = dblFontData;
            btnDH4Works1.FontSize = dblFontLabel;
            lblDH4Cost1.FontSize = dblFontLabel;

            lblDH4Element2.FontSize = dblFontLabel;
            btnDH4Type2.FontSize = dblFontData;
            btnDH4Works2.FontSize = dblFontLabel;
            lblDH4Cost2.FontSize = dblFontLabel;

            lblDH4Element3.FontSize = dblFontLabel;
            btnDH4Type3.FontSize = dblFontData;
            btnDH4Works3.FontSize = dblFontLabel;
            lblDH4Cost3.FontSize = dblFontLabel;

            // decent homes fields
            lblDH4Compliant.FontSize = dblFontLabel;
            lblDH4Cost.FontSize = dblFontLabel;


            // compliant override
            lblCompliantOverride.FontSize = dblFontLabel;

            lblCompliantOverrideReason.FontSize = dblFontLabel;
            // Editors use the data size and their captions use the label size.
            edCompliantOverrideReason.FontSize = dblFontData;

            lblComments.FontSize = dblFontLabel;
            edComments.FontSize = dblFontData;


            // footer stuff
            btnCalculate.FontSize = dblFontData;

            btnSave.FontSize = dblFontData;
            btnInsert.FontSize = dblFontData;

            lblCompliant.FontSize = dblFontLabel;
            lblCost.FontSize = dblFontLabel;


            // layout the updated stuff
            objStackLayoutMain.Children.Insert(0, objGridNav);
            // Reinserting at indices 0, 1 and 2 puts navigation, content and footer first and in
            // that order, ahead of any other child of objStackLayoutMain; Insert at 1 is valid
            // because the Insert at 0 has just added a child.
            objStackLayoutMain.Children.Insert(1, objScrollViewContent);
            objStackLayoutMain.Children.Insert(2, objGridFooter);
        }

        
        /// <summary>
        /// Recomputes the display text of the 14 DH2 age buttons (11 key, 3 other) for the current
        /// dwelling type and stores the same text back into objEntityDH.
        /// </summary>
        protected void RefreshDH2()
        {
            String k = objEntityDH.DwellingType;
            // For each element, DecentHomes supplies the maximum age for dwelling type k, and
            // DH2_AgeLimit combines it with the age already held in the entity to produce the
            // button text.
            int DH2KeyAge1 = DecentHomes.DH2Key1_MaxAge(k);
            int DH2KeyAge2 = DecentHomes.DH2Key2_MaxAge(k);
            int DH2KeyAge3 = DecentHomes.DH2Key3_MaxAge(k);
            int DH2KeyAge4 = DecentHomes.DH2Key4_MaxAge(k);
            int DH2KeyAge5 = DecentHomes.DH2Key5_MaxAge(k);
            int DH2KeyAge6 = DecentHomes.DH2Key6_MaxAge(k);
            int DH2KeyAge7 = DecentHomes.DH2Key7_MaxAge(k);
            int DH2KeyAge8 = DecentHomes.DH2Key8_MaxAge(k);
            int DH2KeyAge9 = DecentHomes.DH2Key9_MaxAge(k);
            int DH2KeyAge10 = DecentHomes.DH2Key10_MaxAge(k);
            int DH2KeyAge11 = DecentHomes.DH2Key11_MaxAge(k);
            int DH2OtherAge1 = DecentHomes.DH2Other1_MaxAge(k);
            int DH2OtherAge2 = DecentHomes.DH2Other2_MaxAge(k);
            int DH2OtherAge3 = DecentHomes.DH2Other3_MaxAge(k);

            btnDH2KeyAge1.Text = DecentHomes.DH2_AgeLimit(objEntityDH.DH2KeyAge1, DH2KeyAge1);
            btnDH2KeyAge2.Text = DecentHomes.DH2_AgeLimit(objEntityDH.DH2KeyAge2, DH2KeyAge2);
            btnDH2KeyAge3.Text = DecentHomes.DH2_AgeLimit(objEntityDH.DH2KeyAge3, DH2KeyAge3);
            btnDH2KeyAge4.Text = DecentHomes.DH2_AgeLimit(objEntityDH.DH2KeyAge4, DH2KeyAge4);
            btnDH2KeyAge5.Text = DecentHomes.DH2_AgeLimit(objEntityDH.DH2KeyAge5, DH2KeyAge5);
            btnDH2KeyAge6.Text = DecentHomes.DH2_AgeLimit(objEntityDH.DH2KeyAge6, DH2KeyAge6);
            btnDH2KeyAge7.Text = DecentHomes.DH2_AgeLimit(objEntityDH.DH2KeyAge7, DH2KeyAge7);
            btnDH2KeyAge8.Text = DecentHomes.DH2_AgeLimit(objEntityDH.DH2KeyAge8, DH2KeyAge8);
            btnDH2KeyAge9.Text = DecentHomes.DH2_AgeLimit(objEntityDH.DH2KeyAge9, DH2KeyAge9);
            btnDH2KeyAge10.Text = DecentHomes.DH2_AgeLimit(objEntityDH.DH2KeyAge10, DH2KeyAge10);
            btnDH2KeyAge11.Text = DecentHomes.DH2_AgeLimit(objEntityDH.DH2KeyAge11, DH2KeyAge11);

            btnDH2OtherAge1.Text = DecentHomes.DH2_AgeLimit(objEntityDH.DH2OtherAge1, DH2OtherAge1);
            btnDH2OtherAge2.Text = DecentHomes.DH2_AgeLimit(objEntityDH.DH2OtherAge2, DH2OtherAge2);
            btnDH2OtherAge3.Text = DecentHomes.DH2_AgeLimit(objEntityDH.DH2OtherAge3, DH2OtherAge3);

            // update the object now as we need it below
            objEntityDH.DH2KeyAge1 = btnDH2KeyAge1.Text;
            // RefreshDH3_1 and RefreshDH3_3 read DH2OtherAge1 and DH2OtherAge2 from the entity
            // rather than from the buttons, so without this write-back they would work from the
            // ages held before the dwelling type changed.
            objEntityDH.DH2KeyAge2 = btnDH2KeyAge2.Text;
            objEntityDH.DH2KeyAge3 = btnDH2KeyAge3.Text;
            objEntityDH.DH2KeyAge4 = btnDH2KeyAge4.Text;
            objEntityDH.DH2KeyAge5 = btnDH2KeyAge5.Text;
            objEntityDH.DH2KeyAge6 = btnDH2KeyAge6.Text;
            objEntityDH.DH2KeyAge7 = btnDH2KeyAge7.Text;
            objEntityDH.DH2KeyAge8 = btnDH2KeyAge8.Text;
            objEntityDH.DH2KeyAge9 = btnDH2KeyAge9.Text;
            objEntityDH.DH2KeyAge10 = btnDH2KeyAge10.Text;
            objEntityDH.DH2KeyAge11 = btnDH2KeyAge11.Text;
            objEntityDH.DH2OtherAge1 = btnDH2OtherAge1.Text;
            objEntityDH.DH2OtherAge2 = btnDH2OtherAge2.Text;
            objEntityDH.DH2OtherAge3 = btnDH2OtherAge3.Text;
        }


        /// <summary>
        /// Locks or unlocks key element 5 by dwelling type; the comparison is an exact string match
        /// against one of the options offered by the dwelling type picker.
        /// </summary>
        protected void RefreshDH2Key_5()
        {
            // For this dwelling type the element is forced to not poor, no works and a cost of
            // zero, and its row is disabled so it cannot be changed.
            if(objEntityDH.DwellingType == "Flat (6 or More Storeys)")
            {
                swDH2KeyPoor5.IsToggled = false;

                btnDH2KeyWorks5.Text = "(NOT RECORDED)";
                // Zero is formatted as currency with no decimal places in the current culture.
                lblDH2KeyCost5.Text = (0).ToString("C0");

                lblDH2KeyElement5.IsEnabled = false;
                btnDH2KeyAge5.IsEnabled = false;
                swDH2KeyPoor5.IsEnabled = false;
                btnDH2KeyWorks5.IsEnabled = false;
                lblDH2KeyCost5.IsEnabled = false;

                // A blank age is replaced with "Not Applicable", and an age already set by
                // RefreshDH2 is kept.
                if (String.IsNullOrWhiteSpace(btnDH2KeyAge5.Text))
                {
                    btnDH2KeyAge5.Text = "Not Applicable";
                }

                // The entity is updated here as well so it agrees with the controls: the age text,
                // the switch state (false), and work and rate ids of 0.
                objEntityDH.DH2KeyAge5 = btnDH2KeyAge5.Text;
                objEntityDH.DH2KeyPoor5 = swDH2KeyPoor5.IsToggled;
                objEntityDH.DH2KeyWorkId5 = 0;
                objEntityDH.DH2KeyRateId5 = 0;
            }
            else
            {
                // This branch only re-enables the row; the works text, cost, switch and entity
                // values set by the other branch stay until changed elsewhere.
                lblDH2KeyElement5.IsEnabled = true;
                btnDH2KeyAge5.IsEnabled = true;
                swDH2KeyPoor5.IsEnabled = true;
                btnDH2KeyWorks5.IsEnabled = true;
                lblDH2KeyCost5.IsEnabled = true;
            }            
        }


        /// <summary>
        /// Sets DH3 item 1's compliance switch from the DH2 other element 1 age held in
        /// objEntityDH, so RefreshDH2 has to run first.
        /// </summary>
        protected void RefreshDH3_1()
        { 
            Boolean blnDH3_1 = swDH3Compliant1.IsToggled;
            Boolean blnDH2_1;

            // There are three outcomes. "Not Applicable", "(NOT RECORDED)", null or empty count as
            // compliant, and "Old" as not compliant. Any other value is parsed as whole years and
            // is compliant up to 20, so "20" gives true and "21" false. A non-numeric value makes
            // Convert.ToInt32 throw, and the dwelling type handler catches and reports it.
            if (objEntityDH.DH2OtherAge1 == "Not Applicable" || objEntityDH.DH2OtherAge1 == "(NOT RECORDED)" || String.IsNullOrEmpty(objEntityDH.DH2OtherAge1))
            {
                // always compliant
                blnDH2_1 = true;
            }
            else if (objEntityDH.DH2OtherAge1 == "Old")
            {
                // never compliant
                blnDH2_1 = false;
            }
            else
            {
                // compliant when no older than 20 years
                blnDH2_1 = (Convert.ToInt32(objEntityDH.DH2OtherAge1) <= 20) ? true : false;
            }

            // Only a change is acted on; when the derived value already matches the switch,
            // nothing is touched.
            if (blnDH2_1 != blnDH3_1)
            {
                // update the toggle and refresh
                swDH3Compliant1.IsToggled = blnDH2_1;
                // The toggled handler is called directly, with a new plain object as sender and
                // the new value, so its follow-on work runs as if the switch had been flipped.
                swDH3Compliant1_Toggled(new object(), new ToggledEventArgs(blnDH2_1));
            }
        }


        /// <summary>
        /// Same rule as RefreshDH3_1, but for DH3 item 3, driven by DH2 other element 2 with a
        /// 30-year limit.
        /// </summary>
        protected void RefreshDH3_3()
        {
            Boolean blnDH3_3 = swDH3Compliant3.IsToggled;
            Boolean blnDH2_3;

            // "30" gives compliant and "31" not compliant; the text values are handled as in
            // RefreshDH3_1.
            if (objEntityDH.DH2OtherAge2 == "Not Applicable" || objEntityDH.DH2OtherAge2 == "(NOT RECORDED)" || String.IsNullOrEmpty(objEntityDH.DH2OtherAge2))
            {
                // always compliant
                blnDH2_3 = true;
            }
            else if (objEntityDH.DH2OtherAge2 == "Old")
            {
                // never compliant
                blnDH2_3 = false;
            }
            else
            {
                // compliant when no older than 30 years
                blnDH2_3 = (Convert.ToInt32(objEntityDH.DH2OtherAge2) <= 30) ? true : false;
            }

            // The switch is updated and its handler called only when the derived value differs
            // from the current switch state.
            if (blnDH2_3 != blnDH3_3)
            {
                // update the toggle and refresh
                swDH3Compliant3.IsToggled = blnDH2_3;
                swDH3Compliant3_Toggled(new object(), new ToggledEventArgs(blnDH2_3));
            }
        }
        

        /// <summary>
        /// Enables or disables DH3 item 6 by dwelling type.
        /// </summary>
        protected void RefreshDH3_6()
        {
            // For "House or Bungalow" the row is greyed out, its switch is forced off and
            // disabled, and the entity's DH3_6 is set to false to match.
            if (objEntityDH.DwellingType == "House or Bungalow")
            {
                lblDH3Element6.TextColor = objColorLabelDisabled;
                lblDH3Element6.IsEnabled = false;
                swDH3Compliant6.IsEnabled = false;
                swDH3Compliant6.IsToggled = false;

                lblDH3Cost6.TextColor = objColorLabelDisabled;
                lblDH3Cost6.IsEnabled = false;

                objEntityDH.DH3_6 = false;
            }
            else
            {
                // For any other type the row is re-enabled, but the switch keeps its current state
                // and is not turned back on.
                lblDH3Element6.TextColor = objColorLabelEnabled;
                lblDH3Element6.IsEnabled = true;

                lblDH3Cost6.TextColor = objColorLabelEnabled;
                lblDH3Cost6.IsEnabled = true;

                swDH3Compliant6.IsEnabled = true;
            }
        }
        
        #region event handlers

        /// <summary>
        /// Lets the user pick one of three dwelling types and, if a real choice comes back, stores
        /// it and rebuilds the sections that depend on it.
        /// </summary>
        protected async void btnDwellingType_OnButtonClicked(object sender, EventArgs e)
        {
            try
            {
                string strCurrent = btnDwellingType.Text;
                // The current button text is passed along with the three options; the returned
                // string is either the chosen option or another value such as Cancel.
                string strSelected = await UserInterface.ActionSheet_SelectBulleted("SELECT A DWELLING TYPE", strCurrent, new string[] { "House or Bungalow", "Flat (Less than 6 Storeys)", "Flat (6 or More Storeys)" });

                // Cancel, the separator line, empty and null all count as no choice and leave the
                // page unchanged. Choosing the type already shown still runs the full refresh.
                if (strSelected != "Cancel" && strSelected != "────────────────────────────" && strSelected != "" && strSelected != null)
                {

                    btnDwellingType.Text = strSelected;
                    objEntityDH.DwellingType = strSelected;


                    // user has chosen a new value so we need to rebuild mainly the decent homes tabs as they are all affected
                    RefreshDH2(); // will take new dwelling type into account
                    RefreshDH2Key_5(); // will default to NOT RECORDED if flat 6 storeys
                    RefreshDH3_1(); // will take age into account
                    RefreshDH3_3(); // will take age into account
                    RefreshDH3_6(); // will take new dwelling type into account

                    // the risk scores shouldn't be affected by the new dwelling type as we will not amend anything
                }
            }
            catch(Exception ex)
            {
                // Any exception from the picker or the refresh chain, such as a failed age parse,
                // is reported with the method name and strClassName instead of escaping this async
                // void handler.
                UserInterface.Alert_ErrorMessage("btnDwellingType_OnButtonClicked()", strClassName, ex.Message, ex.StackTrace);
            }
        }


        /// <summary>
        /// Sets the survey date to now in both the picker and the entity.
        /// </summary>
        protected void btnSurveyDate_OnButtonClicked(object sender, EventArgs e)
        {
            // DateTime.Now is read twice, so the two values can differ by the time between the
            // calls.
            dpSurveyDate.Date = DateTime.Now;
            objEntityDH.SurveyDate = DateTime.Now;
        }


        /// <summary>
        /// Enables the override reason caption, button and editor when the override switch is on,
        /// and disables them when it is off.
        /// </summary>
        protected void swCompliantOverride_Toggled(object sender, ToggledEventArgs e)
        {
            // The switch's own IsToggled is read rather than e.Value.
            if(swCompliantOverride.IsToggled)
            {
                lblCompliantOverrideReason.TextColor = objColorLabelEnabled;
                lblCompliantOverrideReason.IsEnabled = true;

                btnCompliantOverrideReason.IsEnabled = true;
                edCompliantOverrideReason.IsEnabled = true;
            }
            else
            {
                lblCompliantOverrideReason.TextColor = objColorLabelDisabled;
                lblCompliantOverrideReason.IsEnabled = false;

                btnCompliantOverrideReason.IsEnabled = false;
                edCompliantOverrideReason.IsEnabled = false;
            }
        }
        #endregion


        /// <summary>
        /// Wraps the awaitable Settings_Clicked in an async void method, so callers start it
        /// without waiting for it to finish.
        /// </summary>
        private async void ShowSettings()
        {
            await Settings_Clicked();
        }
    }
}
