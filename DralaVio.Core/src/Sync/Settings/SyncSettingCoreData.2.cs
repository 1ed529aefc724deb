namespace DralaVio.Core.Sync.Settings
{
    /// <summary>
    ///     Represents sync setting for core data
    /// </summary>
    public enum SyncSettingCoreData : byte
    {
        /// <summary>
        ///     Only update empty core data information
        /// </summary>
        WhenEmpty,
        
        /// <summary>
        ///     Always update core data information
        /// </summary>
        Always
    }
}
