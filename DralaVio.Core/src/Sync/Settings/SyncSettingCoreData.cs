namespace DralaVio.Core.Sync.Settings
{
  /// <summary>
  /// Are core dataset enumerations in the sync
  /// </summary>
  public enum SyncSettingCoreData
  {
    /// <summary>
    /// No is 0, so an unset value means core data is not included in the sync.
    /// </summary>
    No,
    Yes
  }
}
