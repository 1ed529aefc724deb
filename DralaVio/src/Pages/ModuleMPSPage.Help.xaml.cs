/*
 * Partial page logic for a property survey screen covering cost and action-date updates,
 * photograph description presets and their lookup storage, value presets for the boiler-location
 * attribute, opening a tapped attachment, reading one property attribute from the database, and an
 * in-page help viewer. The help viewer works through shared state: General.EEMChapter selects
 * which user-guide chapter ReadEEMUserGuide_HTML renders, bHomePage tells wvHelp_Navigated that
 * the next completed load follows a Home, chapter or TOC jump, and every navigation or speech
 * handler calls SpeekFinish first. The table of contents built by lvHelpTOC_Fill must use the same
 * "N." index strings that lvHelpTOC_ItemTapped matches, or taps fall through to the whole guide.
 * Most help features act only when MPS.IsSurveyType_EEM accepts CurrentSurveyType; for other
 * survey types the list stays empty and the web view is not reloaded.
 */
using System;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq;
using System.Collections.Generic;
using DralaVio.Core.Modules;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.ViewModels;
using Plugin.ExternalMaps;

namespace DralaVio.Pages
{
	public partial class ModuleMPSPage : ContentPage
	{
		/// <summary>
		/// Recomputes the cost entry as unit cost times the quantity typed by the user, e.g.
		/// dblUnitCost 12.5 and quantity "4" give 50 and entCost shows "50".
		/// </summary>
		protected void CalculateCost()
		{
			// While the page is not yet initialized nothing is written, so entCost keeps whatever
			// value it already holds.
			if (bInitialized)
			{
				// A null or empty quantity is treated as zero cost instead of being parsed.
				if (entQuantity.Text != null && entQuantity.Text != "")
				{
					double dblQuantity = Convert.ToDouble(entQuantity.Text);
					double dblCost     = dblUnitCost * dblQuantity;
                    // double.ToString() prints no fixed number of decimals, so 0.1 times 3 can
                    // show as 0.30000000000000004.
                    entCost.Text       = dblCost.ToString();
				}
				else
				{
                    // Cost is reset to the text "0" rather than cleared, so the entry never stays
                    // empty after an edit of the quantity.
                    entCost.Text = "0";
				}
			}
		}

		/// <summary>
		/// Flipping the completed switch re-runs the action-date calculation so the date reflects
		/// the new switch state.
		/// </summary>
		protected void swCompleted_Toggled(Object sender, ToggledEventArgs e)
		{
			CalculateActionDate();
		}

        /// <summary>
        /// Builds an action sheet of built-in photograph descriptions followed by any saved
        /// "PHOTOGRAPHS" lookup descriptions, and copies the chosen text into the description
        /// entry.
        /// </summary>
        protected async void btnDescriptionPreset_OnButtonClicked(Object sender, EventArgs e)
        {
            int intActionCount = 0;
            string[] strActionsList;

            string strActionIdentifier_New = null;
            // The current description is handed to the sheet as the pre-selected value so the user
            // sees what is already set.
            string strActionIdentifier = entDescription.Text;

            // The category string must match the one used by the save and delete handlers below,
            // or saved descriptions would not appear here.
            IList<EntityLookupDescription> lstLookupDescription = objModule.FindLookupDescription("PHOTOGRAPHS"); 

            int intLookupCount = lstLookupDescription.Count;

            // Include the Lookup List
            if (intLookupCount > 0)
            {
                // Sized exactly: three elevations, one separator, the sketch plan entry, a second
                // separator and one slot per lookup item, e.g. 4 lookups give 3 + 1 + 1 + 1 + 4 =
                // 10 slots.
                strActionsList = new string[intLookupCount + 6];  
            }
            else
            {
                // With no lookups only the five fixed entries are written, so five slots leave no
                // unused null element in the sheet.
                strActionsList = new string[5];  
            }

            // intActionCount is post-incremented on each write, so it always points at the next
            // free slot.
            strActionsList[intActionCount++] = "Front Elevation";
            strActionsList[intActionCount++] = "Rear Elevation";
            strActionsList[intActionCount++] = "Side Elevation";

            strActionsList[intActionCount++] = UserInterface.GetAction_Separator();

            strActionsList[intActionCount++] = "Deem Score Sketch Plan";

            // Photo Descriptions
            if (intLookupCount > 0)
            {
                // The second separator is added only when lookups exist, which is why the larger
                // array reserves one slot beyond the lookup count.
                strActionsList[intActionCount++] = UserInterface.GetAction_Separator();

                foreach (EntityLookupDescription objItem in lstLookupDescription)
                {
                    // Lookup descriptions are appended in the order FindLookupDescription returns
                    // them.
                    strActionsList[intActionCount] = objItem.Description;
                    intActionCount++;
                }
            }

            // Run the Action Sheet
            strActionIdentifier_New = 
                    await UserInterface.ActionSheet_SelectBulleted("SELECT A PHOTOGRAPH DESCRIPTION", strActionIdentifier, strActionsList);

            // Only a valid selection replaces the entry; cancelling or picking a separator leaves
            // the current description untouched.
            if (UserInterface.IsActionValid(strActionIdentifier_New))
            {
                entDescription.Text = strActionIdentifier_New;
            }
        }

        /// <summary>
        /// Stores the text in the description entry as a reusable "PHOTOGRAPHS" lookup so later
        /// preset sheets list it.
        /// </summary>
        protected void btnDescriptionSave_OnButtonClicked(Object sender, EventArgs e)
        {
            // Save the <Description>
            EntityLookupDescription objEntity = new EntityLookupDescription();

            objEntity.Category    = "PHOTOGRAPHS";
            // The entry text is used as-is, with no trimming or empty check in this method.
            objEntity.Description = entDescription.Text;

            // The entity is passed by ref, so the module may update it; a false return produces no
            // message here.
            if (objModule.SaveLookupDescription(ref objEntity))
            {
                UserInterface.NotifyLongSmall("Photograph Description SAVED.", "#347235", "#FFFFFF", true, true);
            }
        }

        /// <summary>
        /// Removes the lookup whose category is "PHOTOGRAPHS" and whose description matches the
        /// entry text, the same key the save handler writes.
        /// </summary>
        protected void btnDescriptionDelete_OnButtonClicked(Object sender, EventArgs e)
        {
            // Delete the <Description>
            EntityLookupDescription objEntity = new EntityLookupDescription();

            objEntity.Category    = "PHOTOGRAPHS";
            objEntity.Description = entDescription.Text;

            // Success is reported with the same green toast as saving; a false return is silent.
            if (objModule.DeleteLookupDescription(ref objEntity))
            {
                UserInterface.NotifyLongSmall("Photograph Description DELETED.", "#347235", "#FFFFFF", true, true);
            }
        }

        /// <summary>
        /// Offers a fixed pick-list for the value entry when the attribute name contains "BOILER
        /// LOCATION"; any other attribute gets a "no presets" alert.
        /// </summary>
        protected async void btnValuePreset_OnButtonClicked(Object sender, EventArgs e)
        {
            try
            {
                // Find the Attribute Name
                string strDialogTitle  = null;
                // Both title and list stay null unless a known attribute matched, and that null
                // pair is what selects the alert branch further down.
                string[] strActionsList = null;

                // Determine which list of Values to present
                if (entAttribute.Text.ToUpper().Contains("BOILER LOCATION"))
                {
                    // Matching uses ToUpper on the attribute text, so "Boiler location" and
                    // "BOILER LOCATION" both qualify.
                    strDialogTitle = "BOILER LOCATION";

                    // Separators group the choices into not-applicable, rooms inside the dwelling,
                    // outbuildings and other; the kitchen choice comes from a shared static on the
                    // page class.
                    strActionsList = new string[]
                    { 
                        "Not Applicable", UserInterface.GetAction_Separator(),
                        ModuleMPSPage.strShowGroup_Kitchen,
                        "Utility room",
                        "Bathroom",
                        "Bedroom",
                        "Airing cupboard",
                        "Under stairs",
                        "Loft",
                        "Basement",
                        "Behind fireplace (back boiler)", UserInterface.GetAction_Separator(),
                        "Outbuilding", 
                        "Garage", UserInterface.GetAction_Separator(),
                        "Other" 
                    };  
                }

                // Display the <strActionsList> to the User
                if (strDialogTitle != null && strActionsList != null)
                {
                    // The current value is passed as the pre-selected entry of the bulleted sheet.
                    string strActionIdentifier = 
                            await UserInterface.ActionSheet_SelectBulleted(strDialogTitle, entValue.Text, strActionsList);

                    // Only a valid choice overwrites the value entry, so cancelling keeps the
                    // existing value.
                    if (UserInterface.IsActionValid(strActionIdentifier))
                    {
                        entValue.Text = strActionIdentifier;
                    }
                }
                else
                {
                    // Display() Message Indicating that there is no presets for this Attribute <strAttributeName>
                    UserInterface.Alert("No Matching Presets Found!", true);
                }
            }
            catch (Exception)
            {
                // Exception Encountered
            }
        }
        
        /// <summary>
        /// Opens the selected attachment: PDFs go to an external viewer, JPGs open in
        /// ViewAttachmentPage, and any other case shows a red toast.
        /// </summary>
        protected async void OnPhoto_Tapped(Object sender, EventArgs e)
        {
            try
            {
                // Default message for the case where no photo is selected, or a JPG lacks its id,
                // file name or description.
                string strErrorMessage = "You MUST First Save the Photograph Before Editing.";
                bool   bOK             = false;

                // A photo number of zero or less means nothing is selected, so the default message
                // is shown.
                if (intSelectedPhotoNumber > 0)
                {
                    // Retrieve the Photo details
                    int    intAttachmentId = imgPhoto.AttachmentId;
                    string strFileName     = imgPhoto.FileName;
                    string strDescription  = imgPhoto.Description;

                    // EndsWith here is case-sensitive, so a name ending ".PDF" or ".JPG" takes the
                    // "only JPG/PDF" error branch.
                    if (strFileName.EndsWith(".pdf"))
                    {
                        // Display the PDF File in a Native Application
                        bOK = true;
                        UserInterface.OpenPDFExternal(strFileName);
                    }
                    else if (!strFileName.EndsWith(".jpg"))
                    {
                        // Error
                        strErrorMessage = "Only files of type [JPG/PDF] can be edited or viewed.";
                    }
                    else
                    {
                        // Valdiate
                        if (intAttachmentId > 0 && strFileName != "" && strDescription != "")
                        {
                            // bOK is set only once the id, file name and description all pass, so
                            // a JPG missing any of them ends in the default "save first" toast.
                            bOK = true;

                            // Ok to Selected Photo
                            UserInterface.SelectedAttachmentId = intAttachmentId;
                            // The selection is published to shared static state before navigation
                            // so the attachment page and later steps can read the same file and
                            // description.
                            UserInterface.SelectedFileName     = strFileName;
                            RdSAP_994.AttachmentDescription    = strDescription;

                            // A fresh Attachment bound to the currently selected address carries
                            // only the id into the viewer page.
                            Attachment objAttachment = new Attachment(UserInterface.SelectedAddress);
                            objAttachment.AttachmentId = intAttachmentId;

                            await Navigation.PushAsync(new ViewAttachmentPage(objAttachment));
                        }
                    }
                }

                // Every path that neither opened a PDF nor navigated falls through to this toast
                // with whichever message was last set.
                if (!bOK)
                {
                    UserInterface.NotifyLongSmall(strErrorMessage, "#9F000F", "#FFFFFF", true, true);
                }
            }
            catch (Exception objException)
            {
                // Exception Encountered
                UserInterface.Alert_ErrorMessage("OnPhoto_Tapped()", strClassName, objException.Message, objException.StackTrace);
            }
        }

        /// <summary>
        /// Returns the stored value of the named attribute for the current property, or an empty
        /// string when the attribute or its row is absent.
        /// </summary>
        private string FindPropertyAttribute_Value(string strAttributeName)
        {
            EntityPropertyAttribute objPropertyAttribute;

            string strValue = "";

            objPropertyAttribute = FindPropertyAttribute(strAttributeName);

            if (objPropertyAttribute != null)
            {
                // Value is copied directly, so a stored null value is returned as null rather than
                // as "".
                strValue = objPropertyAttribute.Value;
            }

            return strValue;
        }

        /// <summary>
        /// Resolves an attribute name to its id through the lookup table, then finds the
        /// property-attribute row keyed by the current property id and that id; returns null if
        /// either step finds nothing.
        /// </summary>
        private EntityPropertyAttribute FindPropertyAttribute(string strAttributeName)
        {
            // The property id is read from the module at call time, so the result follows
            // whichever property the module currently holds.
            int intPropertyId  = objModule.GetPropertyId();
            int intAttributeId;

            // Get Expression Database Access Instance
            LifespanDatabaseAccess<EntityLookupAttribute>   objLookupAttributeDatabase = 
                LifespanDatabaseAccess<EntityLookupAttribute>.Create();

            // Two access instances are created per call, one for the lookup table and one for the
            // property values.
            LifespanDatabaseAccess<EntityPropertyAttribute> objPropertyAttributeDatabase = 
                LifespanDatabaseAccess<EntityPropertyAttribute>.Create();

            // Lookup AttributeId from Name
            IList<EntityLookupAttribute> lstLookupAttribute =
                    objLookupAttributeDatabase.Find(f => f.Name == strAttributeName);

            EntityPropertyAttribute objPropertyAttribute = null;

            // Names are compared with exact equality; when several lookup rows share the name,
            // only the first is used.
            if (lstLookupAttribute.Count > 0)
            {
                EntityLookupAttribute objAttributeItem = lstLookupAttribute.First();
                intAttributeId = objAttributeItem.Id;

                // Retrieve the <Value>/<ValueSelectedId> Property Attribute from the Database for the Selected <AttributeName>
                IList<EntityPropertyAttribute> lstPropertyAttribute = 
                        objPropertyAttributeDatabase.Find(f => f.PropertyId == intPropertyId && f.AttributeId == intAttributeId);

                if (lstPropertyAttribute.Count > 0)
                {
                    // When several rows exist for the same property and attribute, the first
                    // returned is taken.
                    objPropertyAttribute = lstPropertyAttribute.First();
                }
            }

            return objPropertyAttribute;
        }

        /// <summary>
        /// Rebuilds the help table of contents from scratch; only EEM survey types get entries, so
        /// other types leave the list empty.
        /// </summary>
        protected void lvHelpTOC_Fill()
        {
            // Clearing first keeps repeated calls from duplicating chapters.
            lstHelpTOC.Clear();

            if (MPS.IsSurveyType_EEM(CurrentSurveyType))
            {
                // Introduction
                HelpTOCCellData objItem = new HelpTOCCellData();
                { 
                    // Each ChapterIndex string, including its trailing dot, is the key
                    // lvHelpTOC_ItemTapped compares against, so both methods must change together.
                    objItem.ChapterIndex = "1.";
                    objItem.ChapterText  = "Introduction";

                    lstHelpTOC.Add(objItem);
                }

                // Prerequisites
                objItem = new HelpTOCCellData();
                { 
                    objItem.ChapterIndex = "2.";
                    objItem.ChapterText  = "Prerequisites";

                    lstHelpTOC.Add(objItem);
                }

                // Tablet Orientation
                objItem = new HelpTOCCellData();
                { 
                    objItem.ChapterIndex = "3.";
                    objItem.ChapterText  = "Tablet Orientation";

                    lstHelpTOC.Add(objItem);
                }

                // Work Preparation
                objItem = new HelpTOCCellData();
                { 
                    objItem.ChapterIndex = "4.";
                    objItem.ChapterText  = "Work Preparation";

                    lstHelpTOC.Add(objItem);
                }

                // Creating, Editing and Deleting Properties
                objItem = new HelpTOCCellData();
                { 
                    objItem.ChapterIndex = "5.";
                    objItem.ChapterText  = "Creating, Editing and Deleting Properties";

                    lstHelpTOC.Add(objItem);
                }

                // Creating, Editing and Deleting Property Attributes/Building Components
                objItem = new HelpTOCCellData();
                { 
                    objItem.ChapterIndex = "6.";
                    objItem.ChapterText  = "Creating, Editing and Deleting Property Attributes/Building Components";

                    lstHelpTOC.Add(objItem);
                }

                // Creating and Editing Decent Homes Standard (DHS) Assessments
                objItem = new HelpTOCCellData();
                { 
                    objItem.ChapterIndex = "7.";
                    objItem.ChapterText  = "Creating and Editing Decent Homes Standard (DHS) Assessments";

                    lstHelpTOC.Add(objItem);
                }

                // Creating and Editing Welsh Housing Quality Standard (WHQS) Assessments
                objItem = new HelpTOCCellData();
                { 
                    objItem.ChapterIndex = "8.";
                    objItem.ChapterText  = "Creating and Editing Welsh Housing Quality Standard (WHQS) Assessments";

                    lstHelpTOC.Add(objItem);
                }

                // Creating and Editing Scottish Housing Quality Standard (SHQS) Assessments
                objItem = new HelpTOCCellData();
                { 
                    objItem.ChapterIndex = "9.";
                    objItem.ChapterText  = "Creating and Editing Scottish Housing Quality Standard (SHQS) Assessments";

                    lstHelpTOC.Add(objItem);
                }

                // Creating and Editing Energy Assessments - RdSAP 2012 (9.94)
                objItem = new HelpTOCCellData();
                { 
                    // Chapter 10 is the first two-digit index; the tap handler still maps it to a
                    // two-digit code, "C10".
                    objItem.ChapterIndex = "10.";
                    objItem.ChapterText  = "Creating and Editing Energy Assessments - RdSAP 2012 (9.94)";

                    lstHelpTOC.Add(objItem);
                }

                // Creating and Editing Fire Risk Assessments
                objItem = new HelpTOCCellData();
                { 
                    objItem.ChapterIndex = "11.";
                    objItem.ChapterText  = "Creating and Editing Fire Risk Assessments";

                    lstHelpTOC.Add(objItem);
                }

                // Creating and Editing Asbestos Risk Assessments
                objItem = new HelpTOCCellData();
                { 
                    objItem.ChapterIndex = "12.";
                    objItem.ChapterText  = "Creating and Editing Asbestos Risk Assessments";

                    lstHelpTOC.Add(objItem);
                }

                // Creating, Editing and Deleting Photographic Records
                objItem = new HelpTOCCellData();
                { 
                    objItem.ChapterIndex = "13.";
                    objItem.ChapterText  = "Creating, Editing and Deleting Photographic Records";

                    lstHelpTOC.Add(objItem);
                }

                // Work Completion
                objItem = new HelpTOCCellData();
                { 
                    objItem.ChapterIndex = "14.";
                    objItem.ChapterText  = "Work Completion";

                    lstHelpTOC.Add(objItem);
                }

                // Further Help
                objItem = new HelpTOCCellData();
                { 
                    objItem.ChapterIndex = "15.";
                    objItem.ChapterText  = "Further Help";

                    lstHelpTOC.Add(objItem);
                }
            }
        }

        /// <summary>
        /// Maps a tapped chapter index to a chapter code, stores it in General.EEMChapter, reloads
        /// the guide HTML, and resets the status label and navigation buttons.
        /// </summary>
        protected void lvHelpTOC_ItemTapped(Object sender, ItemTappedEventArgs e)
        {
            // Assumes the tapped item is a HelpTOCCellData; any other item type gives a null and
            // the property access throws.
            string strChapterIndex = (e.Item as HelpTOCCellData).ChapterIndex;

            string strEEMChapter = null;
            // Receives a count by ref from the HTML reader; with no search text its value is not
            // used here.
            int intChapterCounter = 0;

            // Stop () any existing Speek Operation
            SpeekFinish();

            // For non-EEM survey types strEEMChapter stays null, so the web view is left unchanged
            // below.
            if (MPS.IsSurveyType_EEM(CurrentSurveyType))
            {
                // Introduction
                if (strChapterIndex == "1.")
                {
                    // Codes are "C" plus a two-digit chapter number, e.g. "1." becomes "C01" and
                    // "12." becomes "C12".
                    strEEMChapter = "C01";
                }
                else
                {
                    // Prerequisites
                    if (strChapterIndex == "2.")
                    {
                        strEEMChapter = "C02";
                    }
                    else
                    {
                        //Tablet Orientation
                        if (strChapterIndex == "3.")
                        {
                            strEEMChapter = "C03";
                        }
                        else
                        {
                            // Work Preparation
                            if (strChapterIndex == "4.")
                            {
                                strEEMChapter = "C04";
                            }
                            else
                            {
                                // Creating, Editing and Deleting Properties
                                if (strChapterIndex == "5.")
                                {
                                    strEEMChapter = "C05";
                                }
                                else
                                {
                                    // Creating, Editing and Deleting Property Attributes/Building Components
                                    if (strChapterIndex == "6.")
                                    {
                                        strEEMChapter = "C06";
                                    }
                                    else
                                    {
                                        // Creating and Editing Decent Homes Standard (DHS) Assessments
                                        if (strChapterIndex == "7.")
                                        {
                                            strEEMChapter = "C07";
                                        }
                                        else
                                        {
                                            // Creating and Editing Welsh Housing Quality Standard (WHQS) Assessments
                                            if (strChapterIndex == "8.")
                                            {
                                                strEEMChapter = "C08";
                                            }
                                            else
                                            {
                                                // Creating and Editing Scottish Housing Quality Standard (SHQS) Assessments
                                                if (strChapterIndex == "9.")
                                                {
                                                    strEEMChapter = "C09";
                                                }
                                                else
                                                {
                                                    // Creating and Editing Energy Assessments - RdSAP 2012 (9.94)
                                                    if (strChapterIndex == "10.")
                                                    {
                                                        strEEMChapter = "C10";
                                                    }
                                                    else
                                                    {
                                                        // Creating and Editing Fire Risk Assessments
                                                        if (strChapterIndex == "11.")
                                                        {
                                                            strEEMChapter = "C11";
                                                        }
                                                        else
                                                        {
                                                            // Creating and Editing Asbestos Risk Assessments
                                                            if (strChapterIndex == "12.")
                                                            {
                                                                strEEMChapter = "C12";
                                                            }
                                                            else
                                                            {
                                                                // Creating, Editing and Deleting Photographic Records
                                                                if (strChapterIndex == "13.")
                                                                {
                                                                    strEEMChapter = "C13";
                                                                }
                                                                else
                                                                {
                                                                    // Work Completion
                                                                    if (strChapterIndex == "14.")
                                                                    {
                                                                        strEEMChapter = "C14";
                                                                    }
                                                                    else
                                                                    {
                                                                        // Further Help
                                                                        if (strChapterIndex == "15.")
                                                                        {
                                                                            strEEMChapter = "C15";
                                                                        }
                                                                        else
                                                                        {
                                                                            // An index outside "1." to "15." shows the whole
                                                                            // guide by selecting "ALL".
                                                                            strEEMChapter = "ALL";
                                                                        }   
                                                                    }   
                                                                }   
                                                            }   
                                                        }   
                                                    }   
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }   
                    }   
                }
            }                  

            // Navigate to the corresponding element in the Help Files
            if (!string.IsNullOrWhiteSpace(strEEMChapter))
            {
                // Set the Selected <strEEMChapter>
                General.EEMChapter = strEEMChapter;

                // Display the <strEEMChapter>
                wvHelp.Source = new HtmlWebViewSource { Html = UserInterface.ReadEEMUserGuide_HTML(ref intChapterCounter, null) };
            }

            // Prepare for "Home" after <Navigating> or <Next> or <Prev> operations
            bHomePage             = true;

            // Remove any <lblStatusWeb> text as page may be loading
            lblStatusWeb.Text      = "";
            // Assigning a new Source starts a load, so the label is hidden here and
            // wvHelp_Navigating and wvHelp_Navigated set it again as the page loads.
            lblStatusWeb.TextColor = UserInterface.objColorFail;

            lblStatusWeb.IsVisible = false;

            // Determine enabled state of <CanGoBack>, <CanGoForward> buttons
            btnHelpPrev.IsEnabled  = wvHelp.CanGoBack;
            // These states are read right after Source is assigned; wvHelp_Navigated recomputes
            // them once the load completes.
            btnHelpNext.IsEnabled = wvHelp.CanGoForward;
        }

        protected void wvHelp_Navigating(Object sender, WebNavigatingEventArgs e)
        {
            string strURL = e.Url;

            // Despite its name, this flag is true for non-PDF URLs and false for every URL ending
            // in ".pdf".
            bool   bNativePDF_Loader = true;

            // Handle PDF images located in the Internet/Intranet
            if (strURL.EndsWith(".pdf"))
            {
                bNativePDF_Loader = false;

                // Start of the URL indicates Internet/Intranet source
                if (strURL.StartsWith("http://"))
                {
                    // Cancelling must come before OpenURL so the web view does not also try to
                    // load the PDF.
                    e.Cancel = true;
                    UserInterface.OpenURL(strURL, false);
                }
            }

            // Process the URL
            if (bNativePDF_Loader)
            {
                // Remove any extra content (used in the Resource File Handling)
                strURL = strURL.Replace("file:///android_asset/pdfjs/web/viewer.html?file=file:///android_asset/", "");

                // Display the Title
                lblStatusWeb.Text      = " " + strURL;
                // The fail colour marks a page still loading; wvHelp_Navigated switches the same
                // text to the pass colour when it finishes.
                lblStatusWeb.TextColor = UserInterface.objColorFail;

                // The shown text is the URL with the bundled PDF-viewer asset prefix stripped, so
                // a local asset path reads as a plain relative name.
                lblStatusWeb.IsVisible = true;
            }
            else
            {
                // Remove any <lblStatusWeb> text as page may be loading
                lblStatusWeb.Text      = "";
                lblStatusWeb.TextColor = UserInterface.objColorFail;

                lblStatusWeb.IsVisible = false;
            }
        }

        /// <summary>
        /// Runs after a load completes: shows the stripped URL in the pass colour for non-PDF
        /// pages, hides the label for PDFs, and sets Prev and Next from history.
        /// </summary>
        protected void wvHelp_Navigated(Object sender, WebNavigatedEventArgs e)
        {
            string strURL = e.Url;

            bool bNativePDF_Loader = true;

            // PDF.JS expects <file:///...> protocol prefix
            if (strURL.EndsWith(".pdf"))
            {
                bNativePDF_Loader = false;
            }

            // The same prefix is removed as in wvHelp_Navigating so both events display identical
            // text and only the colour changes.
            if (bNativePDF_Loader)
            {
                // Remove any extra content (used in the Resource File Handling)
                strURL = strURL.Replace("file:///android_asset/pdfjs/web/viewer.html?file=file:///android_asset/", "");

                // Display the Title
                lblStatusWeb.Text      = " " + strURL;
                lblStatusWeb.TextColor = UserInterface.objColorPass;

                lblStatusWeb.IsVisible = true;
            }
            else
            {
                // Remove any <lblStatusWeb> text as page may be loading
                lblStatusWeb.Text      = "";
                lblStatusWeb.TextColor = UserInterface.objColorFail;

                lblStatusWeb.IsVisible = false;
            }

            // Determine enabled state of <CanGoBack>, <CanGoForward> buttons
            if (bHomePage)
            {
                // Prevent "Prev" when done at first page
                bHomePage = false;

                // The first load after a Home, chapter or TOC jump forces Prev on even if the
                // history reports no back entry, and bHomePage is cleared so later loads use the
                // real history.
                btnHelpPrev.IsEnabled = true;
            }
            else
            {
                // After that first load Prev simply mirrors CanGoBack.
                btnHelpPrev.IsEnabled = wvHelp.CanGoBack;
            }

            btnHelpNext.IsEnabled = wvHelp.CanGoForward;
        }

        /// <summary>
        /// Returns the help view to the whole guide, using "ALL" as the chapter, and clears the
        /// list selection so the same chapter can fire a tap again.
        /// </summary>
        protected void btnHelpHome_OnButtonClicked(Object sender, EventArgs e)
        {
            // Required by the reader's ref parameter; the count is not used afterwards.
            int intChapterCounter = 0;

            // Stop () any existing Speek Operation
            SpeekFinish();

            // De-select the Item (so that the User can Tap() it again)
            lvHelpTOC.SelectedItem = null;

            if (MPS.IsSurveyType_EEM(CurrentSurveyType))
            {
                // Set the Selected <strEEMChapter>
                General.EEMChapter = "ALL";

                // Only EEM survey types reload the guide; bHomePage is still set below for other
                // types.
                wvHelp.Source = new HtmlWebViewSource { Html = UserInterface.ReadEEMUserGuide_HTML(ref intChapterCounter, null) };
            }

            // Prepare for "Home" after <Navigating> or <Next> or <Prev> operations
            bHomePage = true;

            // Remove any <lblStatusWeb> text as page may be loading
            lblStatusWeb.Text      = "";
            lblStatusWeb.TextColor = UserInterface.objColorFail;

            // The label stays hidden until the next navigation events show the new URL.
            lblStatusWeb.IsVisible = false;

            // Determine enabled state of <CanGoBack>, <CanGoForward> buttons
            btnHelpPrev.IsEnabled  = wvHelp.CanGoBack;
            // As in the chapter handler, these may change once wvHelp_Navigated runs for the
            // reload.
            btnHelpNext.IsEnabled = wvHelp.CanGoForward;
        }
        
        /// <summary>
        /// Steps back in the web view history after stopping speech.
        /// </summary>
        protected void btnHelpPrev_OnButtonClicked(Object sender, EventArgs e)
        {
            // Stop () any existing Speek Operation
            SpeekFinish();

            wvHelp.GoBack();

            // The label is hidden when no further back step exists, i.e. when GoBack reached the
            // start of history.
            lblStatusWeb.IsVisible = wvHelp.CanGoBack;

            // Determine enabled state of <CanGoBack>, <CanGoForward> buttons
            btnHelpPrev.IsEnabled  = wvHelp.CanGoBack;
            btnHelpNext.IsEnabled = wvHelp.CanGoForward;
        }
        
        /// <summary>
        /// Steps forward in the web view history after stopping speech.
        /// </summary>
        protected void btnHelpNext_OnButtonClicked(Object sender, EventArgs e)
        {
            // Stop () any existing Speek Operation
            SpeekFinish();

            wvHelp.GoForward();

            // Unlike Prev, the label is always made visible after a forward step.
            lblStatusWeb.IsVisible = true;

            // Determine enabled state of <CanGoBack>, <CanGoForward> buttons
            btnHelpPrev.IsEnabled  = wvHelp.CanGoBack;
            btnHelpNext.IsEnabled = wvHelp.CanGoForward;
        }

        /// <summary>
        /// Reads aloud the clipboard text if there is any; otherwise, for EEM survey types, reads
        /// the whole user guide converted to plain text.
        /// </summary>
        protected void btnHelpSpeek_OnButtonClicked(Object sender, EventArgs e)
        {
            // First See if Clipboard has value..
            string strText = UserInterface.GetClipboardText();

            // Clipboard text has priority, so copying a passage before pressing Speak reads just
            // that passage.
            if (string.IsNullOrWhiteSpace(strText) && MPS.IsSurveyType_EEM(CurrentSurveyType))
            {
                // Read the .html strings from the Local Path - converted to "Text"
                strText = UserInterface.ReadEEMUserGuide_Text();
            }

            // Do() Speek

            // Stop (), then Start() selected text
            SpeekFinish();

            // Any running speech is stopped first, so pressing Speak twice restarts instead of
            // overlapping.
            if (!string.IsNullOrWhiteSpace(strText))
            {
                UserInterface.Speek(strText);
            }

            // Button states flip even when there was nothing to read, leaving only the Stop button
            // enabled.
            btnHelpSpeek.IsEnabled       = false;
            btnHelpSpeekFinish.IsEnabled = true;
        }
        
        /// <summary>
        /// Stop only; it resets the buttons through SpeekFinish.
        /// </summary>
        protected void btnHelpSpeekFinish_OnButtonClicked(Object sender, EventArgs e)
        {
            // Stop (), then Start() selected text
            SpeekFinish();
        }

        /// <summary>
        /// Stops any speech and resets the buttons: Speak follows the global speech setting and
        /// Stop is disabled.
        /// </summary>
        protected void SpeekFinish()
        {
            // Stop any existing "Speek" action
            UserInterface.Speek_Finish();

            // Disable Speaking
            btnHelpSpeek.IsEnabled       = General.EnableSpeech;
            // Called at the start of every help navigation and search handler, so leaving a page
            // always ends speech.
            btnHelpSpeekFinish.IsEnabled = false;
        }
        
        /// <summary>
        /// Searches the whole user guide for the text in the find entry, shows the highlighted
        /// result if any match exists, and otherwise restores the previous chapter.
        /// </summary>
        protected void btnHelpFind_OnButtonClicked(Object sender, EventArgs e)
        {
            string strEEMChapter      = null;
            // The search text is passed to the reader unchanged, with no trimming.
            string strEEMChapter_Find = entHelpFind.Text;
            string strHTML            = null;
            int    intChapterCounter  = 0;

            // Stop () any existing Speek Operation
            SpeekFinish();

            // Only EEM survey types set the current chapter; for other types it stays null and the
            // button does nothing.
            if (MPS.IsSurveyType_EEM(CurrentSurveyType))
            {
                strEEMChapter = General.EEMChapter;
            }

            // An empty stored chapter also makes the button do nothing, with no message shown.
            if (!string.IsNullOrWhiteSpace(strEEMChapter))
            {
                if (!string.IsNullOrWhiteSpace(strEEMChapter_Find))
                {
                    // The search runs over "ALL" chapters, so the earlier chapter must be
                    // remembered to restore it when nothing is found.
                    if (MPS.IsSurveyType_EEM(CurrentSurveyType))
                    {
                        // Set the Selected <strEEMChapter>
                        General.EEMChapter = "ALL";

                        // Display the <strEEMChapter_Find>
                        strHTML = UserInterface.ReadEEMUserGuide_HTML(ref intChapterCounter, strEEMChapter_Find);
                    }

                    // The reader reports the number of matches through the ref counter, e.g. 3
                    // matches for "boiler" give the alert "3 occurrence(s) of <boiler> were
                    // Found."
                    if (intChapterCounter > 0)
                    {
                        // De-select the Item (so that the User can Tap() it again)
                        lvHelpTOC.SelectedItem = null;

                        // Display the <strEEMChapter_Find>
                        wvHelp.Source = new HtmlWebViewSource { Html = strHTML };

                        // The list selection was cleared just above so that tapping the same
                        // chapter afterwards fires again and leaves the search results.
                        UserInterface.Alert(intChapterCounter.ToString() + " occurrence(s) of <" + strEEMChapter_Find + "> were Found.", true);
                    }
                    else
                    {
                        // Restore the Selected <strEEMChapter>
                        if (MPS.IsSurveyType_EEM(CurrentSurveyType))
                        {
                            // With no matches the web view keeps its previous page, and the stored
                            // chapter is put back to match it.
                            General.EEMChapter = strEEMChapter;
                        }

                        UserInterface.Alert("<" + strEEMChapter_Find + "> was NOT Found.", true);
                    }

                    // Remove any <lblStatusWeb> text as page may be loading
                    lblStatusWeb.Text      = "";
                    lblStatusWeb.TextColor = UserInterface.objColorFail;

                    lblStatusWeb.IsVisible = false;

                    // Determine enabled state of <CanGoBack>, <CanGoForward> buttons
                    btnHelpPrev.IsEnabled  = wvHelp.CanGoBack;
                    // Buttons reflect history at this moment; a newly assigned Source updates them
                    // again in wvHelp_Navigated.
                    btnHelpNext.IsEnabled = wvHelp.CanGoForward;
                }
                else
                {
                    // Shown only when a chapter is selected but the find entry is blank or
                    // whitespace.
                    UserInterface.Alert("You MUST Enter the <Search Text> that you wish to Find.", true);
                }
            }
        }
        
        /// <summary>
        /// Toggles the help table of contents and resizes the web view to fit, using fixed widths
        /// for each orientation.
        /// </summary>
        protected void btnHelpTOC_OnButtonClicked(Object sender, EventArgs e)
        {
            if (ShowHelp)
            {
                // Orientation is judged from the page's current size, so a square page counts as
                // portrait.
                bool bLandscape = Width > Height;

                // The flag is flipped before the widths are chosen, so the branches below use the
                // new state.
                ShowHelpTOC = !ShowHelpTOC;

                // Adjust the <Layout.WidthRequest>

                objStackLayoutHelpLeft.IsVisible  = ShowHelpTOC;
                // The right-hand panel is forced visible in both states; only the left panel
                // hides.
                objStackLayoutHelpRight.IsVisible = true;

                int intLayoutWidth;

                if (ShowHelpTOC)
                {
                    if (bLandscape)
                    {
                        // In either orientation the web view is 250 units wider with the contents
                        // hidden, e.g. 775 against 1025 in landscape and 515 against 765 in
                        // portrait.
                        intLayoutWidth = 775;
                    }
                    else
                    {
                        intLayoutWidth = 515;
                    }
                }
                else
                {
                    if (bLandscape)
                    {
                        intLayoutWidth = 1025;
                    }
                    else
                    {
                        intLayoutWidth = 765;
                    }
                }

                // Only WidthRequest is set here; the actual width still depends on the surrounding
                // layout.
                wvHelp.WidthRequest = intLayoutWidth;
            }
        }
    }
}
