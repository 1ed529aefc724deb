/*
 * Persists app settings in the Xamarin.Forms Application.Current.Properties dictionary under fixed
 * keys. The environment choice is stored as its enum name and parsed back case-insensitively,
 * while the three sync settings are stored as byte values and cast back to their enums. Each
 * getter returns a default (null, NextReplacement, WhenEmpty or No) when its key is absent or
 * holds null.
 */
using DralaVio.Access;
using Xamarin.Forms;
using DralaVio.Core.Sync.Settings;
using DralaVio.Access.Entities;
using System;

namespace DralaVio.Core
{
    public class AppProperties : IAppProperties
    {
        private const string SETTING_CONFIGMODE = "Lifespan.AppConfigModeEnvironment";
        private const string SETTING_SYNC_MAINTENANCE = "Lifespan.AppConfigSyncWorkCompletionDates";
        private const string SETTING_SYNC_CORE = "Lifespan.AppConfigSyncCoreData";
        private const string SETTING_SYNC_SHOWPCDF = "Lifespan.AppConfigSyncShowPCDF";

        public ConfigType? SelectedConfigMode
        {
            get
            {
                object result;
                ConfigType parsedValue;
                // A stored name that no longer parses to a ConfigType also yields null, the same
                // as a missing key.
                if (Application.Current.Properties.TryGetValue(SETTING_CONFIGMODE, out result) && result != null && Enum.TryParse(result.ToString(), true, out parsedValue))
                {
                    return parsedValue;
                }

                return null;
            }
            set
            {
                // Only Live and Uat can be stored; null or any other mode, such as Unified or
                // Test, throws, so the getter can only return those two or null.
                if (value == ConfigType.Live || value == ConfigType.Uat)
                    Application.Current.Properties[SETTING_CONFIGMODE] = value.ToString();
                else
                    throw new ArgumentOutOfRangeException("SelectedConfigMode", "Selected Environment must be either UAT or Live.");
            }
        }

        public SyncSettingCompletionDates SyncWorkCompletionDates
        {
            get
            {
                object result;
                if (Application.Current.Properties.TryGetValue (SETTING_SYNC_MAINTENANCE, out result) && result != null) 
                {
                    // Convert.ToByte accepts any numeric or numeric-string value, so a value saved
                    // as another integer type still reads back; a value above 255 throws
                    // OverflowException.
                    return (SyncSettingCompletionDates)Convert.ToByte (result);
                }

                return SyncSettingCompletionDates.NextReplacement;
            }
            set
            {
                Application.Current.Properties [SETTING_SYNC_MAINTENANCE] = (byte)value;
            }
        }

        public SyncSettingCoreData SyncCoreData
        {
            get
            {
                object result;
                if (Application.Current.Properties.TryGetValue (SETTING_SYNC_CORE, out result) && result != null) 
                {
                    return (SyncSettingCoreData)Convert.ToByte (result);
                }

                return SyncSettingCoreData.WhenEmpty;
            }
            set
            {
                Application.Current.Properties [SETTING_SYNC_CORE] = (byte)value;
            }
        }

        public SyncSettingYesNo SyncShowPCDF
        {
            get
            {
                object result;
                if (Application.Current.Properties.TryGetValue (SETTING_SYNC_SHOWPCDF, out result) && result != null) 
                {
                    return (SyncSettingYesNo)Convert.ToByte (result);
                }

                return SyncSettingYesNo.No;
            }
            set
            {
                Application.Current.Properties [SETTING_SYNC_SHOWPCDF] = (byte)value;
            }
        }
    }
}
