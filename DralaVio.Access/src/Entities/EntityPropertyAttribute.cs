using SQLite;

namespace DralaVio.Access.Entities
{
	/// <summary>
	/// Each row is one attribute value for a property, optionally at a location and sub-location.
	/// </summary>
	[Table("PropertyAttribute")]
	public class EntityPropertyAttribute : EntityModifiableBase
	{
		/// <summary>
		/// This surrogate key lets the same AttributeId appear several times for one property, once
		/// per location.
		/// </summary>
		[PrimaryKey, AutoIncrement]
		public int Id {get; set;}

		public int AttributeId {get; set;}

		public int PropertyId {get; set;}

		public string Location {get; set;}

		public string SubLocation {get; set;}

		public string Value {get; set;}

		/// <summary>
		/// ValueId sits beside the free-text Value. Nothing here keeps the two consistent.
		/// </summary>
		public int ValueId {get; set;}

        /// <summary>
        /// This is a soft-delete flag, so rows stay in the table and queries must filter on it.
        /// </summary>
        public bool IsDeleted { get; set; }

		/// <summary>
		/// Property has changed.  Do not use for robust change tracking.
		/// </summary>
		public bool DataChanged { get; set;} 

		/// <summary>
		/// Prepares entity for storage by setting any null location strings to 
		/// an empty string.
		/// </summary>
		public EntityPropertyAttribute Safe()
		{
			// IsNullOrWhiteSpace is used, so a value like "  " is also replaced with an empty
			// string. This avoids queries comparing a null with an empty string and missing
			// matches.
			if(string.IsNullOrWhiteSpace(Location))
				Location = string.Empty;
			if(string.IsNullOrWhiteSpace(SubLocation))
				SubLocation = string.Empty;
			// This mutates the instance and returns it, so callers can write
			// Insert(entity.Safe()).
			return this;
		}
	}
}
