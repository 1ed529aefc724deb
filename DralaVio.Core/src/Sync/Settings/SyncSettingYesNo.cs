namespace DralaVio.Core.Sync.Settings
{
    /// <summary>
    /// Should the pcdf dropdown be displayed in the Cognito app
    /// </summary>
    public enum SyncSettingYesNo
    {
        /// <summary>
        /// No is 0, so an unset value means the dropdown is not displayed.
        /// </summary>
        No,
        Yes
    }
}
