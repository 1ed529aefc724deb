/*
 * Stores and reads user-chosen default answers as static string properties backed by the app-wide
 * Xamarin.Forms Application.Current.Properties dictionary. Each setter writes value.ToString()
 * under a fixed key and starts a save to storage. Each getter returns the stored value converted
 * with Convert.ToString, or a hard-coded fallback when the key is absent. All instances share the
 * one dictionary, so a value set anywhere is seen everywhere, and Application.Current must exist
 * before any property is touched.
 */
using System;
using Xamarin.Forms;
using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Modules
{
    public partial class RdSAP_994 : ModuleBase
    {
        /// <summary>
        /// The key string is the persisted identity of this setting, so renaming it orphans values
        /// already saved on devices and users silently get the fallback again.
        /// </summary>
        public static string FlueType_Default
        {
            set
            {
                // On a string, ToString returns the same string; a null value throws a
                // NullReferenceException before the dictionary changes.
                Xamarin.Forms.Application.Current.Properties["Energy_FlueType_Default"] = value.ToString();
                // The save task is not awaited, so the dictionary already holds the new value and
                // the next get returns it at once. Writing to storage finishes later, and no
                // failure of that task is observed here.
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }

            get
            {
                // The indexer would throw KeyNotFoundException for a missing key, so presence is
                // checked first. The fallback "Open" is returned but not stored, so the key stays
                // absent until a setter runs.
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("Energy_FlueType_Default"))
                    return (Convert.ToString(Xamarin.Forms.Application.Current.Properties["Energy_FlueType_Default"]));
                else
                {
                    //Setting Default
                    return "Open";
                }

            }
        }

        /// <summary>
        /// This uses the same pattern as FlueType_Default. The key must match exactly in both the
        /// getter and the setter, or writes will never be read back.
        /// </summary>
        public static string PrimaryHeatingEmitterType_Default
        {
            set
            {
                Xamarin.Forms.Application.Current.Properties["Energy_PrimaryHeatingEmitterType_Default"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }

            get
            {
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("Energy_PrimaryHeatingEmitterType_Default"))
                    return (Convert.ToString(Xamarin.Forms.Application.Current.Properties["Energy_PrimaryHeatingEmitterType_Default"]));
                else
                {
                    //Setting Default
                    return "Radiators";
                }

            }
        }

        /// <summary>
        /// Nothing checks that the stored text is a valid option. Any string passed to the setter
        /// comes back unchanged.
        /// </summary>
        public static string PumpAge_Default
        {
            set
            {
                Xamarin.Forms.Application.Current.Properties["Energy_PumpAge_Default"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }

            get
            {
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("Energy_PumpAge_Default"))
                    return (Convert.ToString(Xamarin.Forms.Application.Current.Properties["Energy_PumpAge_Default"]));
                else
                {
                    //Setting Default
                    return "Unknown";
                }

            }
        }

        /// <summary>
        /// This falls back to "Unknown", the same text as PumpAge_Default. The two settings still
        /// use separate keys, so setting one never affects the other.
        /// </summary>
        public static string DesignFlowTemperature_Default
        {
            set
            {
                Xamarin.Forms.Application.Current.Properties["Energy_DesignFlowTemperature_Default"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }

            get
            {
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("Energy_DesignFlowTemperature_Default"))
                    return (Convert.ToString(Xamarin.Forms.Application.Current.Properties["Energy_DesignFlowTemperature_Default"]));
                else
                {
                    //Setting Default
                    return "Unknown";
                }

            }
        }

        /// <summary>
        /// This setting stores the first secondary heating type only; its key ends in "1".
        /// </summary>
        public static string SecondaryHeatingType1_Default
        {
            set
            {
                Xamarin.Forms.Application.Current.Properties["Energy_SecondaryHeatingType1_Default"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }

            get
            {
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("Energy_SecondaryHeatingType1_Default"))
                    return (Convert.ToString(Xamarin.Forms.Application.Current.Properties["Energy_SecondaryHeatingType1_Default"]));
                else
                {
                    //Setting Default
                    return strFuel_Gas;
                }

            }
        }

        #region "RdSAP244 One Off Assessment tables"

        #region "RdSAP244 Competency"
        /// <summary>
        /// Unlike the settings above, these keys carry no "Energy_" prefix, so they sit beside the
        /// others in the shared dictionary under their own names.
        /// </summary>
        public static string OA_Competency_Default
        {
            set
            {
                Xamarin.Forms.Application.Current.Properties["OA_Competency_Default"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }

            get
            {
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("OA_Competency_Default"))
                    return (Convert.ToString(Xamarin.Forms.Application.Current.Properties["OA_Competency_Default"]));
                else
                {
                    //Setting Default
                    return EnumExtender.GetEnumString(OA_Competency.Member_of_CIOB_with_Low_Carbon_Endorsement);
                }
            }
        }
        #endregion

        #region "RdSAP244 Related Party Disclosure"
        /// <summary>
        /// The fallback "No related party" is returned while nothing has been saved under
        /// "OA_RPD_Default".
        /// </summary>
        public static string OA_RPD_Default
        {
            set
            {
                Xamarin.Forms.Application.Current.Properties["OA_RPD_Default"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }

            get
            {
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("OA_RPD_Default"))
                    return (Convert.ToString(Xamarin.Forms.Application.Current.Properties["OA_RPD_Default"]));
                else
                {
                    //Setting Default
                    return "No related party";
                }
            }
        }
        #endregion

        #region "RdSAP244 Shower Type"
        /// <summary>
        /// Saving "Unknown" explicitly and never saving give the same result from the getter, so
        /// callers cannot tell the two apart.
        /// </summary>
        public static string OA_ShowerType_Default
        {
            set
            {
                Xamarin.Forms.Application.Current.Properties["OA_ShowerType_Default"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }

            get
            {
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("OA_ShowerType_Default"))
                    return (Convert.ToString(Xamarin.Forms.Application.Current.Properties["OA_ShowerType_Default"]));
                else
                {
                    //Setting Default
                    return "Unknown";
                }
            }
        }
        #endregion

        #region "RdSAP244 Cooker Type"
        /// <summary>
        /// This follows the same store-and-fallback pattern, with "Normal" as the fallback until a
        /// value is saved.
        /// </summary>
        public static string OA_CookerType_Default
        {
            set
            {
                Xamarin.Forms.Application.Current.Properties["OA_CookerType_Default"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }

            get
            {
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("OA_CookerType_Default"))
                    return (Convert.ToString(Xamarin.Forms.Application.Current.Properties["OA_CookerType_Default"]));
                else
                {
                    //Setting Default
                    return "Normal";
                }
            }
        }
        #endregion

        #endregion

        private void OpenData()
        {
        }

        private void CloseData()
        {
        }

        private void OpenDataImprovements()
        {
        }

        private void CloseDataImprovements()
        {
        }
    }
}
