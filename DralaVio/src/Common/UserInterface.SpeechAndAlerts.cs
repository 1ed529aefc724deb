/*
 * Wraps device features for the shared UserInterface class: recording or picking videos, picking
 * files, opening map navigation, text-to-speech and speech-to-text, the clipboard, alert and
 * confirm dialogs, and action-sheet menus. Every dialog and sheet first calls FindCurrentPage,
 * which stores the application's main page in the shared objCurrentPage field, and shows nothing
 * when there is no main page. Alerts can speak their text through Speek while open and call
 * Speek_Finish once dismissed. Action-sheet helpers treat any option equal to or ending with a
 * separator string as a divider and reshow the sheet when one is tapped, and IsActionValid applies
 * the same test to a returned choice. Most helpers catch errors and report them or fall back to a
 * cancel, false or empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Plugin.ExternalMaps;
using Plugin.ExternalMaps.Abstractions;
using Plugin.FilePicker;
using Plugin.FilePicker.Abstractions;

using DralaVio.Core;
using DralaVio.Core.Dependency;

using DralaVio.Access;
using DralaVio.Pages;
using DralaVio.Common;

#region Common NameSpace

namespace DralaVio.Common
{    
	public partial class UserInterface
	{
		/// <summary>
		/// Runs as async void, so callers get control back at the first await and cannot wait for
		/// the recording; the result arrives only by setting entFileName.Text.
		/// </summary>
		public static async void CrossMedia_TakeVideo(EntryEx entFileName)
		{
			try
			{
				// Nothing happens, and no alert is shown here, when camera and storage permission
				// is not granted.
				if (await CrossMedia_CheckPermission_CameraAndStorage())
				{
					if (CrossMedia_IsTakeVideoAvailable())
					{
						// The movies folder is created before capture so that FileCopy below has a
						// destination.
						FolderCreateMovies();

						await CrossMedia.Current.Initialize();

						// Device.OnPlatform takes iOS, Android and Windows values in that order,
						// so the front camera is the default only on Android and the rear camera
						// elsewhere; recordings are requested at high quality with a one-minute
						// length.
						var objStoreVideoOptions = new StoreVideoOptions
						{
							DefaultCamera = Xamarin.Forms.Device.OnPlatform<CameraDevice>(CameraDevice.Rear, CameraDevice.Front, CameraDevice.Rear),
							Directory = "LifespanHousingMobileX",
							Quality = VideoQuality.High,
							DesiredLength = TimeSpan.FromMinutes(1),
							SaveToAlbum = Core.Modules.General.PhotoAlbum
						};

						// The using block disposes the media file only after the copy has run.
						using (var objMediaFile = await CrossMedia.Current.TakeVideoAsync(objStoreVideoOptions))
						{
							// A null result means no file was produced, so the entry is left
							// unchanged.
							if (objMediaFile != null)
							{
								string strOldFilename = objMediaFile.Path;
								string strNewFilename = ChangeMediaFilename(MediaType.Movie, strOldFilename);
								// The entry receives the destination path before the copy runs, so
								// it holds that path even if FileCopy then throws into the catch
								// below.
								entFileName.Text = strNewFilename;
								FileCopy(strOldFilename, strNewFilename);
							}

						} // using (var mediaFile = await CrossMedia.Current

					} // if (CrossMedia_IsTakeVideoAvailable
					else
					{
						Alert("The Video Camera is Currently NOT Accessible.", true);
					}

				} // if (CrossMedia_CheckPermission_CameraAndStorage())

			} // try

			catch (Exception error)
			{
				Alert_ErrorMessage("CrossMedia_TakeVideo", "UserInterface.cs", error.Message, error.StackTrace);
			}

		} // CrossMedia_TakeVideo()

		/// <summary>
		/// Same flow as CrossMedia_TakeVideo but picks an existing video, needing only
		/// photo-library permission and not creating the movies folder first.
		/// </summary>
		public static async void CrossMedia_SelectVideo(EntryEx entFileName)
		{
			try
			{
				if (await CrossMedia_CheckPermission_Photos())
				{
					if (CrossMedia_IsSelectVideoAvailable())
					{
						await CrossMedia.Current.Initialize();
						var objMediaFile = await CrossMedia.Current.PickVideoAsync();
						if (objMediaFile != null)
						{
							string strOldFilename = objMediaFile.Path;
							string strNewFilename = ChangeMediaFilename(MediaType.Movie, strOldFilename);
							entFileName.Text = strNewFilename;
							FileCopy(strOldFilename, strNewFilename);
						}

					} // (CrossMedia_IsSelectVideoAvailable())
					else
					{
						Alert("The Video Gallery is Currently NOT Accessible.", true);
					}

				} // if (CrossMedia_CheckPermission_Photos())
			}

			catch (Exception error)
			{
				Alert_ErrorMessage("CrossMedia_SelectVideo", "UserInterface.cs", error.Message, error.StackTrace);
			}

		} // CrossMedia_SelectVideo()

		/// <summary>
		/// Builds the destination path for a captured or picked file: the file name is moved into
		/// the movies folder for MediaType.Movie, otherwise into the images folder, and a numeric
		/// "_n" suffix before the extension is removed. For example, with intWidthNext at 3 or
		/// more, "abc/VID_2.mp4" becomes the movies folder path + "/VID.mp4".
		/// </summary>
		public static string ChangeMediaFilename(MediaType intMediaType, string strOldFilename)
		{
			// Only these two extensions are matched, so a suffix on a file with any other
			// extension is left in place.
			string strOldFileExtension = (intMediaType == MediaType.Movie ? ".mp4" : ".jpg");
			// Despite its name this variable holds the destination folder path, not an extension.
			string strNewFileExtension = (intMediaType == MediaType.Movie ? GetFolderPathMovies() : GetFolderPathImages());

			string strNewFilename = strNewFileExtension + "/" + GetFileName(strOldFilename);
			string strCurrentFilename;
			// Tries each suffix from intWidthNext down to 1; a number above intWidthNext stays in
			// the name.
			for (int i = intWidthNext; i >= 1; i--)
			{
				strCurrentFilename = "_" + i.ToString() + strOldFileExtension;
				strNewFilename = strNewFilename.Replace(strCurrentFilename, strOldFileExtension);
			} // for (int i = XX.intWidthNext; i >= 1; i--)

			return strNewFilename;
		}

		/// <summary>
		/// Returns the picked file's path, or null when the picker returns nothing or throws;
		/// errors are also shown in an error alert.
		/// </summary>
		public static async Task<string> CrossFilePicker_PickFile()
		{
			FileData objPickedFile = null;
			string strFileName = null;
			try
			{
				if (DeviceType_Android)
				{
					objPickedFile = await CrossFilePicker.Current.PickFile();
				}
				else
				{
					objPickedFile = await CrossFilePicker.Current.PickFile();
				}

				if (objPickedFile != null)
				{
					strFileName = objPickedFile.FilePath;
				}
			}

			catch (Exception error)
			{
				Alert_ErrorMessage("CrossFilePicker_PickFile()", "UserInterface.cs", error.Message, error.StackTrace);
			}

			return strFileName;
		}

		/// <summary>
		/// Opens external map navigation to a street and postcode and returns whether the map
		/// request succeeded; without a network connection it notifies the user and returns false
		/// without calling the maps plugin.
		/// </summary>
		private static async Task<bool> CrossExternalMaps_NavigateTo(string strStreetName, string strPostcode)
		{
			bool bRetVal = false;

			if (!NetworkConnection_IsConnected())
			{
				Notify_InvalidNetworkConnection();
				return bRetVal;
			}

			// An empty street gives the postcode alone; otherwise the label is "street, postcode",
			// e.g. "Mill Lane" and "XX1 1XX" give "Mill Lane, XX1 1XX".
			string strFullAddress = Core.Modules.General.IIf(strStreetName == "", strPostcode, strStreetName + ", " + strPostcode);
			string strCity = "";
			string strState = "";
			// City and state are left empty and the country is fixed, so the postcode carries the
			// location; the route is requested as walking.
			string strCountry = "United Kingdom";
			string strCountryCode = "GB";
			NavigationType intNavigationType = NavigationType.Walking;

			bRetVal = await CrossExternalMaps.Current.NavigateTo(strFullAddress, strStreetName, strCity, strState, strPostcode, strCountry, strCountryCode, intNavigationType);

			return bRetVal;
		}

		public static async Task<bool> CrossExternalMaps_NavigateTo_Address(string strStreetName, string strPostcode)
		{
			bool bRetVal = await CrossExternalMaps_NavigateTo(strStreetName, strPostcode);
			return bRetVal;
		}

		/// <summary>
		/// Passes an empty street so the address label is the postcode alone.
		/// </summary>
		public static async Task<bool> CrossExternalMaps_NavigateTo_Postcode(string strPostcode)
		{
			bool bRetVal = await CrossExternalMaps_NavigateTo("", strPostcode);
			return bRetVal;
		}

		/// <summary>
		/// Does nothing when speech is disabled in the general settings; the © sign is stripped
		/// before speaking.
		/// </summary>
		public static void Speek(string strText)
		{
			if (Core.Modules.General.EnableSpeech)
			{
				strText = strText.Replace("©", "");
				Xamarin.Forms.DependencyService.Get<ITextToSpeech>().Speak(strText);
			}
		}

		/// <summary>
		/// Called unconditionally, even when speech is disabled, so any speech in progress is
		/// stopped.
		/// </summary>
		public static void Speek_Finish()
		{
			Xamarin.Forms.DependencyService.Get<ITextToSpeech>().Finish();
		}

		public static bool HasMicrophone()
		{
			return Xamarin.Forms.DependencyService.Get<ISpeechToText>().HasMicrophone();
		}

		public static bool HasBluetoothHeadset()
		{
			return Xamarin.Forms.DependencyService.Get<ISpeechToText>().HasBluetoothHeadset();
		}

		/// <summary>
		/// Speech recognition is attempted only on Android; elsewhere the method returns an empty
		/// string at once.
		/// </summary>
		public static async Task<string> VoiceRecording_Start(Boolean bSelect = false)
		{
			// Returns the recognised text, or an empty string when there is no network or
			// microphone, nothing was recognised, or the user rejects or cancels the result.
			IList<string> lstSpeech = null;
			string strSpeech = "";

			if (DeviceType_Android)
			{
				bool bOK = NetworkConnection_IsConnected();
				if (!bOK)
				{
					Alert_InvalidNetworkConnection_VoiceRecorder();
				}
				else
				{
					bOK = HasMicrophone();
					if (!bOK)
					{
						Alert_Microphone_NotPresent();
					}
					else
					{
						if (bSelect)
						{
							// With bSelect the recogniser returns several candidate phrases and
							// the user chooses one from an action sheet.
							lstSpeech = await Xamarin.Forms.DependencyService.Get<ISpeechToText>().SpeechToListAsync();
							Xamarin.Forms.DependencyService.Get<ISpeechToText>().Finish();
							// bOK is reset so that an empty or null candidate list falls through
							// to the "not recorded" alert below.
							bOK = false;

							if (lstSpeech != null)
							{
								if (lstSpeech.Count > 0)
								{
									bOK = true;
									string[] strActions = lstSpeech.ToArray();

									strSpeech = await UserInterface.ActionSheet_Select("SELECT THE BEST MATCH", strActions);
									// A cancel or separator choice yields an empty result instead
									// of the menu text.
									if (!IsActionValid(strSpeech))
									{
										strSpeech = "";
									}

								} // if (lstSpeech.Count > 0)
							}

							if (!bOK)
							{
								Alert_VoiceRecorder_NotRecorded();
							}

						} // if(bSelect)
						else
						{
							// Without bSelect a single phrase is recognised and the user confirms
							// it with a yes/no dialog.
							strSpeech = await Xamarin.Forms.DependencyService.Get<ISpeechToText>().SpeechToTextAsync();
							Xamarin.Forms.DependencyService.Get<ISpeechToText>().Finish();

							if (!string.IsNullOrEmpty(strSpeech))
							{
								bOK = await Alert_Confirm(strSpeech + "\n\nDo you wish to keep this Recording?");
								if (!bOK)
								{
									strSpeech = "";
								}
							}
							else
							{
								Alert_VoiceRecorder_NotRecorded();
							}

						} // else -- if(bSelect)

					} // else -- if (!bOK)

				} // else -- if (!bOK)

			} // if (DeviceType_Android)

			return strSpeech;
		}

		/// <summary>
		/// Appends a dictated phrase to existing text and ends it with punctuation; strText and
		/// strSpeech must not be null. For example, text "Roof leaks." and speech "where is the
		/// boiler" give "Roof leaks.  Where is the boiler?".
		/// </summary>
		public static string VoiceRecorder_BuildText(string strText, string strSpeech)
		{
			string strR = "";
			string strCurrentWord_4 = "";
			string strCurrentWord_5 = "";
			string strCurrentWord_6 = "";

			// -----------------------------------------------------------
			// buildSpeekText =============================================
			// -----------------------------------------------------------
			if (strText.Length >= 1)
			{
				strR = Core.Modules.General.Right(strText, 1);
				// After a sentence-ending mark the phrase starts a new sentence: two spaces and a
				// capitalised first letter; otherwise it continues the sentence after one space.
				if ((strR == ".") || (strR == "?") || (strR == "!"))
				{
					strText = strText + "  ";
					strText = strText + Core.Modules.General.Capitalise(strSpeech);
				}
				else
				{
					strText = strText + " ";
					strText = strText + strSpeech;
				}
			}
			else
			{
				// Empty existing text means the phrase opens the text, so it is capitalised with
				// no leading space.
				strText = strText + Core.Modules.General.Capitalise(strSpeech);
			}

			if (strSpeech.Length >= 1)
			{
				strR = Core.Modules.General.Right(strSpeech, 1);
				// A phrase already ending in . ? ! or , is left as dictated.
				if ((strR != ".") && (strR != "?") && (strR != "!") && (strR != ","))
				{
					// The prefixes include the trailing space so only whole question words match:
					// "where is" matches, while "whereas" or a lone "what" does not and gets a
					// full stop.
					if (strSpeech.Length >= 4) { strCurrentWord_4 = Core.Modules.General.Left(strSpeech.ToLower(), 4); } else { strCurrentWord_4 = ""; }
					if (strSpeech.Length >= 5) { strCurrentWord_5 = Core.Modules.General.Left(strSpeech.ToLower(), 5); } else { strCurrentWord_5 = ""; }
					if (strSpeech.Length >= 6) { strCurrentWord_6 = Core.Modules.General.Left(strSpeech.ToLower(), 6); } else { strCurrentWord_6 = ""; }

					// The test uses the lower-cased original phrase, so the capitalisation applied
					// above does not affect it.
					if ((strCurrentWord_5 == "what ") || (strCurrentWord_6 == "where ") || (strCurrentWord_6 == "which ") ||
							(strCurrentWord_4 == "who ") || (strCurrentWord_5 == "whom " ) || (strCurrentWord_6 == "whose ") ||
							(strCurrentWord_4 == "why ") || (strCurrentWord_4 == "how "))
					{
						strText = strText + "?";
					}
					else
					{
						strText = strText + ".";
					}

				} // if ( (strR != ".") && (strR != "?") && (strR != "!") && (strR != ",") )
			}

			return strText;
		}

		public static void SetClipboardText(string strText)
		{
			Xamarin.Forms.DependencyService.Get<IClipboard>().SetClipboardText(strText);
		}

		public static void ClearClipboardText()
		{
			// Clearing is done by setting the clipboard to an empty string.
			SetClipboardText("");
		}

		public static string GetClipboardText()
		{
			return Xamarin.Forms.DependencyService.Get<IClipboard>().GetClipboardText();
		}

		public static void CloseApp()
		{
			// Speech is stopped before the app is closed.
			Speek_Finish();
			Xamarin.Forms.DependencyService.Get<ICloseApp>().closeApp();
		}

		/// <summary>
		/// Refreshes the shared objCurrentPage from the application's main page; every alert and
		/// action sheet here calls this first and shows nothing when it returns false.
		/// </summary>
		private static bool FindCurrentPage()
		{
			bool bRetVal = true;

			if (Xamarin.Forms.Application.Current.MainPage != null)
			{
				objCurrentPage = Xamarin.Forms.Application.Current.MainPage;
			}
			else
			{
				bRetVal = false;
			}

			return bRetVal;
		}

		/// <summary>
		/// The subscript form of a single digit, as in CO₂.
		/// </summary>
		public static string UnicodeSubscript(int intDigit)
		{
			// Subscript digits are consecutive from U+2080, so intDigit 2 gives U+2082; only 0 to
			// 9 produce digits, other values give neighbouring characters.
			return ((char)(0x2080 + intDigit)).ToString();
		}

		/// <summary>
		/// Each separator getter picks a platform-specific string; the action-sheet helpers
		/// recognise all of these variants by equality or suffix.
		/// </summary>
		public static string GetAction_Separator()
		{
			return Xamarin.Forms.Device.OnPlatform<string>("───────────────", strAction_Separator, strAction_Separator);
		}

		public static string GetAction_Separator_Short()
		{
			return Xamarin.Forms.Device.OnPlatform<string>(strAction_Separator_Short_iOS, "───────────────", "───────────────");
		}

		public static string GetAction_Separator_VeryShort()
		{
			return Xamarin.Forms.Device.OnPlatform<string>(strAction_Separator_VeryShort_iOS, strAction_Separator_VeryShort, strAction_Separator_VeryShort);
		}

		/// <summary>
		/// Speaks the title and message, waits for the OK button, then stops speech so reading does
		/// not continue after dismissal; any exception is swallowed so the alert never throws to
		/// the caller.
		/// </summary>
		public static async void Alert(string strTitle, string strMessage, bool bSpeak = true)
		{
			try
			{
				if (FindCurrentPage())
				{
					if (bSpeak) { Speek(strTitle + "  " + strMessage); }
					await objCurrentPage.DisplayAlert(strTitle, strMessage, strAction_OK);
					Speek_Finish();
				}
			}

			catch (Exception)
			{
			}

		} // Alert()

		/// <summary>
		/// Same as the titled overload but uses the application title and speaks only the message.
		/// </summary>
		public static async void Alert(string strMessage, bool bSpeak = true)
		{
			try
			{
				if (FindCurrentPage())
				{
					if (bSpeak) { Speek(strMessage); }
					await objCurrentPage.DisplayAlert(strAppTitle, strMessage, strAction_OK);
					Speek_Finish();
				}
			}

			catch (Exception)
			{
			}

		} // Alert()

		public static void DeleteDatabase()
		{
			// Find out where your SQLlite database is located and delete it.
			FileDelete(DependencyService.Get<ISQLite>().GetDatabasePath("dralavio.db"));
		}

		/// <summary>
		/// Opening the database with true is expected to create it; its error message and stack
		/// trace are read before Dispose, and an error alert is shown only when both are non-null.
		/// </summary>
		public static void CreateDatabase()
		{
			DralaVioDatabase objDralaVioDatabase = new DralaVioDatabase(true);
			string strErrorMessageCreateDatabase = objDralaVioDatabase.GetErrorMessage();
			string strStackTraceCreateDatabase = objDralaVioDatabase.GetStackTrace();
			objDralaVioDatabase.Dispose();

			if ((strErrorMessageCreateDatabase != null) && (strStackTraceCreateDatabase != null))
			{
				Alert_ErrorMessage("CreateDatabase()", "DralaVioDatabase.cs", strErrorMessageCreateDatabase, strStackTraceCreateDatabase);
			}
		}

		/// <summary>
		/// The version is left empty when no IServiceUtility is registered; the user name and
		/// company come from the logged-in user.
		/// </summary>
		public static void Alert_About()
		{
			IServiceUtility objIServiceUtility = Xamarin.Forms.DependencyService.Get<IServiceUtility>();

			string strAppVersion = "";
			if (objIServiceUtility != null)
			{
				strAppVersion = objIServiceUtility.AppVersion();
			}

			string strAppName = "DralaVio (for Housing)";
			string strMsg = "";

			strMsg += String.Format("UserName: {0} ({1})\n", Core.User.LoggedInUser.Username, Core.User.LoggedInUser.CompanyName);
			strMsg += String.Format("Version {0} ({1})\n", strAppVersion, Core.Config.Label);

			strMsg += "(Designed for: " + Xamarin.Forms.Device.OnPlatform<string>(strAppleIPAD, strAndroidTablet, strWindowsTablet) + ") \n";
			strMsg += "Last Modified: 24/01/2023 \n";
			strMsg += "\n";
			strMsg += "Copyright © 2016-2023 \n";
			strMsg += "JalroVel Ltd";
			// The photograph restrictions note is appended only when the general PhotoRestrictions
			// setting is on.
			if (Core.Modules.General.PhotoRestrictions)
			{
				strMsg += "\n";
				strMsg += GetAction_Separator() + "\n";
				strMsg += "NOTE - This Software Enforces the following Photographic Restrictions:-\n";
				strMsg += "\n";
				strMsg += strAction_PrefixSelected + "Photograph Size = Small (25% of Native Height and 25% of Native Width.  EXAMPLE: A photograph taken with an 8.0 megapixel camera will be downsampled and saved as a 0.5 megapixel image)\n";
				strMsg += "\n";
				strMsg += strAction_PrefixSelected + "Photograph Quality = Highest (100%)\n";
			}

			Alert(strAppName, strMsg);

		} // About()

		/// <summary>
		/// strPCDF and strED are shown verbatim as the product database and external definitions
		/// labels.
		/// </summary>
		public static void Alert_About_Energy(string strPCDF, string strED)
		{
			string strMsgHeader = "DralaVio (for Housing) \nENERGY ASSESSMENT & OCCUPANCY ASSESSMENT";
			string strMsgBody = "";
			strMsgBody += "Methodology Used:- \n";
			strMsgBody += "- RdSAP 2012 (Worksheet 9.94) \n";
			strMsgBody += "- Occupancy Assessment (9.92) \n";
			strMsgBody += "\n";

			strMsgBody += "(Designed for: " + Xamarin.Forms.Device.OnPlatform<string>(strAppleIPAD, strAndroidTablet, strWindowsTablet) + ") \n";
			strMsgBody += "Last Modified: 24/01/2023 \n";
			strMsgBody += "\n";
			strMsgBody += "Copyright © 2016-2023 \n";
			strMsgBody += "JalroVel Ltd\n";
			strMsgBody += "\n";
			strMsgBody += GetAction_Separator() + "\n";
			strMsgBody += "Product Database: " + strPCDF + "\n";
			strMsgBody += "\n";
			strMsgBody += "External Definitions: " + strED;

			Alert(strMsgHeader, strMsgBody);

		} // About_Energy()

		public static void Alert_WorkInProgress()
		{
			Alert(strAlert_WorkInProgress);
		}

		/// <summary>
		/// Device.OnPlatform selects the iOS, Android or Windows wording in that order.
		/// </summary>
		public static void Alert_InvalidNetworkConnection()
		{
			Alert(Xamarin.Forms.Device.OnPlatform<string>(strAlert_InvalidNetworkConnection_IOS, strAlert_InvalidNetworkConnection_Android, strAlert_InvalidNetworkConnection_WinPhone));
		}

		public static void Alert_InvalidNetworkConnection_VoiceRecorder()
		{
			Alert(strAlert_InvalidNetworkConnection_Android_VoiceRecorder);
		}

		public static void Alert_InvalidURL()
		{
			Alert(strAlert_InvalidURL);
		}

		public static void Alert_InvalidLogin()
		{
			Alert(strAlert_InvalidLogin);
		}

		public static void Alert_VoiceRecorder_NotRecorded()
		{
			Alert(strAlert_VoiceRecorder_NotRecorded);
		}

		public static void Alert_Microphone_NotPresent()
		{
			Alert(strAlert_Microphone_NotPresent);
		}

		/// <summary>
		/// The error text is not spoken; because Alert is async void, logging runs as soon as the
		/// dialog is shown, not after it is dismissed.
		/// </summary>
		public static void Alert_ErrorMessage(string strMethodName, string strClassName, string strErrorMessage, string strStackTrace)
		{
			string strLogMessage = "The following Error has Occurred in [" + strMethodName +
														 " in " + strClassName + "]:-" + "\n" + "\n" +
														 strErrorMessage + "\n" + "\n" +
														 strStackTrace;
			Alert(strLogMessage, false);
			Log.Error(strLogMessage);
		}

		/// <summary>
		/// Returns true only when the user taps Yes; no current page, or any exception, gives
		/// false.
		/// </summary>
		public static async Task<bool> Alert_Confirm(string strTitle, string strMessage, bool bSpeak = true)
		{
			bool bRetVal = false;
			try
			{
				if (FindCurrentPage())
				{
					if (bSpeak) { Speek(strTitle + "  " + strMessage); }
					bRetVal = await objCurrentPage.DisplayAlert(strTitle, strMessage, strAction_Yes, strAction_No);
					Speek_Finish();
				}
			}

			catch (Exception)
			{
				bRetVal = false;
			}

			return bRetVal;
		}

		/// <summary>
		/// Same as the titled overload but uses the application title and speaks only the message.
		/// </summary>
		public static async Task<bool> Alert_Confirm(string strMessage, bool bSpeak = true)
		{
			bool bRetVal = false;
			try
			{
				if (FindCurrentPage())
				{
					if (bSpeak) { Speek(strMessage); }
					bRetVal = await objCurrentPage.DisplayAlert(strAppTitle, strMessage, strAction_Yes, strAction_No);
					Speek_Finish();
				}
			}

			catch (Exception)
			{
				bRetVal = false;
			}

			return bRetVal;
		}

		public static void Alert_InvalidNetworkConnection_Sync()
		{
			Alert(Xamarin.Forms.Device.OnPlatform<string>(strAlert_InvalidNetworkConnection_Sync_IOS, strAlert_InvalidNetworkConnection_Sync_Android, strAlert_InvalidNetworkConnection_Sync_WinPhone));
		}

		/// <summary>
		/// Shows a menu and returns the chosen option text, strAction_Cancel on cancel, when there
		/// is no current page, or on any error.
		/// </summary>
		public static async Task<string> ActionSheet_Select(string strTitle, params string[] aOptions)
		{
			string strSelectedOption = strAction_Cancel;

			if (DeviceType_iOS)
			{
				// Setting the title to null shows the sheet with no header on iOS.
				strTitle = null; // Don't display a header - not valid on iOS
			}

			try
			{
				do
				{
					if (FindCurrentPage() == false)
					{
						break;
					}

					// Tapping a separator reshows the sheet, so separators act as unselectable
					// dividers; a null result makes EndsWith throw and the catch returns
					// strAction_Cancel.
					strSelectedOption = await objCurrentPage.DisplayActionSheet(strTitle, strAction_Cancel, null, aOptions);
				} while ((strSelectedOption == strAction_Separator) || (strSelectedOption.EndsWith(strAction_Separator_Medium)) || (strSelectedOption.EndsWith("───────────────")) || (strSelectedOption.EndsWith(strAction_Separator_VeryShort)) || (strSelectedOption.EndsWith("───────────────")) || (strSelectedOption.EndsWith(strAction_Separator_VeryShort_iOS)));
			}

			catch (Exception)
			{
				// It was decided to CATCH ANY ERRORS and default to the strActionCancel Variable.
				strSelectedOption = strAction_Cancel;
			}

			return strSelectedOption;

		} // ActionSheet_Select()

		/// <summary>
		/// Same as ActionSheet_Select but the dismiss button reads strAction_Finish, so that value
		/// is returned when it is tapped; errors still return strAction_Cancel.
		/// </summary>
		public static async Task<string> ActionSheet_SelectFinish(string strTitle, params string[] aOptions)
		{
			string strSelectedOption = strAction_Cancel;

			if (DeviceType_iOS)
			{
				strTitle = null; // Don't display a header - not valid on iOS
			}

			try
			{
				do
				{
					if (FindCurrentPage() == false)
					{
						break;
					}

					strSelectedOption = await objCurrentPage.DisplayActionSheet(strTitle, strAction_Finish, null, aOptions);
				} while ((strSelectedOption == strAction_Separator) || (strSelectedOption.EndsWith(strAction_Separator_Medium)) || (strSelectedOption.EndsWith("───────────────")) || (strSelectedOption.EndsWith(strAction_Separator_VeryShort)) || (strSelectedOption.EndsWith("───────────────")) || (strSelectedOption.EndsWith(strAction_Separator_VeryShort_iOS)));
			}

			catch (Exception)
			{
				// It was decided to CATCH ANY ERRORS and default to the strActionCancel Variable.
				strSelectedOption = strAction_Cancel;
			}

			return strSelectedOption;

		} // ActionSheet_SelectFinish()

		/// <summary>
		/// Shows the options with a "selected" prefix on the item equal to strSelectedItem and a
		/// "not selected" prefix on the others, leaving separators unprefixed so they are still
		/// recognised.
		/// </summary>
		public static async Task<string> ActionSheet_SelectBulleted(string strTitle, string strSelectedItem, params string[] aOptions)
		{
			string strSelectedOption = strAction_Cancel;

			if (DeviceType_iOS)
			{
				strTitle = null; // Don't display a header - not valid on iOS
			}

			try
			{
				do
				{
					if (FindCurrentPage() == false)
					{
						break;
					}

					// The styled list is rebuilt on every pass, including after a separator tap.
					List<string> lstActions = new List<string>();
					foreach (string strItem in aOptions)
					{
						string strItemStyled;
						if ((strItem == strAction_Separator) || (strItem.EndsWith(strAction_Separator_Medium)) || (strItem.EndsWith("───────────────")) || (strItem.EndsWith(strAction_Separator_VeryShort)) || (strItem.EndsWith("───────────────")) || (strItem.EndsWith(strAction_Separator_VeryShort_iOS)))
						{
							strItemStyled = strItem;
						}
						else if (strItem == strSelectedItem)
						{
							strItemStyled = strAction_PrefixSelected + strItem;
						}
						else
						{
							strItemStyled = strAction_PrefixNotSelected + strItem;
						}

						lstActions.Add(strItemStyled);
					}

					string[] strActionsStyled;
					strActionsStyled = lstActions.ToArray();
					strSelectedOption = await objCurrentPage.DisplayActionSheet(strTitle, strAction_Cancel, null, strActionsStyled);
				} while ((strSelectedOption == strAction_Separator) || (strSelectedOption.EndsWith(strAction_Separator_Medium)) || (strSelectedOption.EndsWith("───────────────")) || (strSelectedOption.EndsWith(strAction_Separator_VeryShort)) || (strSelectedOption.EndsWith("───────────────")) || (strSelectedOption.EndsWith(strAction_Separator_VeryShort_iOS)));

				// Remove Styling Prefix
				strSelectedOption = strSelectedOption.Replace(strAction_PrefixNotSelected, "");
				// Both prefixes are stripped so the caller receives the plain option text, e.g.
				// the marked current item comes back as its original string.
				strSelectedOption = strSelectedOption.Replace(strAction_PrefixSelected, "");
			}

			catch (Exception)
			{
				// It was decided to CATCH ANY ERRORS and default to the strActionCancel Variable.
				strSelectedOption = strAction_Cancel;
			}

			return strSelectedOption;

		} // ActionSheet_SelectBulleted()

		/// <summary>
		/// Lets the user pick several options one at a time and returns them joined by "; ", e.g.
		/// "Damp; Mould" after picking Damp then Mould and tapping Save.
		/// </summary>
		public static async Task<string> ActionSheet_SelectMultiple(string strTitle, params string[] aOptions)
		{
			// strAction_Cancel doubles as the "nothing picked yet" marker, so Save with no picks
			// also returns strAction_Cancel.
			string strActionMultiple = strAction_Cancel;
			string strSelectedOption = strAction_Cancel;

			if (DeviceType_iOS)
			{
				strTitle = null; // Don't display a header - not valid on iOS
			}

			try
			{
				for (;;)
				{
					if (FindCurrentPage() == false)
					{
						break;
					}

					// Remove Selected Actions
					List<string> lstActions = new List<string>();
					foreach (string strAction in aOptions)
					{
						// An option is hidden once its text appears anywhere in the joined string,
						// so each pick drops out of later sheets.
						if (strActionMultiple.Contains(strAction) == false)
						{
							lstActions.Add(strAction);
						}
					}

					string[] strActions;
					strActions = lstActions.ToArray();

					// Display Action Menu
					strSelectedOption = await objCurrentPage.DisplayActionSheet(strTitle, strAction_Cancel, strAction_Save, strActions);
					// Separator taps fall through without changing the result, and the sheet is
					// shown again.
					if ((strSelectedOption != strAction_Separator) && (!strSelectedOption.EndsWith(strAction_Separator_Medium)) && (!strSelectedOption.EndsWith("───────────────")) && (!strSelectedOption.EndsWith(strAction_Separator_VeryShort)) && (!strSelectedOption.EndsWith("───────────────")) && (!strSelectedOption.EndsWith(strAction_Separator_VeryShort_iOS)))
					{
						if (strSelectedOption == strAction_Cancel)
						{
							// Cancel discards every pick made so far.
							strActionMultiple = strAction_Cancel;
							break;
						}
						else if ((strSelectedOption == strAction_Cancel) || (strSelectedOption == strAction_Finish) || (strSelectedOption == strAction_Save)) // Finish is obsolete now
						{
							// Save, or Finish, ends the loop keeping the picks made so far.
							break;
						}
						else
						{
							if (strActionMultiple == strAction_Cancel)
							{
								strActionMultiple = strSelectedOption;
							}
							else
							{
								strActionMultiple += "; " + strSelectedOption;
							}
						}
					}

				} // for(;;)
			}

			catch (Exception)
			{
				// It was decided to CATCH ANY ERRORS and default to the strActionCancel Variable.
				strActionMultiple = strAction_Cancel;
			}

			return strActionMultiple;

		} // ActionSheet_SelectMultiple()

		/// <summary>
		/// Disabling shows strNotApplicable as the button text, which EnableButton uses as its
		/// marker.
		/// </summary>
		public static void DisableButton(ref ButtonEx btn) {
			btn.IsEnabled						= false;
			btn.Text								= strNotApplicable;
		}

		public static void EnableButton(ref ButtonEx btn) {
			btn.IsEnabled						= true;
			// Only the strNotApplicable marker is replaced with strNotRecorded; any other text is
			// kept when re-enabling.
			if (btn.Text == strNotApplicable) {
				btn.Text = strNotRecorded;
			}
		}

		/// <summary>
		/// True only for a real menu choice: not cancel, not any separator form, and not null or
		/// whitespace.
		/// </summary>
		public static bool IsActionValid(string strAction)
		{
			bool bRetVal = (strAction != strAction_Cancel) &&
										 (strAction != strAction_Separator) &&
			               (!strAction.EndsWith(strAction_Separator_Medium)) &&
			               (!strAction.EndsWith("───────────────")) &&
			               (!strAction.EndsWith(strAction_Separator_VeryShort)) &&
			               (strAction != "───────────────") &&
			               (strAction != strAction_Separator_VeryShort_iOS) &&
										 IsStringValid(strAction);
			return bRetVal;
		} // IsActionValid()

		/// <summary>
		/// Same as IsActionValid but also rejects the strNotRecorded value.
		/// </summary>
		public static bool IsActionValidNotNR(string strAction)
		{
			bool bRetVal = (strAction != strNotRecorded) &&
										 (strAction != strAction_Cancel) &&
										 (strAction != strAction_Separator) &&
			               (!strAction.EndsWith(strAction_Separator_Medium)) &&
			               (!strAction.EndsWith("───────────────")) &&
			               (!strAction.EndsWith(strAction_Separator_VeryShort)) &&
			               (strAction != "───────────────") &&
			               (strAction != strAction_Separator_VeryShort_iOS) &&
										 IsStringValid(strAction);
			return bRetVal;
		} // IsActionValidNotNR()

		// ============================================================================
		// ============================================================================
		public static bool IsStringValid(string strValue, bool bNotRecordedIsInvalid = false)
		{
			bool bRetVal;
			// Null, empty and whitespace-only strings are always invalid; strNotRecorded is
			// invalid only when bNotRecordedIsInvalid is true.
			if (string.IsNullOrWhiteSpace(strValue))
			{
				bRetVal = false;
			}
			else if (((bNotRecordedIsInvalid == true)) && (strValue == strNotRecorded))
			{
				bRetVal = false;
			}
			else
			{
				bRetVal = true;
			}

			return bRetVal;

		} // IsStringValid()

		// ============================================================================
		// ============================================================================
		public static bool IsStringInvalid(string strValue, bool bNotRecordedIsInvalid = false)
		{
			return !IsStringValid(strValue, bNotRecordedIsInvalid);

		} // IsStringInvalid()

		/// <summary>
		/// Returns strAction_OK when the UPRN passes all checks, otherwise the message for the
		/// first failing check, e.g. "-123" gives the hyphen message.
		/// </summary>
		public static string IsValidUPRN(string strUPRN)
		{
			string strRetVal = UserInterface.strAction_OK;

			// Emptiness is tested first because the pattern's * also accepts an empty string and
			// the Substring checks below need at least one character.
			if (strUPRN.Length == 0)
			{
				strRetVal = "UPRN must not be empty";
			}
			else if (!System.Text.RegularExpressions.Regex.IsMatch(strUPRN, (@"^[a-zA-Z0-9_-]*$")))
			{
				strRetVal = "UPRN must include only letters, digits, underscores or hyphens";
			}
			else if (strUPRN.Substring(0, 1) == "-")
			{
				strRetVal = "UPRN must not start with a hyphen";
			}
			else if (strUPRN.Substring(0, 1) == "_")
			{
				strRetVal = "UPRN must not start with an underscore";
			}
			else if (strUPRN.Length > 50)
			{
				strRetVal = "UPRN must be 50 characters or less";
			}

			return strRetVal;

		} // IsValidUPRN()

		public static void TEST_SortedDictionary()
		{
			SortedDictionary<int, string> intString = new SortedDictionary<int, string>();

		} // TEST_SortedDictionary()

	} // class UserInterface

} // NameSpace DralaVio.Common
#endregion
