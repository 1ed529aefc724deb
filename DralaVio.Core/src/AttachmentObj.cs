/*
 * Wraps an attachment entity and moves it between the local database and the transfer format used
 * for sync. Save inserts or updates depending on whether the entity already has an id, optionally
 * on a shared connection. ToTransferObject reads the linked address to add its UPRN, and
 * SetFromTransferObject fills the entity from a download and marks it as downloaded and
 * unmodified. The static helpers return the image and document folders from the platform file
 * system service.
 */
using System;
using DralaVio.Access.Entities;
using DralaVio.Access;
using System.IO;
using DralaVio.Core.Transfer;
using DralaVio.Core.Dependency;
using Xamarin.Forms;

namespace DralaVio.Core
{
    public class AttachmentObj : ModifiableObjectBase
    {
        EntityAttachment mEntity;

        /// <summary>
        /// Exposes the entity to ModifiableObjectBase, whose IsNew and IsModified flags read its
        /// DownloadedOn and ModifiedOn dates.
        /// </summary>
        protected override EntityModifiableBase ModifiableEntity
        {
            get { return mEntity; }
        }

        public AttachmentObj()
        {
            mEntity = new EntityAttachment();
        }

        internal AttachmentObj(EntityAttachment entity)
        {
            mEntity = entity;
        }
        
        /// <summary>
        /// Copies an existing row's id, so the next Save updates that row instead of inserting a
        /// new one.
        /// </summary>
        internal void CloneId(EntityAttachment ea)
        {
            mEntity.AttachmentId = ea.AttachmentId;
        }
        
        internal EntityAttachment Entity
        {
            get { return mEntity; }
        }

        public override void Save()
        {
            var access = LifespanDatabaseAccess<EntityAttachment>.Create ();

            // An id of zero or less is treated as not yet stored and inserted.
            if (mEntity.AttachmentId > 0)
            {
                //Update entity in database
                access.Update (mEntity);
            }
            else
            {
                //Insert entity in database
                access.Insert (mEntity);
            }
        }

        public override void Save(LifespanSharedConnection connection)
        {
            var access = LifespanDatabaseAccess<EntityAttachment>.Create (connection);

            if (mEntity.AttachmentId > 0)
            {
                //Update entity in database
                access.Update (mEntity);
            }
            else
            {
                //Insert entity in database
                access.Insert (mEntity);
            }
        }

        public TransferAttachment ToTransferObject()
        {
            // The UPRN comes from the address row whose id equals the entity's PropertyId.
            string _uprn = LifespanDatabaseAccess<EntityAddress>.Create ().Get (mEntity.PropertyId).UPRN;

            // Only the file name is sent, so a stored path such as "/imgs/a.jpg" goes out as
            // "a.jpg"; folder and reference are always empty.
            return new TransferAttachment
            {
                FileName = Path.GetFileName(mEntity.FileName),
                FileType = mEntity.FileType,
                AttachmentType = mEntity.AttachmentType,
                DateCreated = mEntity.CreatedOn,
                Description = mEntity.Description,
                InFolder = string.Empty,
                IsMainImage = mEntity.Show,
                Reference = string.Empty,
                UPRN = _uprn
            };
        }

        public void SetFromTransferObject(int propertyId, TransferAttachment ta)
        {
            mEntity.PropertyId = propertyId;
            mEntity.FileType = ta.FileType;
            mEntity.FileName = ta.FileName;
            mEntity.Description = ta.Description;
            // Clearing ModifiedOn and stamping DownloadedOn makes IsNew and IsModified both false
            // for a freshly downloaded attachment.
            mEntity.ModifiedOn = null;
            mEntity.DownloadedOn = DateTime.Now;
            mEntity.Show = ta.IsMainImage;
            mEntity.CreatedOn = ta.DateCreated;
            mEntity.AttachmentType = ta.AttachmentType;
        }

        public static AttachmentObj FromTransferObject(int propertyId, TransferAttachment tObj)
        {
            var result = new AttachmentObj ();
            result.SetFromTransferObject (propertyId, tObj);
            return result;
        }

        public static string GetAttachmentPath()
        {
            var fileSystem = DependencyService.Get<IFileSystem>();
            if (fileSystem != null)
            {
                return fileSystem.FolderPathImages;
            }

            return string.Empty;
        }

        public static string GetLogsPath()
        {
            var fileSystem = DependencyService.Get<IFileSystem>();

            if (fileSystem != null)
            {
                return fileSystem.FolderPathDocuments;
            }

            return string.Empty;
        }

    }
}
