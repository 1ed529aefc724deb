/*
 * Maps an attachment tied to a property, a survey type and a data attribute. Unlike
 * EntityAttachment, its FileType property uses the FileType type rather than a string.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("MPS_DT_Attachment")]
	public class EntityMPS_DT_Attachment : EntityModifiableBase
	{
		public int PropertyId { get; set; }
		public int SurveyTypeId { get; set; }
		public int DataAttributeId { get; set; }

		[PrimaryKey, AutoIncrement]
		public int AttachmentId { get; set; }

		public string FileName { get; set; }
		public string Description { get; set; }

		public FileType FileType { get; set; }

		public bool IsDeleted { get; set; }
		public bool DataChanged { get; set; }


		public EntityMPS_DT_Attachment() { }
	}

}
