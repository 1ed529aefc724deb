/*
 * Stores each translatable text in the Translation table under a unique, caller-supplied Name,
 * with English and Welsh versions and a Module string. ModuleName lists lowercase module strings.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("Translation")]
	public class EntityTranslation : EntityBase
	{
		[PrimaryKey]
		public string Name {get; set;}

		public string Module {get; set;}

		public string EnglishText {get; set;}

		public string WelshText {get; set;}
	}

	/// <summary>
	/// These fields are static but neither readonly nor const, so any assignment changes the value
	/// that every reader sees.
	/// </summary>
	public static class ModuleName
	{
		public static string PropertyAttribute = "property attributes";

		public static string DecentHomes = "decent homes";

		public static string WHQS = "whqs";

		public static string SHQS = "shqs";

		public static string HHSRS = "hhsrs";

		public static string EnergyOld = "rdsap 2012 9.93";

		public static string EnergyCurrent = "rdsap 2012 9.94";

		public static string Fire = "fire";

		public static string Asbestos = "asbestos";

		public static string Attachment = "documents";

		public static string MPS = "multi part assessment";
	}
}
