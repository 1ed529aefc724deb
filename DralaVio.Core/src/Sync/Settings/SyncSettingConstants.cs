/*
 * Display strings for sync setting choices: yes or no answers, which completion date to store, and
 * whether core data is downloaded on the first address download or every one.
 */
namespace DralaVio.Core.Sync.Settings
{
	public class SyncSettingConstants
	{
		public const string Setting_Yes = "Yes";
		public const string Setting_No = "No";

		public const string Setting_CompletionDates_NextReplacement = "Store Next Replacement Date";
		public const string Setting_CompletionDates_LastCompletion = "Store Last Completion Date (if available)";

		public const string Setting_CoreData_OnlyOnFirstTime = "On first address download only";
		public const string Setting_CoreData_Always = "On every address download";
	}
}
