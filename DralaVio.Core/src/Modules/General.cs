/*
 * Holds the app's shared constants, its persisted user settings and small string, number and HTML
 * helpers, all as static members of one class. Each stored setting is read from and written to the
 * Xamarin.Forms Application.Current.Properties dictionary under a fixed "SYSTEM_" key. Its getter
 * falls back to a hard-coded default when the key is absent, and its setter updates the dictionary
 * and then starts a background save. Several settings hold display text taken from the constants,
 * and GetPhotoSize and GetPhotoQuality turn that stored text back into percentages, with
 * PhotoRestrictions overriding both. The parsing helpers return the error sentinels instead of
 * throwing, and ParamInsert_Int1 and ParamRemove_Int1 move a number into and out of a message
 * template as a pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DralaVio.Core.Modules
{
    /// <summary>
    /// Static-only container: nothing here holds instance state, so all shared state lives either
    /// in the constants or in the Xamarin.Forms Properties dictionary. The settings can only be
    /// used once the Application object exists, because Application.Current is dereferenced
    /// directly with no null check.
    /// </summary>
    public class General
    {
        #region GLOBAL CONSTANTS

        //APPLICATION
        public const string strAppTitle = "DralaVio";

        //ERROR TRAPPING
        public const float dblErrorFloat = -999.99f;
        /// <summary>
        /// These sentinels, together with dblErrorFloat above, are what StringToFloat,
        /// StringToDouble and StringToInt return when conversion throws. Callers detect a failed
        /// parse by comparing the result with the matching constant, so the values must stay
        /// outside any range a real input is expected to hold.
        /// </summary>
        public const double dblErrorDouble = -999.99;
        public const Int32 intErrorInt = -999;
        
        //SYSTEM STATES
        public const string strSoftwareMode_Housing = "Housing";
        /// <summary>
        /// The SoftwareMode setting stores and returns these exact texts, with
        /// strSoftwareMode_Housing as its default. Because the text itself is persisted, editing a
        /// constant's wording means values saved earlier will no longer compare equal to it.
        /// </summary>
        public const string strSoftwareMode_HousingProject = "Housing Project";
        public const string strSoftwareMode_Commercial = "Commercial Building";

        //PHOTO STATES
        public const string strPhotoModule_None = "Not Applicable";
        public const string strPhotoModule_PA = "Attribute Survey";
        public const string strPhotoModule_FRA = "Fire Risk Assessment";
        public const string strPhotoModule_ARA = "Asbestos Risk Assessment";
        public const string strPhotoModule_MPS = "Housing Assessment";

        /// <summary>
        /// Candidate values for the AttachmentType setting, whose getter defaults to
        /// strAttachmentType_Main. As with the other text-valued settings, the wording is the
        /// stored key, so changing it breaks equality with values already saved on a device.
        /// </summary>
        public const string strAttachmentType_None = "Hide ALL Photos";
        public const string strAttachmentType_All = "Show ALL Photos";
        public const string strAttachmentType_Main = "Show Reference Photo ONLY";
        public const string strAttachmentType_Property = "Show General Property Photos";
        public const string strAttachmentType_PA = "Show Attribute Survey Photos";
        public const string strAttachmentType_Energy = "Show Energy Assessment Photos";
        public const string strAttachmentType_FRA = "Show Fire Risk Assessment Photos";
        public const string strAttachmentType_ARA = "Show Asbestos Risk Assessment Photos";
        public const string strAttachmentType_Project = "Show Maintenance Project Photos";
        public const string strAttachmentType_MPS = "Show Housing Assessment Photos";

        //SETTINGS - BACKGROUND IMAGE
        public const string strBackgroundImage_Lifespan = "DralaVio Logo";
        /// <summary>
        /// BackgroundImage defaults to strBackgroundImage_Lifespan when nothing has been saved. The
        /// other two texts are further values the setting may hold.
        /// </summary>
        public const string strBackgroundImage_Customer = "Organisation Logo";
        public const string strBackgroundImage_None = "None";

        //PHOTO PATHS
        public const string strPhotoPath = "LifespanHousingMobileX";
        /// <summary>
        /// Both paths name the same folder, so photos and videos are kept in one location unless
        /// one constant is changed.
        /// </summary>
        public const string strVideoPath = "LifespanHousingMobileX";
        public const int intMaxPhotos = 10;     //Maximum N photos of EACH asset type on preview screen

        //PHOTO SIZES
        public const int intPhotoSize_Full = 100;
        /// <summary>
        /// Numeric percentages paired one-to-one with the strPhotoSize_ display texts further down.
        /// GetPhotoSize maps the saved text to the number here, so a new size option needs an entry
        /// in both groups and a branch in that getter.
        /// </summary>
        public const int intPhotoSize_Large = 75;
        public const int intPhotoSize_SamsungTabS2 = 54;
        public const int intPhotoSize_Medium = 50;
        public const int intPhotoSize_MediumSmall = 38;
        public const int intPhotoSize_Small = 25;
        /// <summary>
        /// Quality percentages paired with the strPhotoQuality_ texts below and selected by
        /// GetPhotoQuality in the same text-to-number way as the sizes.
        /// </summary>
        public const int intPhotoQuality_100 = 100;
        public const int intPhotoQuality_90 = 90;
        public const int intPhotoQuality_80 = 80;
        public const int intPhotoQuality_70 = 70;
        public const int intPhotoQuality_60 = 60;
        public const int intPhotoQuality_50 = 50;

        /// <summary>
        /// Used instead of the user's choices whenever PhotoRestrictions is true: GetPhotoSize
        /// returns 25 and GetPhotoQuality returns 100, whatever PhotoSize and PhotoQuality hold.
        /// </summary>
        public const int intPhotoSize_Restricted = 25;
        public const int intPhotoQuality_Restricted = 100;

        public const int intPhotoSize_Thumbnail = 196;
        public const int intPhotoQuality_Thumbnail = 50;

        /// <summary>
        /// Display texts stored by the PhotoSize setting. GetPhotoSize compares them with ==, which
        /// is exact and case-sensitive, so any other saved text falls through to 100.
        /// </summary>
        public const string strPhotoSize_Full = "Full Size (100%)";
        public const string strPhotoSize_Large = "Large Size (75%)";
        public const string strPhotoSize_SamsungTabS2 = "Samsung Tab S2";
        public const string strPhotoSize_Medium = "Medium Size (50%)";
        public const string strPhotoSize_MediumSmall = "Medium-Small Size (38%)";
        public const string strPhotoSize_Small = "Small Size (25%)";
        /// <summary>
        /// Defaults for the photo annotation settings: PhotoStrokeColor, PhotoStrokeThickness,
        /// PhotoStrokeEffect, PhotoFillColor and PhotoBrushStyle each return one of these when
        /// their key is absent.
        /// </summary>
        public const string strPhotoStrokeColor_Blue = "Blue";
        public const string strPhotoStrokeThickness_Normal = "Normal";
        public const string strPhotoStrokeEffect_Solid = "Solid";
        public const string strPhotoFillColor_Gold = "Gold";
        public const string strPhotoBrushStyle_Stroke = "Stroke";
        public const string strPhotoBrushStyle_Fill = "Fill";
        public const string strPhotoBrushStyle_StrokeAndFill = "Stroke and Fill";

        /// <summary>
        /// Texts stored by PhotoQuality. GetPhotoQuality matches them exactly, and any unmatched
        /// text yields 100.
        /// </summary>
        public const string strPhotoQuality_100 = "100%";
        public const string strPhotoQuality_90 = "90%";
        public const string strPhotoQuality_80 = "80%";
        public const string strPhotoQuality_70 = "70%";
        public const string strPhotoQuality_60 = "60%";
        public const string strPhotoQuality_50 = "50%";

        //QUICK START USER GUIDE
        public const string strQuickStartStyles = "Styles";
        /// <summary>
        /// QuickStartChapter returns "ALL" until a specific chapter code is saved. The chapter
        /// codes are zero-padded to two digits, "C01" to "C15".
        /// </summary>
        public const string strQuickStartChapterALL = "ALL";
        public const string strQuickStartChapter1 = "C01";
        public const string strQuickStartChapter2 = "C02";
        public const string strQuickStartChapter3 = "C03";
        public const string strQuickStartChapter4 = "C04";
        public const string strQuickStartChapter5 = "C05";
        public const string strQuickStartChapter6 = "C06";
        public const string strQuickStartChapter7 = "C07";
        public const string strQuickStartChapter8 = "C08";
        public const string strQuickStartChapter9 = "C09";
        public const string strQuickStartChapter10 = "C10";
        public const string strQuickStartChapter11 = "C11";
        public const string strQuickStartChapter12 = "C12";
        public const string strQuickStartChapter13 = "C13";
        public const string strQuickStartChapter14 = "C14";
        public const string strQuickStartChapter15 = "C15";            

        //EEM USER GUIDE
        public const string strEEMStyles = "Styles";
        /// <summary>
        /// Same scheme as the quick start guide: EEMChapter defaults to "ALL", and the chapter
        /// codes are identical strings to those of the quick start guide.
        /// </summary>
        public const string strEEMChapterALL = "ALL";
        public const string strEEMChapter1 = "C01";
        public const string strEEMChapter2 = "C02";
        public const string strEEMChapter3 = "C03";
        public const string strEEMChapter4 = "C04";
        public const string strEEMChapter5 = "C05";
        public const string strEEMChapter6 = "C06";
        public const string strEEMChapter7 = "C07";
        public const string strEEMChapter8 = "C08";
        public const string strEEMChapter9 = "C09";
        public const string strEEMChapter10 = "C10";
        public const string strEEMChapter11 = "C11";
        public const string strEEMChapter12 = "C12";
        public const string strEEMChapter13 = "C13";
        public const string strEEMChapter14 = "C14";
        public const string strEEMChapter15 = "C15";

        //OTHER STUFF
        public const string strNotRecorded = "(NOT RECORDED)";
        public const string strNotSpecified = "";

        #endregion

        #region SOFTWARE VERSION

        //SOFTWARE VERSION
        enum SoftwareVersion : System.Int16
        {
            /// <summary>
            /// The enum uses Int16 as its underlying type. The build's edition is chosen by the
            /// intSoftwareVersion constant below, not at run time.
            /// </summary>
            Full = 1,
            DecentHomes = 2,
            WHQS = 3,
            SHQS = 4,
            Energy = 5,
            HousingProject = 6,
            CommercialBuilding = 7
        }
        //constants (intSoftwareVersion should come last)
        const SoftwareVersion intSoftwareVersion = SoftwareVersion.Full;
        //test version?
        public const bool bTestVersion = false;

        //TEMPORARY FIX TO ENSURE WE ONLY USE RDSAP FOR ANDROID DEPLOYMENT
        public const bool bUseAndroidOnlyRDSAP = false;

        //SOFTWARE VERISON FUNCTIONS
        public static bool IsSoftwareVersion_Full()
        {
            // intSoftwareVersion is a compile-time constant, so each IsSoftwareVersion_ check
            // gives a fixed answer per build. With Full selected, this method returns true and the
            // other four return false.
            bool bReturn = false;
            if (intSoftwareVersion == SoftwareVersion.Full)
            {
                bReturn = true;
            }
            return bReturn;
        }
        public static bool IsSoftwareVersion_DecentHomes()
        {
            bool bReturn = false;
            // Returns true only when intSoftwareVersion is changed to DecentHomes and the code is
            // rebuilt. The WHQS, SHQS and Energy checks below follow the same pattern.
            if (intSoftwareVersion == SoftwareVersion.DecentHomes)
            {
                bReturn = true;
            }
            return bReturn;
        }
        public static bool IsSoftwareVersion_WHQS()
        {
            bool bReturn = false;
            if (intSoftwareVersion == SoftwareVersion.WHQS)
            {
                bReturn = true;
            }
            return bReturn;
        }
        public static bool IsSoftwareVersion_SHQS()
        {
            bool bReturn = false;
            if (intSoftwareVersion == SoftwareVersion.SHQS)
            {
                bReturn = true;
            }
            return bReturn;
        }
        public static bool IsSoftwareVersion_Energy()
        {
            bool bReturn = false;
            if (intSoftwareVersion == SoftwareVersion.Energy)
            {
                bReturn = true;
            }
            return bReturn;
        }
        #endregion

        #region APPLICATION SETTINGS
        /// <summary>
        /// Template for every stored setting in this region: a missing key yields a default, and a
        /// set writes the value and then triggers a save. Bools are kept as their ToString text,
        /// "True" or "False", rather than as bool objects.
        /// </summary>
        public static bool PermissionPropertyAttribute
        {
            get
            {
                bool bValue = false;
                // Checking the key first avoids a KeyNotFoundException on a fresh install or after
                // the app data is cleared, and that case returns false.
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_PermissionPropertyAttribute"))
                {
                    // Convert.ToBoolean parses the stored text case-insensitively. A stored value
                    // that is neither "True" nor "False" throws a FormatException here, because
                    // nothing in the getter catches it.
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_PermissionPropertyAttribute"]);
                }
                return bValue;
            }
            set
            {
                // The in-memory dictionary changes at once, so a following get sees the new value.
                // SavePropertiesAsync is started but not awaited, so the write to storage finishes
                // later and any failure in it is not seen here.
                Xamarin.Forms.Application.Current.Properties["SYSTEM_PermissionPropertyAttribute"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool PermissionHHSRS
        {
            get
            {
                bool bValue = false;
                // Same pattern and default of false, stored under "SYSTEM_PermissionHHSRS". The
                // key text is what persists, so renaming the key orphans values already saved.
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_PermissionHHSRS"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_PermissionHHSRS"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_PermissionHHSRS"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool PermissionDecentHomes
        {
            get
            {
                bool bValue = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_PermissionDecentHomes"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_PermissionDecentHomes"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_PermissionDecentHomes"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool PermissionWHQS
        {
            get
            {
                bool bValue = false;
                // The stored key drops the "Permission" prefix used by the property name. Keep
                // "SYSTEM_WHQS" as it is, or existing devices will read the default false.
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_WHQS"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_WHQS"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_WHQS"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool PermissionSHQS
        {
            get
            {
                bool bValue = false;
                // Also stored without the "Permission" prefix, under "SYSTEM_SHQS".
                // PermissionEnergy, PermissionFire, PermissionAsbestos, PermissionMPS and
                // PermissionAttachment below follow the same short-key form.
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_SHQS"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_SHQS"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_SHQS"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool PermissionEnergy
        {
            get
            {
                bool bValue = false;
                // Default is false, under the key "SYSTEM_Energy".
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_Energy"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_Energy"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_Energy"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool PermissionFire
        {
            get
            {
                bool bValue = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_Fire"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_Fire"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_Fire"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool PermissionAsbestos
        {
            get
            {
                bool bValue = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_Asbestos"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_Asbestos"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_Asbestos"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool PermissionMPS
        {
            get
            {
                bool bValue = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_MPS"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_MPS"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_MPS"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool PermissionAttachment
        {
            get
            {
                bool bValue = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_Attachment"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_Attachment"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_Attachment"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool EnableSpeech
        {
            get
            {
                bool bValue = false;
                // Defaults to false, so the speech feature stays off until a value is saved.
                // EnableVoiceRecorder and EnableBluetoothHeadset follow the same pattern.
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_EnableSpeech"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_EnableSpeech"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_EnableSpeech"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool EnableVoiceRecorder
        {
            get
            {
                bool bValue = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_EnableVoiceRecorder"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_EnableVoiceRecorder"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_EnableVoiceRecorder"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static string BackgroundImage
        {
            get
            {
                // Unlike the bool settings, string settings start from a constant default and
                // store the text unchanged.
                string strValue = General.strBackgroundImage_Lifespan;

                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_BackgroundImage"))
                {
                    // Convert.ToString returns an empty string for a null stored object. A null
                    // assigned through the setter therefore reads back as empty, not as null.
                    strValue = Convert.ToString(Xamarin.Forms.Application.Current.Properties["SYSTEM_BackgroundImage"]);
                }
                return strValue;
            }
            set
            {
                // String settings are stored as-is, so whatever text the caller passes becomes the
                // persisted value. No check is made that it is one of the strBackgroundImage_
                // constants.
                Xamarin.Forms.Application.Current.Properties["SYSTEM_BackgroundImage"] = value;
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool EnableBluetoothHeadset
        {
            get
            {
                bool bValue = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_EnableBluetoothHeadset"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_EnableBluetoothHeadset"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_EnableBluetoothHeadset"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool ShowQuickStart
        {
            get
            {
                // This flag and ShowEEMUserGuide default to true, where most other flags in this
                // region default to false. An unsaved install therefore shows the guide until
                // false is stored.
                bool bValue = true;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_ShowQuickStart"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_ShowQuickStart"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_ShowQuickStart"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static string QuickStartChapter
        {
            get
            {
                // Falls back to the "ALL" chapter code when no chapter has been chosen.
                string strValue = General.strQuickStartChapterALL;

                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_QuickStartChapter"))
                {
                    strValue = Convert.ToString(Xamarin.Forms.Application.Current.Properties["SYSTEM_QuickStartChapter"]);
                }
                return strValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_QuickStartChapter"] = value;
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool ShowEEMUserGuide
        {
            get
            {
                // Defaults to true, matching ShowQuickStart, so the guide appears until it is
                // turned off.
                bool bValue = true;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_ShowEEMUserGuide"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_ShowEEMUserGuide"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_ShowEEMUserGuide"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static string EEMChapter
        {
            get
            {
                // EEMChapter mirrors QuickStartChapter and defaults to "ALL".
                string strValue = General.strEEMChapterALL;

                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_EEMChapter"))
                {
                    strValue = Convert.ToString(Xamarin.Forms.Application.Current.Properties["SYSTEM_EEMChapter"]);
                }
                return strValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_EEMChapter"] = value;
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool AddressListRefresh
        {
            get
            {
                // The address-list and photo-list flags below all default to false and are
                // persisted. Unlike in-memory state, a value set here survives an app restart
                // until it is set again.
                bool bValue = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_AddressListRefresh"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_AddressListRefresh"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_AddressListRefresh"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool AddressListRefresh_SelectedItem
        {
            get
            {
                bool bValue = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_AddressListRefresh_SelectedItem"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_AddressListRefresh_SelectedItem"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_AddressListRefresh_SelectedItem"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool AddressListSearchUPRN
        {
            get
            {
                bool bValue = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_AddressListSearchUPRN"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_AddressListSearchUPRN"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_AddressListSearchUPRN"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool AddressListUseLargeCells
        {
            get
            {
                bool bValue = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_AddressListUseLargeCells"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_AddressListUseLargeCells"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_AddressListUseLargeCells"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool AddressListShowStats
        {
            get
            {
                bool bValue = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_AddressListShowStats"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_AddressListShowStats"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_AddressListShowStats"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool AddressListShowAppointments
        {
            get
            {
                bool bValue = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_AddressListShowAppointments"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_AddressListShowAppointments"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_AddressListShowAppointments"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool AddressListShowSchedule
        {
            get
            {
                bool bValue = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_AddressListShowSchedule"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_AddressListShowSchedule"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_AddressListShowSchedule"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool PhotoListRefresh
        {
            get
            {
                bool bValue = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_PhotoListRefresh"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoListRefresh"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoListRefresh"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static string SoftwareMode
        {
            get
            {
                // Without a saved mode the app reports the "Housing" text. Any text set earlier is
                // returned as it was, even if it matches none of the strSoftwareMode_ constants.
                string strValue = General.strSoftwareMode_Housing;

                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_SoftwareMode"))
                {
                    strValue = Convert.ToString(Xamarin.Forms.Application.Current.Properties["SYSTEM_SoftwareMode"]);
                }
                return strValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_SoftwareMode"] = value;
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static string AttachmentType
        {
            get
            {
                // Defaults to strAttachmentType_Main when unset.
                string strValue = General.strAttachmentType_Main;

                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_AttachmentType"))
                {
                    strValue = Convert.ToString(Xamarin.Forms.Application.Current.Properties["SYSTEM_AttachmentType"]);
                }
                return strValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_AttachmentType"] = value;
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool PhotoRestrictions
        {
            get
            {
                // When this flag is true, GetPhotoSize and GetPhotoQuality ignore the PhotoSize
                // and PhotoQuality settings and return the restricted pair of 25 and 100.
                bool bValue = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_PhotoRestrictions"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoRestrictions"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoRestrictions"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static string PhotoSize
        {
            get
            {
                // Starts at the full-size text, which GetPhotoSize maps to 100.
                string strValue = General.strPhotoSize_Full;

                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_PhotoSize"))
                {
                    strValue = Convert.ToString(Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoSize"]);
                }
                return strValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoSize"] = value;
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static string PhotoQuality
        {
            get
            {
                // Starts at the "100%" text, which GetPhotoQuality maps to 100.
                string strValue = General.strPhotoQuality_100;

                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_PhotoQuality"))
                {
                    strValue = Convert.ToString(Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoQuality"]);
                }
                return strValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoQuality"] = value;
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool PhotoStamp
        {
            get
            {
                bool bValue = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_PhotoStamp"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoStamp"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoStamp"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static bool PhotoAlbum
        {
            get
            {
                bool bValue = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_PhotoAlbum"))
                {
                    bValue = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoAlbum"]);
                }
                return bValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoAlbum"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Read-only and derived: it stores nothing of its own and recomputes the value from
        /// PhotoRestrictions and PhotoSize on every read.
        /// </summary>
        public static int GetPhotoSize
        {
            get
            {
                int intPhotoSize = 0;
                string strValue;

                // Restrictions take priority. For example, if PhotoSize holds "Medium Size (50%)"
                // but PhotoRestrictions is true, the result is 25, not 50.
                if (General.PhotoRestrictions)
                {
                    intPhotoSize = General.intPhotoSize_Restricted;
                }
                else
                {
                    strValue = General.PhotoSize;
                    // Exact string comparison of the saved text against each display constant in
                    // turn. For example, "Large Size (75%)" matches the second test and gives 75.
                    if (strValue == General.strPhotoSize_Full)
                    {
                        intPhotoSize = General.intPhotoSize_Full;
                    }
                    else if (strValue == General.strPhotoSize_Large)
                    {
                        intPhotoSize = General.intPhotoSize_Large;
                    }
                    else if (strValue == General.strPhotoSize_SamsungTabS2)
                    {
                        intPhotoSize = General.intPhotoSize_SamsungTabS2;
                    }
                    else if (strValue == General.strPhotoSize_Medium)
                    {
                        intPhotoSize = General.intPhotoSize_Medium;
                    }
                    else if (strValue == General.strPhotoSize_MediumSmall)
                    {
                        intPhotoSize = General.intPhotoSize_MediumSmall;
                    }
                    else if (strValue == General.strPhotoSize_Small)
                    {
                        intPhotoSize = General.intPhotoSize_Small;
                    }
                    else
                    {
                        // Any saved text that matches no known option, including an empty string,
                        // gives full size (100), so the result is always one of the defined
                        // percentages.
                        intPhotoSize = General.intPhotoSize_Full;
                    }
                }

                return intPhotoSize;
            }
        }

        /// <summary>
        /// Derived like GetPhotoSize, but from PhotoRestrictions and PhotoQuality. Nothing is
        /// cached, so a change to either setting shows on the next read.
        /// </summary>
        public static int GetPhotoQuality
        {
            get
            {
                int intPhotoQuality = 0;
                string strValue = "";

                if (General.PhotoRestrictions)
                {
                    //Restricted Data Sent, i.e. Photo Size 25% and Photo Quality 100%
                    intPhotoQuality = General.intPhotoQuality_Restricted;
                }
                else
                {
                    //Normal Size & Quality Photos
                    strValue = General.PhotoQuality;
                    // Text-to-number lookup. For example, "80%" saved in PhotoQuality returns 80.
                    if (strValue == General.strPhotoQuality_100)
                    {
                        intPhotoQuality = General.intPhotoQuality_100;
                    }
                    else if (strValue == General.strPhotoQuality_90)
                    {
                        intPhotoQuality = General.intPhotoQuality_90;
                    }
                    else if (strValue == General.strPhotoQuality_80)
                    {
                        intPhotoQuality = General.intPhotoQuality_80;
                    }
                    else if (strValue == General.strPhotoQuality_70)
                    {
                        intPhotoQuality = General.intPhotoQuality_70;
                    }
                    else if (strValue == General.strPhotoQuality_60)
                    {
                        intPhotoQuality = General.intPhotoQuality_60;
                    }
                    else if (strValue == General.strPhotoQuality_50)
                    {
                        intPhotoQuality = General.intPhotoQuality_50;
                    }
                    else
                    {
                        // Unrecognised or empty saved text falls back to 100 rather than to the 0
                        // the variable started with.
                        intPhotoQuality = General.intPhotoQuality_100;
                    }
                }

                return intPhotoQuality;
            }
        }

        public static string PhotoStrokeColor
        {
            get
            {
                // Annotation settings default to blue, normal thickness, solid, gold fill and
                // stroke-only brush. Each stores whatever text it is given.
                string strValue = General.strPhotoStrokeColor_Blue;

                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_PhotoStrokeColor"))
                {
                    strValue = Convert.ToString(Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoStrokeColor"]);
                }
                return strValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoStrokeColor"] = value;
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static string PhotoStrokeThickness
        {
            get
            {
                string strValue = General.strPhotoStrokeThickness_Normal;

                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_PhotoStrokeThickness"))
                {
                    strValue = Convert.ToString(Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoStrokeThickness"]);
                }
                return strValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoStrokeThickness"] = value;
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static string PhotoStrokeEffect
        {
            get
            {
                string strValue = General.strPhotoStrokeEffect_Solid;

                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_PhotoStrokeEffect"))
                {
                    strValue = Convert.ToString(Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoStrokeEffect"]);
                }
                return strValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoStrokeEffect"] = value;
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }
        
        public static string PhotoFillColor
        {
            get
            {
                string strValue = General.strPhotoFillColor_Gold;

                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_PhotoFillColor"))
                {
                    strValue = Convert.ToString(Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoFillColor"]);
                }
                return strValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoFillColor"] = value;
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static string PhotoBrushStyle
        {
            get
            {
                // Defaults to strPhotoBrushStyle_Stroke. The three brush-style constants are the
                // values this setting is expected to hold.
                string strValue = General.strPhotoBrushStyle_Stroke;

                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_PhotoBrushStyle"))
                {
                    strValue = Convert.ToString(Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoBrushStyle"]);
                }
                return strValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_PhotoBrushStyle"] = value;
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static string ConsultantName
        {
            get
            {
                // Returns the built-in default text until a value is saved under
                // "SYSTEM_ConsultantName". ConsultantTelephone and ConsultantEmail below work the
                // same way with their own keys.
                string strValue = "Example Surveying Consultants";

                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_ConsultantName"))
                {
                    strValue = Convert.ToString(Xamarin.Forms.Application.Current.Properties["SYSTEM_ConsultantName"]);
                }
                return strValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_ConsultantName"] = value;
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static string ConsultantTelephone
        {
            get
            {
                string strValue = "01632-960-000";

                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_ConsultantTelephone"))
                {
                    strValue = Convert.ToString(Xamarin.Forms.Application.Current.Properties["SYSTEM_ConsultantTelephone"]);
                }
                return strValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_ConsultantTelephone"] = value;
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static string ConsultantEmail
        {
            get
            {
                string strValue = "office@surveying-consultants.example";

                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_ConsultantEmail"))
                {
                    strValue = Convert.ToString(Xamarin.Forms.Application.Current.Properties["SYSTEM_ConsultantEmail"]);
                }
                return strValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_ConsultantEmail"] = value;
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        public static string SurveyorName
        {
            get
            {
                string strValue = "";

                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SYSTEM_SurveyorName"))
                {
                    strValue = Convert.ToString(Xamarin.Forms.Application.Current.Properties["SYSTEM_SurveyorName"]);
                }
                return strValue;
            }
            set
            {
                Xamarin.Forms.Application.Current.Properties["SYSTEM_SurveyorName"] = value;
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }
        #endregion

        #region FUNCTIONS
        /// <summary>
        /// Unlike the ?: operator written inline, both truePart and falsePart are evaluated before
        /// the call, so any side effect or exception in the unchosen argument still happens.
        /// </summary>
        public static T IIf<T>(bool expression, T truePart, T falsePart)
        {
            return expression ? truePart : falsePart;
        }

        /// <summary>
        /// Null or empty input gives an empty string. Otherwise intNumCharacters must be between 0
        /// and the string's length, or Substring throws ArgumentOutOfRangeException. For example,
        /// Left("ABCDE", 2) returns "AB".
        /// </summary>
        public static string Left(string strValue, int intNumCharacters)
        {
            if (!string.IsNullOrEmpty(strValue))
            {
                return strValue.Substring(0, intNumCharacters);
            }
            else
            {
                return System.String.Empty;
            }
        }

        /// <summary>
        /// intStartIndex is zero-based. For example, Mid("ABCDE", 1, 3) returns "BCD". Start plus
        /// count must not pass the end of the string, or Substring throws.
        /// </summary>
        public static string Mid(string strValue, int intStartIndex, int intNumCharacters)
        {
            if (!string.IsNullOrEmpty(strValue))
            {
                return strValue.Substring(intStartIndex, intNumCharacters);
            }
            else
            {
                return System.String.Empty;
            }
        }

        public static string Right(string strValue, int intNumCharacters)
        {
            if (!string.IsNullOrEmpty(strValue))
            {
                // The start index is the length minus the count. For "ABCDE" and 2, Substring(3,
                // 2) gives "DE". A count larger than the length makes the start negative and
                // throws.
                return strValue.Substring(strValue.Length - intNumCharacters, intNumCharacters);
            }
            else
            {
                return System.String.Empty;
            }
        }

        /// <summary>
        /// Nullable overload: null is reported as "No", the same as false. A plain bool argument
        /// binds to the non-nullable overload below instead.
        /// </summary>
        public static string BooleanToYesNo(bool? bValue)
        {
            if (bValue == null)
            {
                return "No";
            }
            else
            {
                if ((bool)bValue == true)
                {
                    return "Yes";
                }
                else
                {
                    return "No";
                }
            }
        }

        public static string BooleanToYesNo(bool bValue)
        {
            if (bValue == true)
            {
                return "Yes";
            }
            else
            {
                return "No";
            }
        }

        /// <summary>
        /// Maps a pass or fail flag to the fixed texts "Compliant" and "Non-Compliant".
        /// </summary>
        public static string BooleanToCompliant(bool bValue)
        {
            if (bValue == true)
            {
                return "Compliant";
            }
            else
            {
                return "Non-Compliant";
            }
        }

        public static int BooleanToInt(bool bValue)
        {
            if (bValue == true)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        public static float StringToFloat(string strValue)
        {
            if (strValue == "" || strValue == null)
            {
                strValue = "0";
            }

            try
            {
                // Parses as a double using the current culture and then narrows to float. For
                // example, "12.5" gives 12.5f, while "abc" throws FormatException and drops to the
                // catch.
                return (float)Convert.ToDouble(strValue);
            }
            catch (Exception)
            {
                // Every parse or overflow failure gives -999.99f instead of an exception. A caller
                // that does not compare with dblErrorFloat would use the sentinel as a real
                // number.
                return General.dblErrorFloat;
            }
        }

        public static double StringToDouble(string strValue)
        {
            if (strValue == "" || strValue == null)
            {
                strValue = "0";
            }

            try
            {
                // Culture-sensitive parse. In a culture whose decimal separator is a comma, "1,5"
                // reads as 1.5 and "1.5" may not parse as intended.
                return Convert.ToDouble(strValue);
            }
            catch (Exception)
            {
                return General.dblErrorDouble;
            }
        }

        public static int StringToInt(string strValue)
        {
            if (strValue == "" || strValue == null)
            {
                strValue = "0";
            }

            try
            {
                // Only whole numbers parse. "12.5" throws FormatException and "99999999999" throws
                // OverflowException, and both return -999.
                return Convert.ToInt32(strValue);
            }
            catch (Exception)
            {
                return General.intErrorInt;
            }
        }

        /// <summary>
        /// Lets callers build a list inline from separate string arguments. ToList copies the
        /// params array into a new List.
        /// </summary>
        public static List<string> CreateListString(params string[] aOptions)
        {
            return aOptions.ToList();
        }

        public static string[] CreateArrayString(params string[] aOptions)
        {
            // ToArray returns a new array, so the caller's own array passed as params is not
            // shared with the result.
            return aOptions.ToArray();
        }

        /// <summary>
        /// Builds the inclusive range intStart to intFinish as strings, optionally leaving out 0.
        /// For example, (1, 3) gives "1", "2", "3". An intFinish lower than intStart - 1 makes the
        /// length negative, and the array allocation throws.
        /// </summary>
        public static string[] CreateArrayString_Numbers(int intStart, int intFinish, bool bIncludeZero = true)
        {
            //Calculate Array Length
            int intArrayLength = intFinish - intStart + 1;

            //Adjust Static Value(s)
            if (intStart <= 0 && bIncludeZero == false)
            {
                //Remove 0 from the list
                intArrayLength = intArrayLength - 1;
            }

            //Create and return the Array
            string[] stringArray = new string[intArrayLength];
            // Worked case: (-2, 2, false) gives length 5 - 1 = 4 and yields "-2", "-1", "1", "2".
            // When the counter reaches 0 it is bumped to 1 before being written, which fills the
            // slot the removed zero left.
            for (int i = 0; i <= (intArrayLength - 1); i++)
            {
                // This test runs on every pass, so the skip happens only at the moment the counter
                // equals 0. When intStart begins above 0 the length was not reduced and nothing is
                // skipped.
                if (intStart == 0 && bIncludeZero == false)
                {
                    intStart = intStart + 1;
                }

                stringArray[i] = intStart.ToString();
                intStart = intStart + 1;
            }
            return stringArray;
        }

        /// <summary>
        /// Returns true when strValue equals any of the options. With no options it returns false,
        /// and a null strValue matches a null option.
        /// </summary>
        public static bool EqualsString(string strValue, params string[] aOptions)
        {
            bool bReturn = false;
            // The loop keeps going after a match. The result is the same either way; it only means
            // every option is checked.
            foreach (string strOption in aOptions)
            {
                // For strings, == compares the text ordinally and case-sensitively, so "yes" does
                // not match "Yes".
                if (strValue == strOption)     //must use '==' in Xamarin
                {
                    bReturn = true;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Creates SQLite text field for SELECT, INSERT and UPDATE statements
        /// Single quotes in the embedded text are escaped by doubling them
        ///     i.e. ' becomes ''
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static string sqlText(string strValue)
        {
            // Builds the quoted literal from sqlRemoveInvalid's output. For example, it's becomes
            // 'it''s'.
            return "'" + sqlRemoveInvalid(strValue) + "'";
        }

        /// <summary>
        /// Wraps the escaped value as '%value%' for a contains-style LIKE match. Any % or _ already
        /// in the value keeps its wildcard meaning, because only quotes are changed.
        /// </summary>
        public static string sqlLikeText(string strValue)
        {
            return "'%" + sqlRemoveInvalid(strValue) + "%'";
        }

        /// <summary>
        /// Doubles every single quote and changes nothing else. A null argument throws
        /// NullReferenceException, since Replace is called on it directly.
        /// </summary>
        public static string sqlRemoveInvalid(string strValue)
        {
            //http://stackoverflow.com/questions/36721728/sqlite-escaping-sqlitestring
            return strValue.Replace("'", "''");
        }

        /// <summary>
        /// Math.Round uses banker's rounding (MidpointRounding.ToEven) by default. For example,
        /// Round(0.125) gives 0.12 because the midpoint goes to the even digit.
        /// </summary>
        public static double Round(double dblValue, int intDecimals = 2)
        {
            return Math.Round(dblValue, intDecimals);
        }

        /// <summary>
        /// Rounds midpoints away from zero rather than always upward. Round(0.125) gives 0.13,
        /// while RoundUp(0.121) still gives 0.12 and RoundUp(-0.125) gives -0.13.
        /// </summary>
        public static double RoundUp(double dblValue, int intDecimals = 2)
        {
            return Math.Round(dblValue, intDecimals, MidpointRounding.AwayFromZero);
        }

        public static string FormatAddress(string strAddress1, string strAddress2, string strAddress3, string strAddress4, string strPostcode)
        {
            string strReturnValue;

            strReturnValue = strAddress1;

            // Each later part is added with ", " only when it is not null or whitespace. For
            // example, ("A1", "", "A3", null, "PC") gives "A1, A3, PC".
            if (!string.IsNullOrWhiteSpace(strAddress2))
            {
                strReturnValue = strReturnValue + ", " + strAddress2;
            }

            if (!string.IsNullOrWhiteSpace(strAddress3))
            {
                strReturnValue = strReturnValue + ", " + strAddress3;
            }

            if (!string.IsNullOrWhiteSpace(strAddress4))
            {
                strReturnValue = strReturnValue + ", " + strAddress4;
            }

            if (!string.IsNullOrWhiteSpace(strPostcode))
            {
                strReturnValue = strReturnValue + ", " + strPostcode;
            }

            return strReturnValue;
        }

        /// <summary>
        /// Removes list numbering and symbols so the text reads cleanly aloud. A null strText
        /// throws on the first Replace.
        /// </summary>
        public static string SpeechFriendlyText(string strText)
        {
            string strOldValue;
            // Counting down from 50 matters. Removing "1. " first would leave "11. Item" as
            // "1Item", whereas descending order removes "11. " whole. The pattern is removed
            // wherever it appears, so "costs 5. Then" also becomes "costs Then".
            for (int i = 50; i >= 1; i--)
            {
                strOldValue = i.ToString() + ". ";
                strText = strText.Replace(strOldValue, "");
            }

            // The asterisks, slashes and brackets are dropped without any replacement, so "a/b"
            // reads as "ab".
            strText = strText.Replace("*", "");
            strText = strText.Replace("/", "");
            strText = strText.Replace("(", "");
            strText = strText.Replace(")", "");
            strText = strText.Replace("[", "");
            strText = strText.Replace("]", "");

            //Trim Spaces
            strText = strText.Trim();

            return strText;
        }

        public static string FilenameFriendlyText(string strText)
        {
            //Replace Characters
            strText = strText.Replace(" - ", "_");
            // The " - " replacement above runs first so that "A - B" becomes "A_B" rather than
            // "A_-_B".
            strText = strText.Replace(" ", "_");
            // Colons become hyphens and commas and apostrophes are dropped. For example, "Report -
            // 10:30, It's" becomes "Report_10-30_Its".
            strText = strText.Replace(":", "-");
            strText = strText.Replace(",", "");
            strText = strText.Replace("'", "");

            return strText;
        }

        /// <summary>
        /// Only the first character changes, using the current culture's upper-case rules, so
        /// "hello world" becomes "Hello world". An empty string throws IndexOutOfRangeException at
        /// aCharacters[0], and null throws on ToCharArray.
        /// </summary>
        public static string Capitalise(string strText)
        {
            //First Letter Upper Case
            char[] aCharacters = strText.ToCharArray();
            aCharacters[0] = char.ToUpper(aCharacters[0]);
            strText = new string(aCharacters);

            //Return
            return strText;
        }

        /// <summary>
        /// Encoding.Unicode is UTF-16 little-endian with two bytes per character and no byte-order
        /// mark, so "AB" becomes 4 bytes.
        /// </summary>
        public static byte[] StringToByteArray(string strText)
        {
            return Encoding.Unicode.GetBytes(strText);
        }

        /// <summary>
        /// Converts HTML to plain text with an ordered chain of regex and string replacements.
        /// Page-level whitespace is flattened first, block tags are turned into \r and \t markers,
        /// every other tag is stripped, entities are decoded, and then runs of breaks and tabs are
        /// squeezed.
        /// </summary>
        public static String HtmlToText(string source)
        {

            // Any exception in the chain, including a null source throwing on its first Replace,
            // returns an empty string instead of propagating.
            try
            {
                // The source's own \r, \n and \t are flattened before any tag handling. This lets
                // the later (.*) patterns, which do not cross line breaks without
                // RegexOptions.Singleline, match a whole head, script or style block. All the line
                // breaks in the result come from tags.
                string result;

                // Remove HTML Development formatting
                // Replace line breaks with space
                // because browsers inserts space
                result = source.Replace("\r", " ");
                // Replace line breaks with space
                // because browsers inserts space
                result = result.Replace("\n", " ");
                // Remove step-formatting
                result = result.Replace("\t", string.Empty);
                // Remove repeating spaces because browsers ignore them
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"( )+", " ");

                // Remove the header (prepare first by clearing attributes)
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"<( )*head([^>])*>", "<head>",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // The opening and closing head tags are normalised to bare <head> and </head>
                // first, so the removal pattern below only has to match one fixed spelling.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"(<( )*(/)( )*head( )*>)", "</head>",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // .* is greedy, so everything from the first <head> to the last </head> is removed
                // in one match. The script and style steps below work the same way.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"(<head>).*(</head>)", string.Empty,
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // remove all scripts (prepare first by clearing attributes)
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"<( )*script([^>])*>", "<script>",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"(<( )*(/)( )*script( )*>)", "</script>",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Script blocks are removed with their content, so code text never reaches the
                // output. This relies on the whitespace flattening above to match blocks that
                // spanned several lines.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"(<script>).*(</script>)", string.Empty,
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // remove all styles (prepare first by clearing attributes)
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"<( )*style([^>])*>", "<style>",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"(<( )*(/)( )*style( )*>)", "</style>",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Style blocks are dropped the same way. This must happen before the generic tag
                // strip, which would otherwise remove only the tags and leave the CSS text behind.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"(<style>).*(</style>)", string.Empty,
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // insert tabs in spaces of <td> tags
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"<( )*td([^>])*>", "\t",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // insert line breaks in places of <BR> and <LI> tags
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"<( )*br( )*>", "\r",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // <br> and <li> become a single \r, but only in forms with optional spaces and no
                // attributes. A tag such as <br/> is not matched here and is later removed by the
                // generic tag strip without adding a break.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"<( )*li( )*>", "\r",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // insert line paragraphs (double line breaks) in place
                // if <P>, <DIV> and <TR> tags
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"<( )*div([^>])*>", "\r\r",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"<( )*tr([^>])*>", "\r\r",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // The pattern matches any tag whose name begins with p, with or without
                // attributes, so tags like <pre> also become a paragraph break of two \r.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"<( )*p([^>])*>", "\r\r",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // Remove remaining tags like <a>, links, images,
                // comments etc - anything that's enclosed inside < >
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"<[^>]*>", string.Empty,
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // replace special characters:
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @" ", " ",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // Known entities are decoded after the tags are stripped. An &lt; turned into < at
                // this point therefore survives as text instead of being taken for a tag.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"&bull;", " * ",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"&lsaquo;", "<",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"&rsaquo;", ">",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"&trade;", "(tm)",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"&frasl;", "/",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"&lt;", "<",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"&gt;", ">",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"&copy;", "(c)",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"&reg;", "(r)",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Remove all others
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"&(.{2,6});", string.Empty,
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // make line breaking consistent
                result = result.Replace("\n", "\r");

                // Remove extra line breaks and tabs:
                // replace over 2 breaks with 2 and over 4 tabs with 4.
                // Prepare first to remove any whitespaces in between
                // the escaped characters and remove redundant tabs in between line breaks
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"(\r)( )+(\r)", "\r\r",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Spaces caught between two tabs, or between a tab and a break, are removed so
                // that runs of identical markers become contiguous for the squeezing loop below.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"(\t)( )+(\t)", "\t\t",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"(\t)( )+(\r)", "\t\r",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"(\r)( )+(\t)", "\r\t",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // A line made only of tabs collapses into a plain double break. The next step
                // reduces any run of tabs after a break to a single leading tab.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"(\r)(\t)+(\r)", "\r\r",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                @"(\r)(\t)+", "\r\t",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // Initial replacement target string for line breaks
                string breaks = "\r\r\r";
                // Initial replacement target string for tabs
                string tabs = "\t\t\t\t\t";
                // Each pass replaces the current break and tab targets and then lengthens both by
                // one character. The bound is the current result length, which changes as the
                // replacements shorten the text.
                for (int index = 0; index < result.Length; index++)
                {
                    result = result.ToString().Replace(breaks, "\r\r");
                    result = result.ToString().Replace(tabs, "\t\t\t\t");
                    breaks = breaks + "\r";
                    tabs = tabs + "\t";
                }

                // That's it.
                return result;
            }
            catch (System.Exception)
            {
                // The failure result is empty text, indistinguishable from HTML that had no
                // visible content.
                return "";
            }
        }

        #endregion

        #region MATHS
        /// <summary>
        /// Gives dblFindPercentageFor as a percentage of dblTotal. For example, (25, 200) gives
        /// 12.5, (-25, 200) gives -12.5, and a positive part over a zero total is reported as 100
        /// rather than dividing by zero.
        /// </summary>
        public static double Percentage(double dblFindPercentageFor, double dblTotal)
        {
            double dblReturn = 0;

            // Only the listed sign combinations set a value. Anything else, such as a negative
            // total or a negative part with a zero total, leaves the initial 0.
            if (dblFindPercentageFor > 0 && dblTotal > 0)       //POSITIVE / POSITIVE
            {
                dblReturn = (dblFindPercentageFor / dblTotal) * 100;
            }
            else if (dblFindPercentageFor < 0 && dblTotal > 0)  //NEGATIVE / POSITIVE
            {
                // The value is negated, divided and negated back, which gives the same number as
                // dividing the negative value directly. For example, -25 / 200 * 100 gives -12.5
                // either way.
                dblFindPercentageFor = -dblFindPercentageFor;
                dblReturn = (dblFindPercentageFor / dblTotal) * 100;
                dblReturn = -dblReturn;
            }
            else if (dblFindPercentageFor > 0 && dblTotal == 0) //POSITIVE / ZERO
            {
                // A part greater than zero over a zero total is fixed at 100.
                dblReturn = 100;
            }
            else if (dblFindPercentageFor == 0 && dblTotal > 0)     //ZERO / POSITIVE
            {
                dblReturn = 0;
            }
            else if (dblFindPercentageFor == 0 && dblTotal == 0)    //ZERO / ZERO
            {
                dblReturn = 0;
            }
            return dblReturn;
        }

        /// <summary>
        /// Float overload with the same sign handling and fallbacks as the double version, so (5f,
        /// 0f) gives 100 and (-5f, -10f) gives 0.
        /// </summary>
        public static float Percentage(float dblFindPercentageFor, float dblTotal)
        {
            float dblReturn = 0;

            if (dblFindPercentageFor > 0 && dblTotal > 0)       //POSITIVE / POSITIVE
            {
                dblReturn = (dblFindPercentageFor / dblTotal) * 100;
            }
            else if (dblFindPercentageFor < 0 && dblTotal > 0)  //NEGATIVE / POSITIVE
            {
                dblFindPercentageFor = -dblFindPercentageFor;
                dblReturn = (dblFindPercentageFor / dblTotal) * 100;
                dblReturn = -dblReturn;
            }
            else if (dblFindPercentageFor > 0 && dblTotal == 0) //POSITIVE / ZERO
            {
                dblReturn = 100;
            }
            else if (dblFindPercentageFor == 0 && dblTotal > 0) //ZERO / POSITIVE
            {
                dblReturn = 0;
            }
            else if (dblFindPercentageFor == 0 && dblTotal == 0)    //ZERO / ZERO
            {
                dblReturn = 0;
            }
            return dblReturn;
        }

        /// <summary>
        /// Both limits are inclusive, so Between(5, 5, 10) is true. If the lower limit is above the
        /// upper, or any argument is NaN, the result is false.
        /// </summary>
        public static bool Between(double dblValue, double dblLowerLimit, double dblUpperLimit)
        {
            return (dblValue >= dblLowerLimit) && (dblValue <= dblUpperLimit);
        }
        #endregion

        #region STRING INSERT PARAMETERS

        /// <summary>
        /// Tests only the first character for an ASCII digit 0 to 9. For example, "7abc" gives true
        /// and "" gives false. The argument must not be null, because Length is read before any
        /// check.
        /// </summary>
        public static bool IsDigit(string strValue)
        {
            //Take first char only
            if (strValue.Length >= 1)
            {
                // The Length test above guarantees at least one character here, so Left(strValue,
                // 1) cannot throw.
                strValue = General.Left(strValue,1);
            }

            return (strValue == "0") || (strValue == "1") || (strValue == "2") || (strValue == "3") || (strValue == "4")
                || (strValue == "5") || (strValue == "6") || (strValue == "7") || (strValue == "8") || (strValue == "9");
        }

        /// <summary>
        /// Adds an Int1 parameter string to the variable that will ultimately be sent to the warning window
        /// </summary>
        /// <param name="strErrorOriginal"></param>
        /// <param name="intValue"></param>
        /// <returns></returns>
        public static string ParamInsert_Int1(string strErrorOriginal, Int32 intValue)
        {
            // Every "<int1>" in the template becomes the number wrapped in angle brackets. For
            // example, "Value <int1> too high" with 5 gives "Value <5> too high". The brackets are
            // kept so ParamRemove_Int1 can find the number again.
            return strErrorOriginal.Replace("<int1>", ("<" + intValue.ToString() + ">"));
        }

        /// <summary>
        /// Replaces the first string contained inside < and > characters in strErrorActual with the <int1> placeholder
        /// </summary>
        /// <param name="strErrorActual"></param>
        /// <returns></returns>
        public static string ParamRemove_Int1(string strErrorActual)
        {
            // Reverses ParamInsert_Int1 by putting the placeholder back in place of the first
            // bracketed value. For example, "Value <5> too high" becomes "Value <int1> too high".
            // Text with no < or no > is returned unchanged.
            string[] parts;
            string[] subparts;
            string strHeadingPart;
            string strTrailingPart;
            string strInsertParam = strErrorActual;

            if (strErrorActual.Contains("<") && strErrorActual.Contains(">"))
            {
                //GET LEFT PART
                parts = strErrorActual.Split('<');

                //GET RIGHT PART
                subparts = strErrorActual.Split('>');

                // parts[0] is the text before the first '<' and subparts[1] is the text between
                // the first and second '>'. Only these two pieces are joined around the
                // placeholder, so the result depends on where the first two '>' characters fall.
                if (parts.Length >= 1 && subparts.Length >= 2)
                {
                    strHeadingPart = parts[0];
                    strTrailingPart = subparts[1];
                    strInsertParam = strHeadingPart + "<int1>" + strTrailingPart;
                }
            }

            return strInsertParam;
        }

        public static string QuoteEnclosedText(string strValue)
        {
            // Turns null into an empty string and returns any other value unchanged, without
            // adding quotes.
            return strValue ?? "";
        }

        #endregion
    }
}
