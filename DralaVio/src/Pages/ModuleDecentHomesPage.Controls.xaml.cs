/*
 * Builds the rows of the Decent Homes survey grid, creates the page's styled controls, and writes
 * stored survey values back into those controls. CreateRowCompliance adds one row per element,
 * increments the shared intRow field on each call, and lays out section-specific controls: a risk
 * button and score for HHSRS, an age button and poor switch for DH2, a compliant switch for DH3,
 * and a type button for DH4. It returns the new controls through ref parameters and wires the
 * handlers the caller passes in. The refresh methods later push values into those controls; the
 * DH2, DH3 and DH4 variants work out compliance and then call RefreshRowComplianceDH, which
 * decides whether the works list and cost are usable. Each factory picks a Small or Medium font
 * size, or Medium or Large for page headers, from LargeText, and takes its colours from page
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Switch = Xamarin.Forms.Switch;
using DralaVio.Common;
using DralaVio.Core.Modules;
using DralaVio.Access.Entities;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace DralaVio.Pages
{
    public partial class ModuleDecentHomesPage : ContentPage
    {
        #region "Data Updates"

        // Create a Risk/HHSRS Element for a survey page 
        protected void CreateRowCompliance(DecentHomes.SectionIndex intSectionIndex, ref Grid objGrid, bool bAlternateRow, bool bPrimary, string strFieldName, string strElementName, ref Label lblElementName, ref ButtonEx btnRiskHHSRS, EventHandler btnRiskHHSRS_OnButtonClicked, ref Label lblScoreHHSRS, ref ButtonEx btnAgeDH2, EventHandler btnAgeDH2_OnButtonClicked, ref Switch swPoorDH2, EventHandler<ToggledEventArgs> swPoorDH2_Toggled, ref ButtonEx btnPoorDH2, EventHandler btnPoorDH2_OnButtonClicked, ref Switch swCompliantDH3, EventHandler<ToggledEventArgs> swCompliantDH3_Toggled, ref ButtonEx btnTypeDH4, EventHandler btnTypeDH4_OnButtonClicked, ref ButtonEx btnWorks, EventHandler btnWorks_OnButtonClicked, ref Label lblCost)
        {
            // Number of entries in the works list: the linked items plus one leading "(NOT
            // RECORDED)" entry. It is only filled for non-HHSRS sections.
            int intRecords = 0;
            // Grid columns for the works button and cost label. Each DH branch below sets them;
            // HHSRS leaves them at 0 because it adds no works or cost controls.
            int intColWorks = 0;
            int intColCost = 0;

            // Pipe-delimited item list handed to the works button, built below from the linked
            // items.
            string strKeys = "";

            // Increment Row
            intRow++;

            // Empty Background
            if (bAlternateRow)
                objGrid.Children.Add(new BoxView { Color = this.objColorBgRowAlt, HeightRequest = 0 }, 0, 6, intRow, intRow + 1);
            
            // Common Label
            lblElementName = CreateLabelCompliance(strElementName , bPrimary);
            // The element name always goes in column 0; section-specific controls start at column
            // 1.
            objGrid.Children.Add(lblElementName, 0, intRow);

                // Unique
            if (intSectionIndex == DecentHomes.SectionIndex.HHSRS)
            {
                // HHSRS
                btnRiskHHSRS = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 175);
                // The handler comes from the caller, so each element's button can route to its own
                // click logic while the layout stays shared.
                btnRiskHHSRS.Clicked += btnRiskHHSRS_OnButtonClicked;
                objGrid.Children.Add(btnRiskHHSRS, 1, intRow);

                // Score
                lblScoreHHSRS = UserInterface.CreateLabel("0");
                // The score is only text here; RefreshRowComplianceHHSRS later overwrites it with
                // the stored value.
                objGrid.Children.Add(lblScoreHHSRS, 2, intRow);

                // No columns for Works and Cost
            }
            else if (intSectionIndex == DecentHomes.SectionIndex.DH2)
            {
                // Age
                btnAgeDH2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 175);
                btnAgeDH2.Clicked += btnAgeDH2_OnButtonClicked;
                objGrid.Children.Add(btnAgeDH2, 1, intRow);

                // Poor
                swPoorDH2 = CreateSwitch(false);
                // The toggle handler is attached after the switch is created with IsToggled false.
                // A later refresh that sets IsToggled to a different value raises Toggled through
                // this handler.
                swPoorDH2.Toggled += swPoorDH2_Toggled;
                objGrid.Children.Add(swPoorDH2, 2, intRow);

                // Poor Comments
                btnPoorDH2 = UserInterface.CreateButtonAlpha("?", true, 30);
                // dblQuestionHeight is used as the font size of the "?" glyph.
                btnPoorDH2.FontSize = dblQuestionHeight;
                btnPoorDH2.FontAttributes = FontAttributes.Bold;
                btnPoorDH2.Clicked += btnPoorDH2_OnButtonClicked ;
                btnPoorDH2.HorizontalOptions = LayoutOptions.End;
                // The comments button shares column 2 with the poor switch. LayoutOptions.End
                // pushes it to the cell's right edge so the two do not overlap.
                objGrid.Children.Add(btnPoorDH2, 2, intRow);


                // Works and Cost Columns
                intColWorks = 3;
                // DH2 uses two columns for age and poor, so works and cost move to columns 3 and
                // 4.
                intColCost = 4;
            }
            else if (intSectionIndex == DecentHomes.SectionIndex.DH3)
            {
                // Compliant
                swCompliantDH3 = CreateSwitch(false);
                swCompliantDH3.Toggled += swCompliantDH3_Toggled;
                objGrid.Children.Add(swCompliantDH3, 1, intRow);

                // Works and Cost Columns
                intColWorks = 2;
                // DH3 has only the compliant switch in column 1, so works and cost start one
                // column earlier than in DH2.
                intColCost = 3;
            }
            else if (intSectionIndex == DecentHomes.SectionIndex.DH4)
            {
                // Type
                btnTypeDH4 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 325);
                // The type button is wider (325) than the age and risk buttons (175), giving more
                // room for the DH4 type text.
                btnTypeDH4.Clicked += btnTypeDH4_OnButtonClicked;
                objGrid.Children.Add(btnTypeDH4, 1, intRow);

                // Works and Cost Columns
                intColWorks = 2;
                intColCost = 3;
            }

            // Not HHSRS = Create Works and Cost
            if (intSectionIndex != DecentHomes.SectionIndex.HHSRS)
            {
                // Create Works List
                IList<EntityWHQS_LinkedItem> objLinkedItems = this.objModule.FindLinkedItems(strFieldName);

                // For example, two linked items give an ItemCount of 3; RefreshRowComplianceDH
                // treats any count of 2 or more as having at least one linked item.
                intRecords = objLinkedItems.Count + 1;
                strKeys = "(NOT RECORDED)";
                foreach (EntityWHQS_LinkedItem objLinkedItem in objLinkedItems)
                {
                    // Each entry is appended as Collection=Description after a pipe. One linked
                    // item with Collection "A" and Description "B" gives "(NOT RECORDED)|A=B";
                    // with no linked items the list is just "(NOT RECORDED)".
                    strKeys = strKeys + "|" + objLinkedItem.Collection + "=" + objLinkedItem.Description;
                }

                // Works List
                btnWorks = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 140);
                // The works button starts disabled, and only RefreshRowComplianceDH enables it,
                // when the element is non-compliant and has linked items.
                btnWorks.IsEnabled = false;
                btnWorks.HorizontalOptions = LayoutOptions.FillAndExpand;
                btnWorks.ItemCount = intRecords;
                btnWorks.Items = strKeys;
                btnWorks.Clicked += btnWorks_OnButtonClicked;
                objGrid.Children.Add(btnWorks, intColWorks, intRow);

                // Cost
                lblCost = CreateLabelComplianceCost(0.ToString("C0"));
                lblCost.IsEnabled = false;
                objGrid.Children.Add(lblCost, intColCost, intRow);
            }
        }

        #endregion

        #region "UI Utils"
        /// <summary>
        /// Makes a bold button in the general button colours with no fixed width or height, sized
        /// Small or Medium by LargeText.
        /// </summary>
        protected ButtonEx CreateButtonTest(string strText)
        {
            Color color_border = this.objColorBorderButton;
            Color color_fg = this.objColorFgButton;
            Color color_bg = this.objColorBgButton;

            Font font = Font.SystemFontOfSize(NamedSize.Small);
            if (LargeText)
                font = Font.SystemFontOfSize(NamedSize.Medium);

            return new ButtonEx
            {
                Text = strText,
                TextColor = color_fg,
                BackgroundColor = color_bg,
                BorderColor = color_border,
                Font = font,
                FontAttributes = FontAttributes.Bold,
                BorderWidth = 2,
                BorderRadius = 8,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
        }

        /// <summary>
        /// Convenience overload that fixes the navigation button width at 90.
        /// </summary>
        protected ButtonEx CreateButtonNav(string strText, bool bSelected)
        {
            return CreateButtonNav(strText, bSelected, 90);
        }

        // Buttons
        protected ButtonEx CreateButtonNav(string strText, bool bSelected, double dblWidth)
        {
            // Starts from the general button colours; a selected button swaps only its foreground
            // and background, and keeps the same border.
            Color color_border = this.objColorBorderButton;
            Color color_fg = this.objColorFgButton;
            Color color_bg = this.objColorBgButton;

            Font font = Font.SystemFontOfSize(NamedSize.Small);
            if (LargeText)
                font = Font.SystemFontOfSize(NamedSize.Medium);

            if (bSelected)
            {
                color_fg = objColorFgSelected;
                color_bg = objColorBgSelected;
            }

            ButtonEx objButton = new ButtonEx
            {
                Text = strText,
                TextColor = color_fg,
                BackgroundColor = color_bg,
                BorderColor = color_border,
                Font = font,
                FontAttributes = FontAttributes.None,
                BorderWidth = 2,
                BorderRadius = 8,
                HeightRequest = Device.OnPlatform(intWidthDH3Compliant,intWidthDH3Compliant,intWidthDH3Compliant),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            // A width of zero or less leaves WidthRequest unset, so the layout sizes the button.
            if (dblWidth > 0)
            {
                objButton.WidthRequest = dblWidth;
            }

            return objButton;
        }

        /// <summary>
        /// Compliance buttons always start in the unselected colours, with a thinner border and
        /// smaller radius than navigation buttons and a fixed height of 36.
        /// </summary>
        protected ButtonEx CreateButtonCompliance(string strText, double dblWidth)
        {
            Color color_border = this.objColorBorder;
            Color color_fg = this.objColorFgUnselected;
            Color color_bg = this.objColorBgUnselected;
            Font font = Font.SystemFontOfSize(NamedSize.Small);

            if (LargeText)
                font = Font.SystemFontOfSize(NamedSize.Medium);

            ButtonEx objButton = new ButtonEx
            {
                Text = strText,
                TextColor = color_fg,
                BackgroundColor = color_bg,
                BorderColor = color_border,
                Font = font,
                FontAttributes = FontAttributes.None,
                BorderWidth = 1,
                BorderRadius = 6,
                WidthRequest = dblWidth,
                HeightRequest = 36
            };
            return objButton;
        }

        // Labels
        protected Label CreateLabelHeader(string strText, bool bSpeak = true)
        {
            // Page headers use one named size larger than the other labels: Medium normally, Large
            // when LargeText is set.
            double dblSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
            if (LargeText)
                dblSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));

            Label objLabel = new Label
            {
                Text = strText,
                FontSize = dblSize,
                FontAttributes = FontAttributes.Bold,
                TextColor = objColorFgTitle,
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                LineBreakMode = LineBreakMode.WordWrap
            };

            // When bSpeak is true the label is passed by reference to
            // UserInterface.Label_EnableSpeech before it is returned; passing false skips that
            // step.
            if (bSpeak)
                UserInterface.Label_EnableSpeech(ref objLabel);

            return objLabel;
        }

        protected Label CreateLabelColHeader(string strText, bool bSpeak = true)
        {
            // Column headers use the header colours and NoWrap, so long titles are cut off instead
            // of wrapping onto a second line.
            double dblSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));

            if (LargeText)
                dblSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));

            Label objLabel = new Label
            {
                Text = strText,
                FontSize = dblSize,
                FontAttributes = FontAttributes.Bold,
                TextColor = objColorFgHeader,
                BackgroundColor = objColorBgHeader,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                LineBreakMode = LineBreakMode.NoWrap
            };

            if (bSpeak)
                UserInterface.Label_EnableSpeech(ref objLabel);

            return objLabel;
        }

        protected Label CreateLabelSubHeader(string strText, bool bSpeak = true)
        {
            double dblSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));

            if (LargeText)
                dblSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));

            // Sub-headers use UserInterface.objColorDralaVio as their text colour and no page
            // colour field.
            Label objLabel = new Label
            {
                Text = strText,
                FontSize = dblSize,
                FontAttributes = FontAttributes.Bold,
                TextColor = UserInterface.objColorDralaVio,
                BackgroundColor = Color.Transparent,
                LineBreakMode = LineBreakMode.NoWrap
            };

            if (bSpeak)
                UserInterface.Label_EnableSpeech(ref objLabel);

            return objLabel;
        }

        protected LabelEx CreateLabelSubHeader2(string strText, bool bSpeak = true)
        {
            double dblSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));

            if (LargeText)
                dblSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));

            // Same size and colour as CreateLabelSubHeader but not bold, and built as a LabelEx so
            // the Underline property (set as the string "true") can be applied.
            LabelEx objLabelEx = new LabelEx
            {
                Text = strText,
                FontSize = dblSize,
                FontAttributes = FontAttributes.None,
                TextColor = UserInterface.objColorDralaVio,
                BackgroundColor = Color.Transparent,
                LineBreakMode = LineBreakMode.NoWrap,
                Underline = "true"
            };

            // The LabelEx type needs its own speech helper, LabelEx_EnableSpeech, rather than
            // Label_EnableSpeech.
            if (bSpeak)
                UserInterface.LabelEx_EnableSpeech(ref objLabelEx);

            return objLabelEx;
        }

        protected Label CreateLabel(string strText, bool bSpeak = true)
        {
            double dblSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));

            if (LargeText)
                dblSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));

            Label objLabel = new Label
            {
                Text = strText,
                FontSize = dblSize,
                TextColor = this.objColorLabelEnabled,
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand
            };

            if (bSpeak)
                UserInterface.Label_EnableSpeech(ref objLabel);

            return objLabel;
        }

        protected Label CreateLabelCompliance(string strText, bool bPrimary, bool bSpeak = true)
        {

            // Element names default to the secondary question colour, and bPrimary switches them
            // to the primary colour.
            Color color_text = objColorQuestionSecondary;
            double dblSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));

            if (bPrimary)
                color_text = objColorQuestionPrimary;

            if (LargeText)
                dblSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));

            Label objLabel = new Label
            {
                Text = strText,
                FontSize = dblSize,
                TextColor = color_text,
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            if (bSpeak)
                UserInterface.Label_EnableSpeech(ref objLabel);

            return objLabel;
        }
        protected Label CreateLabelComplianceCost(string strText, bool bSpeak = true)
        {
            double dblSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));

            if (LargeText)
                dblSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));

            // The cost label is fixed black with NoWrap so a currency value stays on one line in
            // its grid cell.
            Label objLabel = new Label
            {
                Text = strText,
                FontSize = dblSize,
                TextColor = Color.Black,
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                LineBreakMode = LineBreakMode.NoWrap
            };

            if (bSpeak)
                UserInterface.Label_EnableSpeech(ref objLabel);

            return objLabel;
        }

        protected Label CreateLabelSectionCompliance(string strText, bool bCompliant, bool bSpeak = true)
        {
            // Text is shown in the pass colour unless bCompliant is false, and always sits on the
            // header background.
            Color color_text = objColorPass;
            Color color_bg = objColorBgHeader;
            Label objLabel;
            double dblSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));

            if (LargeText)
                dblSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));

            if (!bCompliant)
                color_text = objColorFail;

            objLabel = new Label
            {
                Text = strText,
                TextColor = color_text,
                BackgroundColor = color_bg,
                FontSize = dblSize,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                LineBreakMode = LineBreakMode.NoWrap
            };

            if (bSpeak)
                UserInterface.Label_EnableSpeech(ref objLabel);

            return objLabel;
        }

        protected Label CreateLabelDHInfo(string strText, bool bCompliant, bool bSpeak = true)
        {
            // Same pass/fail colouring as CreateLabelSectionCompliance but with no background
            // colour and word wrapping allowed.
            Color color_text = objColorPass;
            Label objLabel;
            double dblSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));

            if (LargeText)
                dblSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));

            if (!bCompliant)
                color_text = objColorFail;

            objLabel = new Label
            {
                Text = strText,
                TextColor = color_text,
                FontSize = dblSize,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            if (bSpeak)
                UserInterface.Label_EnableSpeech(ref objLabel);

            return objLabel;
        }

        // Fields
        protected EditorEx CreateEditor(double dblHeight)
        {

            // The font size uses the Editor named sizes; the date picker and picker below use the
            // same Editor sizes.
            double dblSize = Device.GetNamedSize(NamedSize.Small, typeof(Editor));
            if (LargeText)
                dblSize = Device.GetNamedSize(NamedSize.Medium, typeof(Editor));

            EditorEx objEditor = new EditorEx();

            objEditor.Text = "";
            objEditor.TextColor = this.objColorFgGeneral;
            objEditor.BackgroundColor = this.objColorBgGeneral;
            objEditor.FontSize = dblSize;
            objEditor.HeightRequest = dblHeight;
            objEditor.Keyboard = Keyboard.Text;
            // The editor starts with empty text, so the placeholder shows until the user types.
            objEditor.Placeholder = "(Enter Comments Here)";
            return objEditor;
        }

        protected DatePickerEx CreateDatePicker()
        {
            double dblSize = Device.GetNamedSize(NamedSize.Small, typeof(Editor));
            if (LargeText)
                dblSize = Device.GetNamedSize(NamedSize.Medium, typeof(Editor));

            DatePickerEx objDatePicker = new DatePickerEx
            {
                TextColor = this.objColorFgGeneral,
                BackgroundColor = this.objColorBgGeneral,
                FontSize = (float)dblSize,
                Format = "dd/MM/yyyy",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            return objDatePicker;
        }

        protected PickerEx CreatePicker(string strTitle, params string[] aItems)
        {
            PickerEx objPicker;
            double dblSize = Device.GetNamedSize(NamedSize.Small, typeof(Editor));
            if (LargeText)
                dblSize = Device.GetNamedSize(NamedSize.Medium, typeof(Editor));

            objPicker = new PickerEx
            {
                Title = strTitle,
                TextColor = this.objColorFgGeneral,
                BackgroundColor = this.objColorBgGeneral,
                FontSize = (float)dblSize,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand
            };

            // Items are added in the order given, so an item's position in aItems becomes its
            // picker index; an empty array gives a picker with no items.
            foreach (string strItem in aItems)
            {
                objPicker.Items.Add(strItem);
            }

            return objPicker;
        }

        protected Switch CreateSwitch(bool bIsToggled)
        {
            Switch objSwitch;

            objSwitch = new Switch
            {
                IsToggled = bIsToggled,
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Scale = Device.OnPlatform<double>(1, 1.4, 1)

            };

            return objSwitch;
        }

        /// <summary>
        /// Shows the works item linked to the given work and rate IDs. It sets the button's Text to
        /// that item, then sets SelectedIndex from FindSelectedIndex, which is read only after the
        /// Text has changed.
        /// </summary>
        private void FindLinkedData_SelectedIndex(int intWorkId, int intRateId, ref ButtonEx btnWorks)
        {
            // Find Linked Result
            // objResults.SelectedIndex = 0 when value not linked

            string strResult = this.objModule.FindLinkedItem(intWorkId, intRateId);

            // Show Selected Value
            btnWorks.Text = strResult;

            // Select item
            btnWorks.SelectedIndex = btnWorks.FindSelectedIndex;
        }
        #endregion

        #region "UI Refresh"
        /// <summary>
        /// Shows the stored risk, or the not-recorded text that DecentHomes.NullToNotRecorded gives
        /// for a null value, and writes the integer score as plain text. HHSRS rows have no works
        /// or cost controls to reset.
        /// </summary>
        protected void RefreshRowComplianceHHSRS(string strRisk, int intScore, ref Label lblHazard, ref ButtonEx btnRisk, ref Label lblScore)
        {
            // Risk
            btnRisk.Text = DecentHomes.NullToNotRecorded(strRisk);

            // Score
            lblScore.Text = Convert.ToString(intScore);

        }

        /// <summary>
        /// DH2 compliance comes from DecentHomes.DH2_IsElementCompliant using both the age and the
        /// poor flag. The switch is updated first, then works and cost are reset from the result.
        /// </summary>
        protected void RefreshRowComplianceDH2(string strAge, bool bPoor, float dblCost, int intWorkId, int intRateId, ref Label lblElement, ref ButtonEx btnAge, ref Switch swPoor, ref Label lblCost, ref ButtonEx btnWorks)
        {
            // Age
            btnAge.Text = DecentHomes.NullToNotRecorded(strAge);

            // Poor
            swPoor.IsToggled = bPoor;

            // Is Compliant
            bool bCompliant = DecentHomes.DH2_IsElementCompliant(strAge, bPoor);

            // Refresh up to this point
            RefreshRowComplianceDH(bCompliant, dblCost, intWorkId, intRateId, ref lblElement, ref lblCost, ref btnWorks);
        }

        /// <summary>
        /// For DH3 the stored flag is the compliance itself, so the same value drives both the
        /// switch and the works and cost reset.
        /// </summary>
        protected void RefreshRowComplianceDH3(bool bCompliant, float dblCost, int intWorkId, int intRateId, ref Label lblElement, ref Switch swCompliant, ref Label lblCost, ref ButtonEx btnWorks)
        {
            // Compliant
            swCompliant.IsToggled = bCompliant;

            // Refresh up to this point
            RefreshRowComplianceDH(bCompliant, dblCost, intWorkId, intRateId, ref lblElement, ref lblCost, ref btnWorks);
        }

        protected void RefreshRowComplianceDH4(string strFieldName, string strType, float dblCost, int intWorkId, int intRateId, ref Label lblElement, ref ButtonEx btnType, ref Label lblCost, ref ButtonEx btnWorks)
        {
            // A field name other than DH4_1, DH4_2 or DH4_3 keeps this default, so the row is
            // treated as compliant and its works and cost stay disabled.
            bool bCompliant = true;

            // Type
            btnType.Text = DecentHomes.NullToNotRecorded(strType);

            // Is Compliant
            if (strFieldName == "DH4_1")
            {
                // Each DH4 field has its own DecentHomes rule for which types pass; strFieldName
                // selects the rule to apply.
                bCompliant = DecentHomes.DH4_1_IsCompliant(strType);
            }
            else if (strFieldName == "DH4_2")
            {
                bCompliant = DecentHomes.DH4_2_IsCompliant(strType);
            }
            else if (strFieldName == "DH4_3")
            {
                bCompliant = DecentHomes.DH4_3_IsCompliant(strType);
            }

            // Refresh up to this point
            RefreshRowComplianceDH(bCompliant, dblCost, intWorkId, intRateId, ref lblElement, ref lblCost, ref btnWorks);
        }

        /// <summary>
        /// Sets the works and cost state for a DH row from its compliance. Only a non-compliant row
        /// with at least one linked item (ItemCount 2 or more) gets an enabled works list showing
        /// its linked selection and the stored cost. Every other case selects entry 0, disables the
        /// list and shows a zero cost.
        /// </summary>
        protected void RefreshRowComplianceDH(bool bCompliant, float dblCost, int intWorkId, int intRateId, ref Label lblElement, ref Label lblCost, ref ButtonEx btnWorks)
        {
            // Reset works and cost based on compliance

            if (!(bCompliant))
            {
                // Non Compliant but have linked items
                if (btnWorks.ItemCount >= 2)
                {
                    // Ensure linked item is selected
                    FindLinkedData_SelectedIndex(intWorkId, intRateId, ref btnWorks);

                    // Enable field
                    btnWorks.IsEnabled = true;

                    // Show Cost
                    lblCost.Text = dblCost.ToString("C0");
                    // Enabling the cost label is what makes the stored cost appear active; in the
                    // other branches it is shown as zero and disabled.
                    lblCost.IsEnabled = true;
                }
                else
                {
                    // Non-compliant but with only the "(NOT RECORDED)" entry: there is nothing to
                    // link, so index 0 is selected and the row is locked.
                    btnWorks.SelectedIndex = 0;
                    btnWorks.IsEnabled = false;

                    // Hide Cost
                    lblCost.Text = 0.ToString("C0");
                    lblCost.IsEnabled = false;
                }
            }
            else
            {
                // A compliant element needs no works, so any earlier selection is reset to the
                // first entry and the cost goes back to zero, even if a cost was stored.
                btnWorks.SelectedIndex = 0;
                btnWorks.IsEnabled = false;

                // Hide Cost
                lblCost.Text = 0.ToString("C0");
                lblCost.IsEnabled = false;

            }
        }

        #endregion

    }
}
