namespace DralaVio.Core.Sync.Settings
{
    /// <summary>
    /// Does the sync include the completion dates minimum and maximums
    /// </summary>
    public enum SyncSettingCompletionDates
    {
        /// <summary>
        /// With no explicit values, None is 0, so None is the default when this setting is not set.
        /// </summary>
        None,
        Now,
        Latest
    }
}
