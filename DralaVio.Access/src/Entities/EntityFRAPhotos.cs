/*
 * Links an AttachmentId to a property and a lifespan reference, with a Sequence number, under a
 * caller-supplied string Key. sqlite-net uses the empty constructor for reads, and the other
 * constructor sets every column.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("FRAPhotos")]
	public class EntityFRAPhotos : EntityModifiableBase
	{
		public EntityFRAPhotos() { }

		public EntityFRAPhotos(string key, int propertyId, int attachmentId, int lifespanReference, int sequence)
		{
			Key = key;
			PropertyId = propertyId;
			AttachmentId = attachmentId;
			LifespanReference = lifespanReference;
			Sequence = sequence;
		}

		[PrimaryKey]
		public string Key { get; set; }
		public int PropertyId { get; set; }
		public int AttachmentId { get; set; }
		public int LifespanReference { get; set; }
		public int Sequence { get; set; }
	}
}
