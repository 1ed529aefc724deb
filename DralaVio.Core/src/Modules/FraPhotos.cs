/*
 * Describes one photo linked to a property and lifespan reference, and counts the photos stored
 * for such a pair with a single SQL query.
 */
using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Modules
{
    public class FraPhotos
    {
        protected LifespanDatabaseAccess<EntityFRAPhotos> EntityFRAPhotos { get; set; }
        public int PropertyId { get; set; }
        public int LifespanReference { get; set; }
        public int AttachmentId { get; set; }
        public int Sequence { get; set; }

        /// <summary>
        /// Counts only photo rows whose joined Attachment row has IsDeleted = 0, so photos with
        /// deleted attachments are left out; both ids are formatted into the SQL text and the count
        /// comes back as one int.
        /// </summary>
        public static int GetPhotoCount(int propertyId, int lifespanReferenceCode)
        {
            return LifespanDatabaseAccess<EntityFRAPhotos>.Create()
                .ReadValue<int>(string.Format("SELECT COUNT(P.AttachmentId) FROM FRAPhotos P INNER JOIN Attachment A ON A.AttachmentID = P.AttachmentId WHERE P.PropertyId = {0} AND P.LifespanReference = {1} AND A.IsDeleted = 0",
                    propertyId, lifespanReferenceCode));
        }
    }
}
