namespace DralaVio.Core
{
  /// <summary>
  /// A set of properties that you want to persist.
  /// </summary>
  public interface IAppProperties
  {
    /// <summary>
    /// Gets or sets the selected config mode.
    /// </summary>
    System.Nullable<ConfigType> SelectedConfigMode
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets whether the sync includes the completion dates.
    /// </summary>
    DralaVio.Core.Sync.Settings.SyncSettingCompletionDates SyncWorkCompletionDates
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the core data for sync, ie does the sync include enumerations tables and report tables
    /// </summary>
    DralaVio.Core.Sync.Settings.SyncSettingCoreData SyncCoreData
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the should the pcdf dropdown be displayed in the Cognito app
    /// </summary>
    DralaVio.Core.Sync.Settings.SyncSettingYesNo SyncShowPCDF
    {
      get;
      set;
    }
  }


  /// <summary>
  /// Represents a possible type of config setting mode, such as Live
  /// </summary>
  public enum ConfigType
  {
    /// <summary>
    /// These numeric values may be persisted through SelectedConfigMode, so existing members should
    /// keep their numbers.
    /// </summary>
    Live = 0,
    Uat = 1,
    Test = 2,
    Unified = 3,
  }


  /// <summary>
  /// Connection settings for the selected config mode; all members are read-only here.
  /// </summary>
  public interface IConfig
  {
    string UrlApi
    {
      get;
    }

    string UrlApiVersion
    {
      get;
    }

    string ApiKey
    {
      get;
    }

    string LodgementURL
    {
      get;
    }
  }
}
