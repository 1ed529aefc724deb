namespace DralaVio.Core.Sync.Settings
{
    /// <summary>
    ///     Represents sync settings for updating completion dates
    /// </summary>
    public enum SyncSettingCompletionDates : byte
    {
        /// <summary>
        ///     Update the next replacement date only
        /// </summary>
        NextReplacement,
        
        /// <summary>
        ///     Update the last completion date
        /// </summary>
        LastCompletion
    }
}
