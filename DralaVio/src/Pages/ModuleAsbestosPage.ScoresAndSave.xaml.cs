/*
 * Edits, scores, saves, copies and deletes asbestos risk assessments for one property on this
 * page, and keeps the on-screen list of assessments in step. The picker handlers store a chosen
 * description in objData and then call CalculateAsbestosScores, which asks objModule to recompute
 * and then writes every score, total and cost back to the controls. Saving copies the editor
 * values into objData and objDataAttachment, validates them, saves the asbestos record first and
 * the photo attachment second, then updates or extends lstAsbestos. The bAppend flag and
 * objSelectedItem, set by ClearScreen and used by most handlers, decide whether a save creates a
 * new record or updates the selected one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core.Modules;
using DralaVio.ViewModels;
using Microsoft.AppCenter.Crashes;
using Plugin.Media;
using Plugin.Media.Abstractions;
using SignaturePad.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
	public partial class ModuleAsbestosPage : ContentPage
	{
        /// <summary>
        /// Lists every lookup entry for this category and factor with its score appended, and lets
        /// the user pick one. The picked text has its score stripped before it goes into
        /// PADescription5. PAScore5 is not set here; the recalculation that follows refreshes
        /// objData and redraws every score field.
        /// </summary>
        protected async void btnPADescription5_OnButtonClicked(object sender, EventArgs e)
        {
            IList<EntityLookupAsbestosPriority> lst = objModule.FindLookupAsbestosPriorityList("Human exposure potential", "Number of occupants");
            var lstFormattedWithScores = new List<string>();
            foreach (var obj in lst)
            {
                lstFormattedWithScores.Add(FormatPADescription_AddScore(obj.ShortDescription, obj.Score));
            }
            var labels = lstFormattedWithScores.ToArray();
	        // The current value is formatted the same way as the labels, so it has the same text
	        // form as its option in the list when the stored score matches.
	        string strInitial = FormatPADescription_AddScore(objData.PADescription5, objData.PAScore5);
            string strResult = await UserInterface.ActionSheet_SelectBulleted("SELECT THE NUMBER OF OCCUPANTS", strInitial, labels);
            // A cancelled or invalid choice leaves objData untouched and skips the recalculation.
            if (UserInterface.IsActionValid(strResult))
            {
				objData.PADescription5 = FormatPADescription_RemoveScore(strResult);
				CalculateAsbestosScores();
            }
		}

		/// <summary>
		/// Same pattern as the occupants picker, for the frequency of use of the area, writing
		/// PADescription6.
		/// </summary>
		protected async void btnPADescription6_OnButtonClicked(object sender, EventArgs e)
		{
			IList<EntityLookupAsbestosPriority> lst = objModule.FindLookupAsbestosPriorityList("Human exposure potential", "Frequency of use of area");
			var lstFormattedWithScores = new List<string>();
			foreach (var obj in lst)
			{
				lstFormattedWithScores.Add(FormatPADescription_AddScore(obj.ShortDescription, obj.Score));
			}
			var labels = lstFormattedWithScores.ToArray();
			string strInitial = FormatPADescription_AddScore(objData.PADescription6, objData.PAScore6);
			string strResult = await UserInterface.ActionSheet_SelectBulleted("SELECT THE FREQUENCY OF USE OF THE AREA", strInitial, labels);
			if (UserInterface.IsActionValid(strResult))
			{
				objData.PADescription6 = FormatPADescription_RemoveScore(strResult);
				CalculateAsbestosScores();
			}
		}

		/// <summary>
		/// Same pattern, for the average time the area is in use, writing PADescription7.
		/// </summary>
		protected async void btnPADescription7_OnButtonClicked(object sender, EventArgs e)
		{
			IList<EntityLookupAsbestosPriority> lst = objModule.FindLookupAsbestosPriorityList("Human exposure potential", "Average time area is in use");
			var lstFormattedWithScores = new List<string>();
			foreach (var obj in lst)
			{
				lstFormattedWithScores.Add(FormatPADescription_AddScore(obj.ShortDescription, obj.Score));
			}
			var labels = lstFormattedWithScores.ToArray();
			string strInitial = FormatPADescription_AddScore(objData.PADescription7, objData.PAScore7);
			string strResult = await UserInterface.ActionSheet_SelectBulleted("SELECT THE AVERAGE TIME THE AREA IS IN USE", strInitial, labels);
			if (UserInterface.IsActionValid(strResult))
			{
				objData.PADescription7 = FormatPADescription_RemoveScore(strResult);
				CalculateAsbestosScores();
			}
		}

		/// <summary>
		/// Same pattern, but from the maintenance activity category, for the type of maintenance
		/// activity, writing PADescription8.
		/// </summary>
		protected async void btnPADescription8_OnButtonClicked(object sender, EventArgs e)
		{
			IList<EntityLookupAsbestosPriority> lst = objModule.FindLookupAsbestosPriorityList("Maintenance activity", "Type of maintenance activity");
			var lstFormattedWithScores = new List<string>();
			foreach (var obj in lst)
			{
				lstFormattedWithScores.Add(FormatPADescription_AddScore(obj.ShortDescription, obj.Score));
			}
			var labels = lstFormattedWithScores.ToArray();
			string strInitial = FormatPADescription_AddScore(objData.PADescription8, objData.PAScore8);
			string strResult = await UserInterface.ActionSheet_SelectBulleted("SELECT THE TYPE OF MAINTENANCE ACTIVITY", strInitial, labels);
			if (UserInterface.IsActionValid(strResult))
			{
				objData.PADescription8 = FormatPADescription_RemoveScore(strResult);
				CalculateAsbestosScores();
			}
		}

		/// <summary>
		/// Same pattern, for the frequency of maintenance activity, writing PADescription9.
		/// </summary>
		protected async void btnPADescription9_OnButtonClicked(object sender, EventArgs e)
		{
			IList<EntityLookupAsbestosPriority> lst = objModule.FindLookupAsbestosPriorityList("Maintenance activity", "Frequency of maintenance activity");
			var lstFormattedWithScores = new List<string>();
			foreach (var obj in lst)
			{
				lstFormattedWithScores.Add(FormatPADescription_AddScore(obj.ShortDescription, obj.Score));
			}
			var labels = lstFormattedWithScores.ToArray();
			string strInitial = FormatPADescription_AddScore(objData.PADescription9, objData.PAScore9);
			string strResult = await UserInterface.ActionSheet_SelectBulleted("SELECT THE FREQUENCY OF MAINTENANCE ACTIVITY", strInitial, labels);
			if (UserInterface.IsActionValid(strResult))
			{
				objData.PADescription9 = FormatPADescription_RemoveScore(strResult);
				CalculateAsbestosScores();
			}
		}

		// ===

		protected void CalculateAsbestosScores()
		{
			// objData is passed by ref, so the module can update or replace it. Every line below
			// reads objData after this call, so the call must come first or the screen would show
			// stale values.
			objModule.CalculateAsbestosScores(ref objData);

			btnMADescription1.Text = objData.MADescription1;
			btnMADescription2.Text = objData.MADescription2;
			btnMADescription3.Text = objData.MADescription3;
			btnMADescription4.Text = objData.MADescription4;

			btnPADescription1.Text = objData.PADescription1;
			btnPADescription2.Text = objData.PADescription2;
			btnPADescription3.Text = objData.PADescription3;
			btnPADescription4.Text = objData.PADescription4;
			btnPADescription5.Text = objData.PADescription5;
			btnPADescription6.Text = objData.PADescription6;
			btnPADescription7.Text = objData.PADescription7;
			btnPADescription8.Text = objData.PADescription8;
			btnPADescription9.Text = objData.PADescription9;

			entMAScore1.Text = objData.MAScore1.ToString();
			entMAScore2.Text = objData.MAScore2.ToString();
			entMAScore3.Text = objData.MAScore3.ToString();
			entMAScore4.Text = objData.MAScore4.ToString();

			entPAScore1.Text = objData.PAScore1.ToString();
			entPAScore2.Text = objData.PAScore2.ToString();
			entPAScore3.Text = objData.PAScore3.ToString();
			entPAScore4.Text = objData.PAScore4.ToString();
			entPAScore5.Text = objData.PAScore5.ToString();
			entPAScore6.Text = objData.PAScore6.ToString();
			entPAScore7.Text = objData.PAScore7.ToString();
			entPAScore8.Text = objData.PAScore8.ToString();
			entPAScore9.Text = objData.PAScore9.ToString();
			lblMATotal.Text = objData.MATotal.ToString();
			// Shows the sum as a formula built from the first priority score and three subtotals.
			// For example, PAScore1 = 2 with subtotals 1, 3 and 0 gives "Priority Assessment Score
			// = (2 + 1 + 3 + 0)".
			lblPATotalPrompt.Text = "Priority Assessment Score = (" + objData.PAScore1.ToString() + " + " + objData.PASubTotal2.ToString() + " + " + objData.PASubTotal3.ToString() + " + " + objData.PASubTotal4.ToString() + ")";
			lblPATotal.Text = objData.PATotal.ToString();

			btnUOM.Text = objData.UOM;
			entUnitCostEstimatedMinimum.Text = objData.UnitCostEstimatedMinimum.ToString();
			entUnitCostEstimatedMaximum.Text = objData.UnitCostEstimatedMaximum.ToString();
			entTotalCostEstimatedMinimum.Text = objData.TotalCostEstimatedMinimum.ToString();
			entTotalCostEstimatedMaximum.Text = objData.TotalCostEstimatedMaximum.ToString();

			// The risk labels get their raw values here. FormatRAScore then wraps them, so it has
			// to run after these two lines.
			lblRATotal.Text = objData.RATotal.ToString();
			lblRAFactor.Text = objData.RAFactor;
            FormatRAScore();
        }

        /// <summary>
        /// Colours both risk labels from RAFactor and then decorates their current text. Low, and
        /// any factor not listed (blank included), uses the pass colour; Medium uses the neutral
        /// colour; High and V High use the fail colour. Example: RATotal 14 with factor "High"
        /// gives " Score=14 " and " High Risk " in the fail colour.
        /// </summary>
        protected void FormatRAScore()
        {
            Color objColor;
            if (objData.RAFactor == "Low")
            {
                objColor = UserInterface.objColorPass;
            }
            else if (objData.RAFactor == "Medium")
            {
                objColor = UserInterface.objColorNeutral;
            }
            else if (objData.RAFactor == "High" || objData.RAFactor == "V High")
            {
                objColor = UserInterface.objColorFail;
            }
            else
            {
                objColor = UserInterface.objColorPass;
            }
            lblRATotal.TextColor = objColor;
            lblRAFactor.TextColor = objColor;
            // A total of zero or less, or a blank factor, replaces both labels with the no-risk
            // text but keeps the colour chosen above.
            if (objData.RATotal>0 && !String.IsNullOrWhiteSpace(objData.RAFactor))
			{
                lblRATotal.Text = " Score=" + lblRATotal.Text + " ";
				lblRAFactor.Text = " " + lblRAFactor.Text + " Risk ";
			}
			else
			{
                lblRATotal.Text = " Score=0 ";
                lblRAFactor.Text = " No Risk ";
            }
        }

        // ===

		protected async void btnUOM_OnButtonClicked(object sender, EventArgs e)
		{
			string strInitial = objData.UOM;
			// Only these three units can be chosen. Choosing one does not trigger a recalculation;
			// totals update at the next quantity change or picker choice.
			string strResult = await UserInterface.ActionSheet_SelectBulleted("SELECT A UNIT OF MEASURE", strInitial, new[] { "No", "M2", "LM" });
			if (UserInterface.IsActionValid(strResult))
			{
				btnUOM.Text = strResult;
				objData.UOM = strResult;
			}
		}

		/// <summary>
		/// Runs on every keystroke in the quantity entry. Blank text gives 0, and TryParse also
		/// leaves 0 for text that is not a whole number. For example, "12a" stores Quantity 0,
		/// while "12" stores 12; each case then recalculates the costs and scores.
		/// </summary>
		protected void entQuantity_TextChanged(object sender, TextChangedEventArgs e)
		{
			int nQty = 0;
			if (string.IsNullOrWhiteSpace(entQuantity.Text))
			{
				nQty = 0;
			}
			else
			{
				int.TryParse(entQuantity.Text, out nQty);
			}
			objData.Quantity = nQty;
			CalculateAsbestosScores();
		}

        // ===
        protected async void btnVoiceRecorder_OnButtonClicked(object sender, EventArgs e)
        {
            // The sender is assumed to be a ButtonEx. Only the button named btnComments maps to an
            // editor. A recognised phrase from any other button is still spoken back but is not
            // added to any text.
            var objClickedButton = (ButtonEx)sender;
            var objEditor = (EditorEx)null;
            string strName = objClickedButton.Name;
            string strResult = await UserInterface.VoiceRecording_Start(false);
            if (!string.IsNullOrWhiteSpace(strResult))
            {
                if (strName == "btnComments") {objEditor = edComments;}

                if (objEditor != null)
                {
                    objEditor.Text = UserInterface.VoiceRecorder_BuildText(objEditor.Text, strResult);
                }

                //  Process the results.
                UserInterface.Speek(strResult);
            }
        }
        // ===
        private async void btnTakePhoto_OnButtonClicked(object sender, EventArgs e)
        {
            // Forces the shared photo settings to full size and full quality before capture. These
            // are General values, so they stay in force for later captures elsewhere. The returned
            // file name goes into edFileName, which SetDataPhoto reads at save time.
            General.PhotoRestrictions = true;
            General.PhotoSize = "Full Size (100%)";
            General.PhotoQuality = "100%";
            string strReturnedFileName = await UserInterface.CrossMedia_TakePhoto(imgPhoto, 0);
            edFileName.Text = strReturnedFileName;
            //  End of Method
        }

        private async void btnSelectPhoto_OnButtonClicked(object sender, EventArgs e)
        {
            // Unlike taking a photo, selecting one leaves the shared photo settings as they are.
            string strReturnedFileName = await UserInterface.CrossMedia_SelectPhoto(imgPhoto, 0);
            edFileName.Text = strReturnedFileName;
            //  End of Method
        }
        // ===

        protected void btnNew_OnButtonClicked(object sender, EventArgs e)
		{
			// The order matters. ClearScreen sets bAppend to true and clears the selection.
			// ClearPhoto then reads bAppend to give the attachment reference id 0. EnableControls
			// then disables Copy and Delete because the page is now in append mode.
			ClearScreen();
			ClearPhoto();
			EnableControls();
			btnNav1_Clicked();
        }

		protected void btnSave_OnButtonClicked(object sender, EventArgs e)
		{
			// The saved file name is read after SaveData because SetDataPhoto copies the editor
			// text into objDataAttachment during the save.
			var objItem = new AsbestosCellData();
            bool bAttachmentSaved = false;

			bool bValid = SaveData(false, ref bAttachmentSaved);
			string strSavedFileName = objDataAttachment.FileName;
			if (bValid)
			{
                // In append mode a new cell is added to the list and the screen is reset. The next
                // save therefore appends again instead of overwriting the record just saved.
                if (bAppend)
				{
					objItem.PropertyId = objData.PropertyId;
					objItem.AsbestosId = objData.Id;
					objItem.SampleID = objData.SampleID;
					objItem.SampleType = objData.SampleType;
					objItem.SampleResults = objData.SampleResults;
					objItem.Location1 = objData.Location1;
					objItem.Location2 = objData.Location2;
					objItem.ElementType = objData.ElementType;
					objItem.LargeText = LargeText;
                    lstAsbestos.Add(objItem);
                    btnNew_OnButtonClicked(new Object(), new EventArgs());
                }
				else
				{
					// When editing, the selected cell is updated in place, so the list shows the
					// new values without being rebuilt.
					objSelectedItem.PropertyId = objData.PropertyId;
					objSelectedItem.AsbestosId = objData.Id;
					objSelectedItem.SampleID = objData.SampleID;
					objSelectedItem.SampleType = objData.SampleType;
					objSelectedItem.SampleResults = objData.SampleResults;
					objSelectedItem.Location1 = objData.Location1;
					objSelectedItem.Location2 = objData.Location2;
					objSelectedItem.ElementType = objData.ElementType;
					objSelectedItem.LargeText = LargeText;
                }

                //  RE>FRESH THE ADDRESS LIST TOO.
                if (General.AddressListShowStats)
                {
                    DralaVio.Core.Modules.General.AddressListRefresh_SelectedItem = true;

                    //  Reload the List w/o refreshing the info off the disk.
                    if (UserInterface.MasterPage != null)
                    {
                        UserInterface.MasterPage.lvAddressList_RefreshSelectedItem();
                    }
                }

                // Stamping uses the file name captured right after SaveData and runs only when an
                // attachment was actually saved.
                if (bAttachmentSaved)
                {
                    if (General.PhotoStamp)
                    {
                        //  That a Property Photograph has been Saved.
                        //  Thus we want to stamp it with a few things.

                        //  Stamp the Image with Main Details.
                        UserInterface.StampImageFile(strSavedFileName);
                    }

                    //  Force the Photo List to Refresh.
                    General.PhotoListRefresh = true;
                }

                // The record is already saved by this point. A failure while refreshing the detail
                // page only shows an error and does not undo the save.
                try
				{
					UserInterface.DetailPage.UnselectPhoto();
					UserInterface.DetailPage.OnAppearing_Execute();

					UserInterface.NotifyLongXS("Asbestos Risk Assessment Successfully Saved.", "#347235", "#FFFFFF", true, true);
				}
				catch (Exception ex)
				{
					UserInterface.Alert_ErrorMessage("btnSave_OnButtonClicked()", strClassName, ex.Message, ex.StackTrace);
                }
            }
        }

		protected async void btnCopy_OnButtonClicked(object sender, EventArgs e)
		{
            // Copying is only offered for an existing record; in append mode the button does
            // nothing.
            if (!bAppend)
			{
				bool bOK = false;

				var objItem = new AsbestosCellData();
				bool bAttachmentSaved = false;

				bool bConfirm = await UserInterface.Alert_Confirm("You have Chosen to COPY the Selected Asbestos Risk Assessment.", "Do you wish to continue?", true);
				if (bConfirm)
				{
					// ClearPhoto runs before the save, so the copy gets a freshly initialised
					// attachment instead of the selected record's photo. SaveData(true) sets the
					// module's AsbestosId to 0, so a new record is written.
					ClearPhoto();
					bOK = SaveData(true, ref bAttachmentSaved);
				}
				if (bOK)
				{
					// The copy is inserted straight after the selected cell and then becomes the
					// selection. If the selected cell is not in the list, IndexOf returns -1,
					// giving position 0. The new cell's AsbestosId is read from objData.Id after
					// the save.
					int nPosCur = lstAsbestos.IndexOf(objSelectedItem) + 1;
					objItem.PropertyId = objData.PropertyId;
					objItem.AsbestosId = objData.Id;
					objItem.SampleID = objData.SampleID;
					objItem.SampleType = objData.SampleType;
					objItem.SampleResults = objData.SampleResults;
					objItem.Location1 = objData.Location1;
					objItem.Location2 = objData.Location2;
					objItem.ElementType = objData.ElementType;
					objItem.LargeText = LargeText;
					lstAsbestos.Insert(nPosCur, objItem);
					objSelectedItem = lstAsbestos[nPosCur];
					lvAsbestos.ScrollTo(objSelectedItem, ScrollToPosition.MakeVisible, false);
				}
			}
		}

        protected async void btnDelete_OnButtonClicked(object sender, EventArgs e)
        {
            // Deleting is only possible for an existing record. The asbestos record is removed
            // first, then the attachment loaded for it, both its row and its file on disk, then
            // the list cell. The screen is reset to a new entry afterwards.
            if (!bAppend)
			{
				bool bConfirm = await UserInterface.Alert_Confirm("You have Chosen to DELETE the Selected Asbestos Risk Assessment.", "ALL Associated Photographic Records will also be Deleted.  Do you wish to continue?", true);
				if (bConfirm)
				{
					objModule.AsbestosId = objSelectedItem.AsbestosId;
					objModule.DeleteAsbestos();

					objModule.AttachmentId = objDataAttachment.AttachmentId;
					objModule.DeleteDataAttachment();
                    // The file is deleted only when the attachment has a non-blank name.
                    if (!string.IsNullOrWhiteSpace(objDataAttachment.FileName))
                    {
                        UserInterface.FileDelete(objDataAttachment.FileName);
                    }

					lstAsbestos.Remove(objSelectedItem);
					lvAsbestos_Count();
					btnNew_OnButtonClicked(new Object(), new EventArgs());

                    //  RE>FRESH THE ADDRESS LIST TOO.
                    if (General.AddressListShowStats)
                    {
                        DralaVio.Core.Modules.General.AddressListRefresh_SelectedItem = true;

                        //  Reload the List w/o refreshing the info off the disk.
                        if (UserInterface.MasterPage != null)
                        {
                            UserInterface.MasterPage.lvAddressList_RefreshSelectedItem();
                        }
                    }

                    // The photo list is always flagged for refresh after a delete, whether or not
                    // a photo existed.
                    General.PhotoListRefresh = true;
                    try
                    {
                        UserInterface.DetailPage.UnselectPhoto();
                        UserInterface.DetailPage.OnAppearing_Execute();
                    }
                    catch (Exception ex)
                    {
                        UserInterface.Alert_ErrorMessage("btnDelete_OnButtonClicked()", strClassName, ex.Message, ex.StackTrace);
                    }
                }
            }
        }

		
		/// <summary>
		/// Opens the attachment viewer only for a saved photo: a positive attachment id and a file
		/// name and description that are not empty strings. Otherwise a notice asks the user to
		/// save first.
		/// </summary>
		protected async void OnPhoto_Tapped(object sender, EventArgs e)
        {
			bool bOK = false;

			if (objDataAttachment != null)
			{
				int nAttachmentId = objDataAttachment.AttachmentId;
				string strFileName = objDataAttachment.FileName;
				string strDescription = objDataAttachment.Description;
				if (nAttachmentId > 0 && strFileName != "" && strDescription != "")
				{
					bOK = true;
					//  Save as many values as necessary to open the Photo Edit in the SideBySide Mode with ALL Photographs.  The targeted one will be opened.
					UserInterface.SelectedAttachmentId = nAttachmentId;
					UserInterface.SelectedFileName = strFileName;
					RdSAP_994.AttachmentDescription = strDescription;

					var objCoreModule = new DralaVio.Core.Modules.Attachment(UserInterface.SelectedAddress);
					objCoreModule.AttachmentId = nAttachmentId;
					await Navigation.PushAsync(new ViewAttachmentPage(objCoreModule));
				}
			}

			if (!bOK)
			{
				UserInterface.NotifyLongSmall("You MUST First Save the Photograph before Editing.", "#9F000F", "#FFFFFF", true, true);
			}
		}

        //---

        protected void lvAsbestos_Fill()
        {
	        // Rebuilds lstAsbestos from all records of the current property. A record is kept when
	        // the filter shows all records, or when the filter text equals its SampleType for one
	        // of the five listed types. Any other filter text keeps nothing.
	        int nPropertyId = objModule.GetPropertyId();
            IList<EntityAsbestos> lst = objModule.FindAsbestosList(nPropertyId);
            var objItem = new AsbestosCellData();

            string strFilterShow = btnFilter.Text;
            lstAsbestos.Clear();
            bool bValid;
            foreach (var obj in lst)
            {
                if (strFilterShow == strShowAll)
                {
                    bValid = true;
                }
                else if (strFilterShow == "Sampled" && obj.SampleType == "Sampled")
                {
                    bValid = true;
                }
                else if (strFilterShow == "Presumed" && obj.SampleType == "Presumed")
                {
                    bValid = true;
                }
                else if (strFilterShow == "Discounted" && obj.SampleType == "Discounted")
                {
                    bValid = true;
                }
                else if (strFilterShow == "Presumed No Access" && obj.SampleType == "Presumed No Access")
                {
                    bValid = true;
                }
                else if (strFilterShow == "No Suspect Material" && obj.SampleType == "No Suspect Material")
                {
                    bValid = true;
                }
                else
                {
                    bValid = false;
                }
                if (bValid)
                {
                    // A new cell is created for each record kept, so each list entry is a separate
                    // object.
                    objItem = new AsbestosCellData();
                    objItem.PropertyId = obj.PropertyId;
                    objItem.AsbestosId = obj.Id;
                    objItem.SampleID = obj.SampleID;
			        objItem.SampleType = obj.SampleType;
			        objItem.SampleResults = obj.SampleResults;
                    objItem.Location1 = obj.Location1;
                    objItem.Location2 = obj.Location2;
                    objItem.ElementType = obj.ElementType;
			        objItem.LargeText = LargeText;
			        lstAsbestos.Add(objItem);
                }
            }
            lvAsbestos_Count();
        }

        /// <summary>
        /// Counts by enumeration and shows the result in the match label. It runs after every fill,
        /// save and delete.
        /// </summary>
        protected void lvAsbestos_Count()
        {
            int nCount = 0;
            foreach (var obj in lstAsbestos)
            {
                nCount++;
            }
            lblCountMatching.Text = "  Matching Assessments = " + nCount.ToString();
        }

        /// <summary>
        /// Copy and Delete only make sense for an existing record, so they are enabled only when
        /// not in append mode.
        /// </summary>
        protected void EnableControls()
		{
			btnNew.IsEnabled = true;
			btnSave.IsEnabled = true;
			btnCopy.IsEnabled = !bAppend;
			btnDelete.IsEnabled = !bAppend;
		}

		/// <summary>
		/// Resets the page to append mode with fresh data from the module. The consultant and
		/// surveyor names come from General, which SaveData updates after each valid save, so the
		/// last names used carry over to the next new assessment.
		/// </summary>
		protected void ClearScreen()
		{
            bAppend = true;
            objSelectedItem = null;
            lvAsbestos.SelectedItem = null;

            objData = objModule.InitData();
            objData.ConsultantName = General.ConsultantName;
            objData.SurveyorName = General.SurveyorName;
            ShowData();
            FormatRAScore();
			// Review dates are shown in read-only entries; their date pickers stay hidden on a new
			// entry.
			lblLastReviewDate.IsEnabled = false;
			dpLastReviewDate.IsVisible = false;
			entLastReviewDate.IsVisible = true;
			lblNextReviewDate.IsEnabled = false;
			dpNextReviewDate.IsVisible = false;
			entNextReviewDate.IsVisible = true;
		}

        /// <summary>
        /// Starts a blank attachment. When editing, it links the attachment to the selected
        /// record's AsbestosId; in append mode this needs objSelectedItem only when bAppend is
        /// false. The image is cleared between forced collections, and any failure is reported
        /// rather than thrown.
        /// </summary>
        protected void ClearPhoto()
        {
            try
            {
                objDataAttachment = objModule.InitDataAttachment();
                if (!bAppend)
                {
                    objDataAttachment.ReferenceId = objSelectedItem.AsbestosId;
                }
                else
                {
                    //  Set 0 as it will get the Property Id filled when Saved.
                    objDataAttachment.ReferenceId = 0;
                }
                edFileName.Text = objDataAttachment.FileName;
                entDescription.Text = objDataAttachment.Description;
                GC.Collect();
                imgPhoto.Source = null;
                GC.Collect();
            }
            catch (Exception ex)
            {
                UserInterface.Alert_ErrorMessage("ClearPhoto()", strClassName, ex.Message, ex.StackTrace);
			}
        }

        private bool SaveData(bool bSaveCopy, ref bool bAttachmentSaved)
        {
            var objItem = new AsbestosCellData();
            bAttachmentSaved = false;

            // Only an update of the selected record keeps its id. A new record or a copy sets the
            // module id to 0 so a new record is written.
            if (!bAppend && !bSaveCopy)
			{
				objModule.AsbestosId = objSelectedItem.AsbestosId;
            }
            else
            {
                objModule.AsbestosId = 0;
            }
            // Both copies from the controls must happen before ValidateData, which checks the
            // copied values.
            SetData();
            SetDataPhoto();

            bool bValid = ValidateData();
            if (bValid)
            {

                //  WE ARE SAVING THE ASBESTOS INFO FIRST BECAUSE WE MIGHT NOT HAVE AN ID UNTIL IT IS SAVED.

                objModule.SaveDataAsbestos(ref objData);

                //  Save the modified Photograph.

                if (!string.IsNullOrWhiteSpace(objDataAttachment.FileName) && !string.IsNullOrWhiteSpace(objDataAttachment.Description))
                {
                    bAttachmentSaved = true;

                    objModule.AttachmentId = objDataAttachment.AttachmentId;

                    objDataAttachment.ReferenceId = objData.Id;
					objDataAttachment.AttachmentType = "Asbestos";
					objModule.SaveDataAttachment(ref objDataAttachment);
                }

                //  Update the General Items
                General.ConsultantName = objData.ConsultantName;
                General.SurveyorName = objData.SurveyorName;

                lvAsbestos_Count();
            }
            return bValid;
        }

		/// <summary>
		/// Copies the editor and picker values into objData field by field. Fields set through the
		/// pickers are already in objData and are not touched here.
		/// </summary>
		private void SetData()
		{
		    //  Use the local editors so that we can still Validate even after the user deletes data.

			objData.SampleID = entSampleID.Text;
			objData.Location1 = entLocation1.Text;
			objData.Location2 = entLocation2.Text;
			objData.ElementType = entElementType.Text;
			objData.ActionRequired = entActionRequired.Text;
			objData.AssessmentDate = dpAssessmentDate.Date;
			objData.ConsultantName = entConsultantName.Text;
			objData.SurveyorName = entSurveyorName.Text;
			objData.ActionTaken = entActionTaken.Text;
			objData.LastReviewDate = dpLastReviewDate.Date;
			objData.NextReviewDate = dpNextReviewDate.Date;
			objData.LicencedWork = swLicencedWork.IsToggled;
			objData.Comments = edComments.Text;
			objData.PhotographFilename = edFileName.Text;
		}

        /// <summary>
        /// Marks the attachment as changed on every save, whether or not the photo was edited.
        /// </summary>
        private void SetDataPhoto()
        {
            objDataAttachment.FileName = edFileName.Text;
            objDataAttachment.Description = entDescription.Text;
            objDataAttachment.ReferenceId = objData.Id;
            objDataAttachment.DataChanged = true;
        }
    }
}
