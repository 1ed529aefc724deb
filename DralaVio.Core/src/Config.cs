/*
 * Chooses which environment settings the app uses. Mode fixes the build's environment; when it is
 * Unified, the environment is read from the saved app properties instead. Active builds the
 * matching IConfig once and caches it in mConfig, and Label gives a display name for the same
 * choice. The config classes share the API key, version path and environment-variable override in
 * ConfigCommon and differ only in their fixed host and lodgement address.
 */
using DralaVio.Access;

namespace DralaVio.Core
{
    public sealed class Config
    {
        // Here is where Test/UAT/Live is set...

        static IConfig mConfig = null;

        /// <summary>
        /// Mode returns Uat here, so Active returns a ConfigUat and Label returns "UAT" without
        /// consulting stored properties.
        /// </summary>
        public static ConfigType Mode
        {
            get
            {
                return ConfigType.Uat;
            }
        }

        public static IConfig Active
        {
            get
            {
                // Built on first use and then reused; later changes to the stored mode do not
                // affect an already cached config.
                if (mConfig == null)
                {
                    ConfigType mode = Config.Mode;

                    if (mode == ConfigType.Unified)
                    {
                        mode = GetStoredConfigMode();
                    }

                    switch (mode)
                    {
                        case ConfigType.Live:
                            mConfig = new ConfigLive ();
                            break;
                        case ConfigType.Uat:
                            mConfig = new ConfigUat ();
                            break;
                        // Reached only when nothing valid is stored; a new ConfigUat is returned
                        // without caching, so the stored mode is read again on the next call and a
                        // later choice takes effect.
                        case ConfigType.Unified:
                            return new ConfigUat();
                        // Test, and any other value, falls back to ConfigTest.
                        default:
                            mConfig = new ConfigTest ();
                            break;
                    }
                }

                return mConfig;
            }
        }

        public static string Label
        {
            get
            {
                ConfigType mode = Config.Mode;

                if (mode == ConfigType.Unified)
                {
                    mode = GetStoredConfigMode();
                }

                switch (mode)
                {
                    case ConfigType.Live:
                        return "LIVE";
                    case ConfigType.Uat:
                        return "UAT";
                    case ConfigType.Test:
                        return "DEV";
                    case ConfigType.Unified:
                    default:
                        return "Unknown";
                }
            }
        }

        private static ConfigType GetStoredConfigMode()
        {
            var props = new AppProperties();

            // A missing or unparseable stored value maps to Unified.
            return props.SelectedConfigMode ?? ConfigType.Unified;
        }
    }

    abstract class ConfigCommon : IConfig
    {
        public string ApiKey { get { return "YOUR_API_KEY"; } }

        public string UrlApiVersion { get { return "v1/lh"; } }

        /// <summary>
        /// The environment variable DRALAVIO_API_URL, when set, replaces the fixed API host.
        /// </summary>
        public string UrlApi { get { return System.Environment.GetEnvironmentVariable("DRALAVIO_API_URL") ?? FixedUrlApi; } }

        /// <summary>
        /// Each environment's own host, used whenever the override variable is unset.
        /// </summary>
        protected abstract string FixedUrlApi { get; }

        public abstract string LodgementURL { get; }
    }

    sealed class ConfigLive : ConfigCommon
    {
        protected override string FixedUrlApi { get { return "https://www.app-host.example/api/live"; } }

        public override string LodgementURL { get { return "https://www.lodgement-host.example/994/mobilelogin.aspx"; } }
    }

    sealed class ConfigUat : ConfigCommon
    {
        protected override string FixedUrlApi { get { return "https://www.app-host.example/api/uat"; } }

        public override string LodgementURL { get { return ""; } }
    }

    sealed class ConfigTest : ConfigCommon
    {
        protected override string FixedUrlApi { get { return "http://10.0.2.2/APIHousing"; } }

        public override string LodgementURL { get { return "http://10.0.2.2/994/MobileLogin.aspx"; } }
    }
}
