namespace DralaVio.Core.Sync.Settings
{
    /// <summary>
    ///     Represents sync setting as Yes or No
    /// </summary>
    public enum SyncSettingYesNo : byte
    {
        /// <summary>
        ///     Yes
        /// </summary>
        Yes,
        /// <summary>
        ///     No
        /// </summary>
        No
    }
}
