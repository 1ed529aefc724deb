/*
 * Maps a file attached to a property in the Attachment table. CreatedOn is nullable, so an unknown
 * creation time is stored as null rather than as a default date.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("Attachment")]
	public class EntityAttachment : EntityModifiableBase
	{
		[PrimaryKey, AutoIncrement]
		public int AttachmentId { get; set; }

		public int PropertyId { get; set; }
		public string FileName { get; set; }
		public string Description { get; set; }
		public bool Show { get; set; }
		public string FileType { get; set; }
		public int ReferenceId { get; set; }
		public Nullable<DateTime> CreatedOn {get; set; }
		public bool IsDeleted {get; set; }

		public string AttachmentType {get; set; }

		public bool DataChanged { get; set; }
	}
}
