/*
 * Handles the value side of a page where a property attribute or building component is recorded:
 * pickers for location, value, replacement component, condition, priority and action date, plus
 * the cost and action-date sums. Each picker method shows a bulleted action sheet, stores the raw
 * choice in strLastAction and writes to the page controls only when UserInterface.IsActionValid
 * accepts the choice. Button handlers either open a popup menu, when UserInterface.ShowPopups is
 * set, or call the picker directly. Choosing a replacement component pulls a rate from objModule
 * and fills the quantity, cost, life and date fields, then recalculates cost and action date. Work
 * items (objSelectedItem.IsWork) keep these maintenance fields; a plain attribute has them reset
 * and may be saved at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core.Modules;
using DralaVio.ViewModels;
using Xamarin.Forms;

namespace DralaVio.Pages
{
    public partial class ModulePropertyAttributePage : ContentPage
    {
        /// <summary>
        /// Lets the user pick an instance slot for the current attribute. The list is "(NOT
        /// RECORDED)", a separator, then the attribute entry's text with suffixes 1 to 10, so
        /// "Roof" gives "Roof (1)" up to "Roof (10)". The raw choice is returned and kept in
        /// strLastAction even when it is not valid.
        /// </summary>
        protected async Task<string> SelectLocation()
        {
            ModulePropertyAttributePage propertyAttributePage = this;
            string str = ((InputView)propertyAttributePage.entAttribute).Text;
            string text = propertyAttributePage.btnLocation.Text;
            // The title depends on whether the selected item is a work component or a plain
            // attribute.
            string str1 = !propertyAttributePage.objSelectedItem.IsWork ? "SELECT AN ATTRIBUTE NUMBER" : "SELECT A COMPONENT NUMBER";
            string actionSheet_SelectBulleted = await UserInterface.ActionSheet_SelectBulleted(str1, text, new string[12]
            {
        "(NOT RECORDED)",
        UserInterface.GetAction_Separator(),
        str + " (1)",
        str + " (2)",
        str + " (3)",
        str + " (4)",
        str + " (5)",
        str + " (6)",
        str + " (7)",
        str + " (8)",
        str + " (9)",
        str + " (10)"
            });
            // Stored before validation so that callers checking strLastAction see a cancelled or
            // invalid pick as well.
            propertyAttributePage.strLastAction = actionSheet_SelectBulleted;
            if (UserInterface.IsActionValid(actionSheet_SelectBulleted))
            {
                propertyAttributePage.btnLocation.Text = actionSheet_SelectBulleted;
                // A "Not Applicable" location writes that text into all three value controls and
                // disables every value input. It also hides the maintenance grid.
                if (actionSheet_SelectBulleted == "Not Applicable")
                {
                    propertyAttributePage.btnValue.Text = "Not Applicable";
                    ((InputView)propertyAttributePage.entValue).Text = "Not Applicable";
                    ((InputView)propertyAttributePage.edValue).Text = "Not Applicable";
                    ((VisualElement)((Label)propertyAttributePage.lblValue)).IsEnabled = false;
                    ((VisualElement)((Button)propertyAttributePage.btnValueVR)).IsEnabled = false;
                    ((VisualElement)((Button)propertyAttributePage.btnValue)).IsEnabled = false;
                    ((VisualElement)((Entry)propertyAttributePage.entValue)).IsEnabled = false;
                    ((VisualElement)((Editor)propertyAttributePage.edValue)).IsEnabled = false;
                    ((VisualElement)((DatePicker)propertyAttributePage.dpValue)).IsEnabled = false;
                    ((VisualElement)propertyAttributePage.objGridMaintenance).IsVisible = false;
                }
                else
                {
                    ((VisualElement)((Label)propertyAttributePage.lblValue)).IsEnabled = true;
                    ((VisualElement)((Button)propertyAttributePage.btnValueVR)).IsEnabled = true;
                    ((VisualElement)((Button)propertyAttributePage.btnValue)).IsEnabled = true;
                    ((VisualElement)((Entry)propertyAttributePage.entValue)).IsEnabled = true;
                    ((VisualElement)((Editor)propertyAttributePage.edValue)).IsEnabled = true;
                    ((VisualElement)((DatePicker)propertyAttributePage.dpValue)).IsEnabled = true;
                    ((VisualElement)propertyAttributePage.objGridMaintenance).IsVisible = propertyAttributePage.objSelectedItem.IsWork;
                }
            }
            return actionSheet_SelectBulleted;
        }

        /// <summary>
        /// Builds a caption such as "ROOF - Slate (2)" from (2, "Roof", "Slate"). strAttribute must
        /// not be null, because ToUpper is called on it.
        /// </summary>
        protected string FormatAttachmentDescription(int intInstance, string strAttribute, string strValue) => $"{strAttribute.ToUpper()} - {strValue} ({intInstance.ToString()})";

        /// <summary>
        /// Shared response to the value being typed or picked by date. The lookup value, rate and
        /// work ids are cleared because the entered value is no longer tied to a lookup entry.
        /// Until bInitialized is set, edits leave the ids alone.
        /// </summary>
        protected void Value_Changed()
        {
            if (!this.bInitialized)
                return;
            this.objSelectedItem.LookupValueId = 0;
            this.objSelectedItem.LookupRateId = 0;
            this.objSelectedItem.WorkId = 0;
            // A plain attribute with no recorded location is saved straight away. Work items and
            // located attributes wait for an explicit save.
            if (this.objSelectedItem.IsWork || this.btnLocation.Text != "(NOT RECORDED)")
                return;
            this.btnSave_Clicked(false);
        }

        /// <summary>
        /// Empty or null text is ignored, so clearing the entry does not reset the ids or trigger a
        /// save.
        /// </summary>
        protected void entValue_Completed(object sender, EventArgs e)
        {
            if (((InputView)this.entValue).Text == "" || ((InputView)this.entValue).Text == null)
                return;
            this.Value_Changed();
        }

        protected void edValue_Completed(object sender, EventArgs e)
        {
            if (((InputView)this.edValue).Text == "" || ((InputView)this.edValue).Text == null)
                return;
            this.Value_Changed();
        }

        /// <summary>
        /// Runs on every keystroke, so the ids are cleared and a plain attribute with no location
        /// is saved as the user types.
        /// </summary>
        protected void entValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (((InputView)this.entValue).Text == "" || ((InputView)this.entValue).Text == null)
                return;
            this.Value_Changed();
        }

        protected void edValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (((InputView)this.edValue).Text == "" || ((InputView)this.edValue).Text == null)
                return;
            this.Value_Changed();
        }

        /// <summary>
        /// Date picks are not filtered, so every date selection clears the ids.
        /// </summary>
        protected void dpValue_DateSelected(object sender, DateChangedEventArgs e) => this.Value_Changed();

        /// <summary>
        /// Shows the lookup values for the item's LookupAttributeId and applies the choice. With
        /// bNewValue false it sets the existing value; with bNewValue true it sets the replacement
        /// component. Returns the chosen text, or an empty string when no lookup values exist.
        /// </summary>
        protected async Task<string> Value_Changed(bool bNewValue)
        {
            ModulePropertyAttributePage propertyAttributePage = this;
            string attribute = propertyAttributePage.objSelectedItem.Attribute;
            string text = propertyAttributePage.objSelectedItem.Value;
            string actionSheet = "";
            string str1;
            // Work items get an existing- or replacement-component title. Plain attributes get a
            // single attribute title.
            if (propertyAttributePage.objSelectedItem.IsWork)
                str1 = !bNewValue ? "SELECT THE EXISTING BUILDING COMPONENT" : "SELECT THE REPLACEMENT BUILDING COMPONENT";
            else
                str1 = "SELECT A PROPERTY ATTRIBUTE";
            IList<EntityLookupValue> entityLookupValueList = propertyAttributePage.objModule.FindLookupValues(propertyAttributePage.objSelectedItem.LookupAttributeId);
            // With no lookup values only an alert is shown. strLastAction is not touched here, so
            // it keeps whatever the previous picker stored.
            if (entityLookupValueList.Count == 0)
            {
                UserInterface.Alert("No Matching Property Attributes Found!", true);
            }
            else
            {
                string[] array = new string[entityLookupValueList.Count];
                int index2 = 0;
                foreach (EntityLookupValue entityLookupValue in (IEnumerable<EntityLookupValue>)entityLookupValueList)
                {
                    array[index2] = entityLookupValue.Name;
                    ++index2;
                }
                actionSheet = await UserInterface.ActionSheet_SelectBulleted(str1, text, array);
                propertyAttributePage.strLastAction = actionSheet;
                // Picking "(SAME AS EXISTING BUILDING COMPONENT)" for the replacement copies the
                // existing component's button text, so the rate lookup below runs against that
                // name.
                if (bNewValue && actionSheet == "(SAME AS EXISTING BUILDING COMPONENT)")
                    actionSheet = propertyAttributePage.btnValue.Text;
            }
            if (UserInterface.IsActionValid(actionSheet))
            {
                if (bNewValue)
                    propertyAttributePage.btnValueNew.Text = actionSheet;
                else
                    propertyAttributePage.btnValue.Text = actionSheet;
                // The existing value is matched back to its lookup entry by name. With duplicate
                // names the last match wins. With no match, LookupValueId and Value keep their
                // earlier contents.
                if (!bNewValue)
                {
                    foreach (EntityLookupValue entityLookupValue in (IEnumerable<EntityLookupValue>)entityLookupValueList)
                    {
                        if (actionSheet == entityLookupValue.Name)
                        {
                            propertyAttributePage.objSelectedItem.LookupValueId = entityLookupValue.Id;
                            propertyAttributePage.objSelectedItem.Value = entityLookupValue.Name;
                        }
                    }
                }
                if (propertyAttributePage.objSelectedItem.IsWork)
                {
                    if (bNewValue)
                    {
                        // Rates are found by attribute name and chosen component, and only the
                        // first rate is used.
                        IList<EntityLookupRate> entityLookupRateList = propertyAttributePage.objModule.FindLookupRates(attribute, actionSheet);
                        if (entityLookupRateList.Count > 0)
                        {
                            EntityLookupRate entityLookupRate = Enumerable.First<EntityLookupRate>((IEnumerable<EntityLookupRate>)entityLookupRateList);
                            propertyAttributePage.objSelectedItem.LookupRateId = entityLookupRate.RateId;
                            // The button shows the rate description instead of the picked name.
                            propertyAttributePage.btnValueNew.Text = entityLookupRate.Description;
                            ((InputView)propertyAttributePage.entAction).Text = entityLookupRate.RateType;
                            propertyAttributePage.dblUnitCost = entityLookupRate.Cost;
                            // A quantity of "0" is raised to "1" so the cost below is not zero.
                            // Any other quantity is kept.
                            if (((InputView)propertyAttributePage.entQuantity).Text == "0")
                                ((InputView)propertyAttributePage.entQuantity).Text = "1";
                            ((InputView)propertyAttributePage.entUOM).Text = entityLookupRate.UOM;
                            // Runs after dblUnitCost and the quantity are set, because
                            // CalculateCost reads both.
                            propertyAttributePage.CalculateCost();
                            ((InputView)propertyAttributePage.entLife).Text = entityLookupRate.Life.ToString();
                            propertyAttributePage.dpActionDate.Date = DateTime.Now;
                            // Life must be written before this call, since CalculateActionDate
                            // reads entLife. The date assigned just before is then replaced by the
                            // condition-based date.
                            propertyAttributePage.CalculateActionDate();
                        }
                        else
                        {
                            // With no rate, the replacement and its cost fields are reset and the
                            // ids are cleared so no stale rate stays linked.
                            propertyAttributePage.objSelectedItem.LookupRateId = 0;
                            propertyAttributePage.objSelectedItem.WorkId = 0;
                            propertyAttributePage.btnValueNew.Text = "(NOT RECORDED)";
                            ((InputView)propertyAttributePage.entAction).Text = "";
                            propertyAttributePage.dblUnitCost = 0.0;
                            ((InputView)propertyAttributePage.entUOM).Text = "";
                            ((InputView)propertyAttributePage.entCost).Text = "0";
                            ((InputView)propertyAttributePage.entLife).Text = "0";
                            UserInterface.Alert("No Matching Building Component Rates Found!", true);
                        }
                    }
                }
                else
                {
                    // A plain attribute carries no maintenance data, so every work field is reset
                    // to its not-recorded or zero state.
                    propertyAttributePage.objSelectedItem.LookupRateId = 0;
                    propertyAttributePage.objSelectedItem.WorkId = 0;
                    propertyAttributePage.dblUnitCost = 0.0;
                    propertyAttributePage.btnValueNew.Text = "(NOT RECORDED)";
                    ((InputView)propertyAttributePage.entAction).Text = "";
                    propertyAttributePage.btnCondition.Text = "(NOT RECORDED)";
                    propertyAttributePage.btnPriority.Text = "(NOT RECORDED)";
                    ((InputView)propertyAttributePage.entQuantity).Text = "0";
                    ((InputView)propertyAttributePage.entUOM).Text = "";
                    ((InputView)propertyAttributePage.entCost).Text = "0";
                    ((InputView)propertyAttributePage.entLife).Text = "0";
                    propertyAttributePage.dpActionDate.Date = DateTime.Now;
                    propertyAttributePage.swCompleted.IsToggled = false;
                    ((InputView)propertyAttributePage.edFileName).Text = "";
                    ((InputView)propertyAttributePage.entDescription).Text = "";
                    // Within this branch IsWork is already false, so the save depends only on the
                    // location still being "(NOT RECORDED)".
                    if (!propertyAttributePage.objSelectedItem.IsWork && propertyAttributePage.btnLocation.Text == "(NOT RECORDED)")
                        propertyAttributePage.btnSave_Clicked(false);
                }
            }
            return actionSheet;
        }

        /// <summary>
        /// Applies the same updates as Value_Changed(bool) to the text already on btnValue or
        /// btnValueNew, without showing a picker or touching strLastAction. It returns that text.
        /// </summary>
        protected string Value_Changed2(bool bNewValue)
        {
            string attribute = this.objSelectedItem.Attribute;
            string str = "";
            IList<EntityLookupValue> entityLookupValueList = this.objModule.FindLookupValues(this.objSelectedItem.LookupAttributeId);
            if (bNewValue)
                str = this.btnValueNew.Text;
            else
                str = this.btnValue.Text;
            if (!bNewValue)
            {
                foreach (EntityLookupValue entityLookupValue in (IEnumerable<EntityLookupValue>) entityLookupValueList)
                {
                    if (str == entityLookupValue.Name)
                    {
                        this.objSelectedItem.LookupValueId = entityLookupValue.Id;
                        this.objSelectedItem.Value = entityLookupValue.Name;
                    }
                }
            }
            if (this.objSelectedItem.IsWork)
            {
                if (bNewValue)
                {
                    // With bNewValue true the rate lookup uses the text on btnValueNew. On a match
                    // that text is then overwritten with the rate description.
                    IList<EntityLookupRate> entityLookupRateList = this.objModule.FindLookupRates(attribute, str);
                    if (entityLookupRateList.Count > 0)
                    {
                        EntityLookupRate entityLookupRate = Enumerable.First<EntityLookupRate>((IEnumerable<EntityLookupRate>) entityLookupRateList);
                        this.objSelectedItem.LookupRateId = entityLookupRate.RateId;
                        this.btnValueNew.Text = entityLookupRate.Description;
                        ((InputView) this.entAction).Text = entityLookupRate.RateType;
                        this.dblUnitCost = entityLookupRate.Cost;
                        if (((InputView) this.entQuantity).Text == "0")
                            ((InputView) this.entQuantity).Text = "1";
                        ((InputView) this.entUOM).Text = entityLookupRate.UOM;
                        this.CalculateCost();
                        ((InputView) this.entLife).Text = entityLookupRate.Life.ToString();
                        this.dpActionDate.Date = DateTime.Now;
                        this.CalculateActionDate();
                    }
                    else
                    {
                        this.objSelectedItem.LookupRateId = 0;
                        this.objSelectedItem.WorkId = 0;
                        this.btnValueNew.Text = "(NOT RECORDED)";
                        ((InputView) this.entAction).Text = "";
                        this.dblUnitCost = 0.0;
                        ((InputView) this.entUOM).Text = "";
                        ((InputView) this.entCost).Text = "0";
                        ((InputView) this.entLife).Text = "0";
                        UserInterface.Alert("No Matching Building Component Rates Found!", true);
                    }
                }
            }
            else
            {
                this.objSelectedItem.LookupRateId = 0;
                this.objSelectedItem.WorkId = 0;
                this.dblUnitCost = 0.0;
                this.btnValueNew.Text = "(NOT RECORDED)";
                ((InputView) this.entAction).Text = "";
                this.btnCondition.Text = "(NOT RECORDED)";
                this.btnPriority.Text = "(NOT RECORDED)";
                ((InputView) this.entQuantity).Text = "0";
                ((InputView) this.entUOM).Text = "";
                ((InputView) this.entCost).Text = "0";
                ((InputView) this.entLife).Text = "0";
                this.dpActionDate.Date = DateTime.Now;
                this.swCompleted.IsToggled = false;
                ((InputView) this.edFileName).Text = "";
                ((InputView) this.entDescription).Text = "";
                if (!this.objSelectedItem.IsWork && this.btnLocation.Text == "(NOT RECORDED)")
                    this.btnSave_Clicked(false);
            }
            return str;
        }

        /// <summary>
        /// Offers condition grades A to E. A valid pick updates the button and recomputes the
        /// action date, because the grade's first letter sets how much of the life remains.
        /// </summary>
        protected async Task<string> SelectCondition()
        {
            string text = this.btnCondition.Text;
            string actionSheet_SelectBulleted = await UserInterface.ActionSheet_SelectBulleted("SELECT A CONDITION", text, new string[5]
            {
        "A - Very Good",
        "B - Good",
        "C - Average",
        "D - Poor",
        "E - Very Poor"
            });
            this.strLastAction = actionSheet_SelectBulleted;
            if (UserInterface.IsActionValid(actionSheet_SelectBulleted))
            {
                this.btnCondition.Text = actionSheet_SelectBulleted;
                this.CalculateActionDate();
            }
            return actionSheet_SelectBulleted;
        }

        /// <summary>
        /// Offers priorities 0 to 4. Only the button text changes; nothing else depends on priority
        /// here.
        /// </summary>
        protected async Task<string> SelectPriority()
        {
            string text = this.btnPriority.Text;
            string actionSheet_SelectBulleted = await UserInterface.ActionSheet_SelectBulleted("SELECT A PRIORITY", text, new string[5]
            {
        "0 - Not Prioritised",
        "1 - Loss of Amenity",
        "2 - High Cost",
        "3 - Serious Risk",
        "4 - Dangerous"
            });
            this.strLastAction = actionSheet_SelectBulleted;
            if (UserInterface.IsActionValid(actionSheet_SelectBulleted))
                this.btnPriority.Text = actionSheet_SelectBulleted;
            return actionSheet_SelectBulleted;
        }

        /// <summary>
        /// Lets the user shift the action date by whole years. The lower bound passed is minus the
        /// gap between the date's year and the current year, so a date 3 years ahead passes -3. The
        /// upper bound is 100.
        /// </summary>
        protected async Task<string> SelectActionDate()
        {
            ModulePropertyAttributePage propertyAttributePage = this;
            string strArrLower = "";
            int year = propertyAttributePage.dpActionDate.Date.Year - DateTime.Now.Year;
            // The result is discarded, and life text that is not a whole number is ignored.
            int intLife = 0;
            int.TryParse(((InputView)propertyAttributePage.entLife).Text, out intLife);
            int intLower = -year;
            int intUpper = 100;
            string[] strArrNumbers = General.CreateArrayString_Numbers(intLower, intUpper, false);
            // The current selection shown is an empty string, so no option is marked as current.
            string actionSheet_SelectBulleted = await UserInterface.ActionSheet_SelectBulleted("ADD OR DEDUCT YEARS", strArrLower, strArrNumbers);
            propertyAttributePage.strLastAction = actionSheet_SelectBulleted;
            if (UserInterface.IsActionValid(actionSheet_SelectBulleted))
            {
                // Convert.ToInt32 parses the chosen label, so the option labels must be plain
                // integers. AddYears then moves the date by that many years.
                int num2 = Convert.ToInt32(actionSheet_SelectBulleted);
                propertyAttributePage.dpActionDate.Date = propertyAttributePage.dpActionDate.Date.AddYears(num2);
            }
            return actionSheet_SelectBulleted;
        }

        /// <summary>
        /// When popups are off, this shows the existing-component picker. In ContinuousMode for a
        /// work item it then chains the replacement, condition and priority pickers.
        /// </summary>
        protected async void btnValue_OnButtonClicked(object sender, EventArgs e)
        {
            if (UserInterface.ShowPopups)
            {
                this.ShowPopup_Menu(PopupMenu.PopupType.PA_ComponentExisting);
            }
            else
            {
                string str = await this.Value_Changed(false);
            }
            // The chain is skipped when popups are on, because the popup menu handles the choice
            // instead.
            if (UserInterface.ShowPopups || !this.ContinuousMode || !this.objSelectedItem.IsWork)
                return;
            // Each picker overwrites strLastAction, so cancelling or choosing a not-recorded entry
            // at any step stops the remaining steps.
            if (UserInterface.IsActionValidNotNR(this.strLastAction))
            {
                await this.Value_Changed(true);
            }
            if (UserInterface.IsActionValidNotNR(this.strLastAction))
            {
                await this.SelectCondition();
            }
            if (!UserInterface.IsActionValidNotNR(this.strLastAction))
                return;
            await this.SelectPriority();
        }

        /// <summary>
        /// Shows the replacement-component popup, or the replacement picker directly when popups
        /// are off.
        /// </summary>
        protected async void btnValueNew_OnButtonClicked(object sender, EventArgs e)
        {
            if (UserInterface.ShowPopups)
            {
                this.ShowPopup_Menu(PopupMenu.PopupType.PA_ComponentReplacement);
            }
            else
            {
                string str = await this.Value_Changed(true);
            }
        }

        /// <summary>
        /// Shows the condition popup, or the condition picker directly when popups are off.
        /// </summary>
        protected async void btnCondition_OnButtonClicked(object sender, EventArgs e)
        {
            if (UserInterface.ShowPopups)
            {
                this.ShowPopup_Menu(PopupMenu.PopupType.PA_Condition);
            }
            else
            {
                string str = await this.SelectCondition();
            }
        }

        /// <summary>
        /// Sets the action date from the life in entLife and the condition grade. A completed item
        /// is dated today. Otherwise the date is today plus life times a grade factor, with the
        /// fractional years dropped.
        /// </summary>
        protected void CalculateActionDate()
        {
            bool isToggled = this.swCompleted.IsToggled;
            string str1 = this.btnCondition.Text;
            // This conversion runs before the completed check. The value paths on this page only
            // ever write digits here, and an empty, null or non-numeric value reads as 0.
            double num1 = 0.0;
            if (!double.TryParse(((InputView)this.entLife).Text, out num1))
                num1 = 0.0;
            if (isToggled)
            {
                this.dpActionDate.Date = DateTime.Now;
            }
            else
            {
                // Only the first character is matched, so "C - Average" selects the C case. A text
                // such as "(NOT RECORDED)" falls to the default.
                if (!string.IsNullOrEmpty(str1) && str1.Length > 0)
                    str1 = str1.Substring(0, 1);
                double num2;
                switch (str1)
                {
                    case "A":
                        num2 = 0.9;
                        break;
                    case "B":
                        num2 = 0.7;
                        break;
                    case "C":
                        num2 = 0.4;
                        break;
                    case "D":
                        num2 = 0.15;
                        break;
                    case "E":
                        num2 = 0.0;
                        break;
                    // An unknown or missing grade uses the full life.
                    default:
                        num2 = 1.0;
                        break;
                }
                // Example: life 20 with grade C gives 20 × 0.4 = 8 years ahead. Life 15 with grade
                // D gives 2.25, which the cast truncates to 2. Grade E always gives today.
                int years = (int)(num1 * num2);
                this.dpActionDate.Date = DateTime.Now.AddYears(years);
            }
        }

        /// <summary>
        /// Shows the priority popup, or the priority picker directly when popups are off.
        /// </summary>
        protected async void btnPriority_OnButtonClicked(object sender, EventArgs e)
        {
            if (UserInterface.ShowPopups)
            {
                this.ShowPopup_Menu(PopupMenu.PopupType.PA_Priority);
            }
            else
            {
                string str = await this.SelectPriority();
            }
        }

        /// <summary>
        /// Every change to the quantity recomputes the cost.
        /// </summary>
        protected void entQuantity_TextChanged(object sender, TextChangedEventArgs e) => this.CalculateCost();

        /// <summary>
        /// Cost is dblUnitCost times the quantity, so a unit cost of 12.5 and a quantity of "3"
        /// give "37.5". The cost is not computed before bInitialized is set.
        /// </summary>
        protected void CalculateCost()
        {
            if (!this.bInitialized)
                return;
            if (((InputView)this.entQuantity).Text != null && ((InputView)this.entQuantity).Text != "")
            {
                double result = 0.0;
                // Quantity text that does not parse counts as zero, which gives a cost of "0".
                if (!double.TryParse(((InputView)this.entQuantity).Text, out result))
                    result = 0.0;
                double num = this.dblUnitCost * result;
                ((InputView)this.entCost).Text = num.ToString();
            }
            else
                ((InputView)this.entCost).Text = "0";
        }

        /// <summary>
        /// Shows the action-date popup, or the year picker directly when popups are off.
        /// </summary>
        protected async void btnActionDate_OnButtonClicked(object sender, EventArgs e)
        {
            if (UserInterface.ShowPopups)
            {
                this.ShowPopup_Menu(PopupMenu.PopupType.PA_ActionDate);
            }
            else
            {
                string actionDate = await this.SelectActionDate();
            }
        }

        /// <summary>
        /// Toggling completed recalculates the date, which is today when completed and life-based
        /// otherwise.
        /// </summary>
        protected void swCompleted_Toggled(object sender, ToggledEventArgs e) => this.CalculateActionDate();

        /// <summary>
        /// Opens the tapped photo in ViewAttachmentPage. This needs a selected photo number above
        /// zero and a saved attachment with an id, file name and description.
        /// </summary>
        protected async void OnPhoto_Tapped(object sender, EventArgs e)
        {
            ModulePropertyAttributePage propertyAttributePage = this;
            bool OK = false;
            if (propertyAttributePage.intSelectedPhotoNumber > 0)
            {
                int attachmentId = propertyAttributePage.imgPhoto.AttachmentId;
                string fileName = propertyAttributePage.imgPhoto.FileName;
                string description = propertyAttributePage.imgPhoto.Description;
                if (attachmentId > 0 && fileName != "" && description != "")
                {
                    OK = true;
                    // These shared values are set before the page is pushed, so ViewAttachmentPage
                    // can read the selected attachment.
                    UserInterface.SelectedAttachmentId = attachmentId;
                    UserInterface.SelectedFileName = fileName;
                    RdSAP_994.AttachmentDescription = description;
                    Attachment objModule = new Attachment(UserInterface.SelectedAddress);
                    objModule.AttachmentId = attachmentId;
                    ViewAttachmentPage page = new ViewAttachmentPage(objModule);
                    INavigation navigation = ((NavigableElement)propertyAttributePage).Navigation;
                    await ((INavigation)navigation).PushAsync((Page)page);
                }
            }
            // Any failed check, including no selected photo, ends here with a notice to save the
            // photo first.
            if (!OK)
                UserInterface.NotifyLongSmall("You MUST First Save the Photograph before Editing.", "#9F000F", "#FFFFFF", true, true);
        }
    }
}
