using System;
using System.Collections.Generic;
using System.Linq;

using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Modules
{
    /// <summary>
    /// Module for one property's photographs and documents. It holds the current attachment record
    /// and reads and writes it through the Attachment table.
    /// </summary>
    public class Attachment : ModuleBase<EntityAttachment>
    {
        #region Constructors

        public Attachment(Address address) : base(address, ModuleEnum.Attachment)
        {
        }

        #endregion

        #region Public Properties

        public override string Name
        {
            get
            {
                return "Attachments";
            }
        }

        /// <summary>
        /// The attachment this module works on; 0 until a record is loaded or saved.
        /// </summary>
        public int AttachmentId { get; set; }

        #endregion

        #region Public Methods

        public EntityAttachment InitData()
        {
            this.Entity = new EntityAttachment() { PropertyId = Property.Id, AttachmentId = 0, FileName = "", Description = "", Show = false, ReferenceId = 0, FileType = "Image", CreatedOn = DateTime.Now, IsDeleted = false, AttachmentType = "None", DataChanged = false };
            this.AttachmentId = 0;

            return this.Entity;
        }

        public int GetPropertyId()
        {
            return this.Property.Id;
        }

        /// <summary>
        /// Loads the record of AttachmentId, or a fresh InitData record when there is none, and
        /// reports whether it was on file.
        /// </summary>
        public bool LoadData(ref EntityAttachment objData)
        {
            EntityAttachment objFound = (this.AttachmentId > 0) ? this.Access.Find(f => f.AttachmentId == this.AttachmentId).FirstOrDefault() : null;
            bool blnExistsOnFile = objFound != null;
            objData = blnExistsOnFile ? objFound : this.InitData();
            this.Entity = objData;

            return blnExistsOnFile;
        }

        public EntityAttachment GetData()
        {
            return this.Entity;
        }

        public void SetData(EntityAttachment objData)
        {
            this.Entity = objData;
        }

        /// <summary>
        /// Inserts the record when it has no id yet, else updates it; the time stamp marks it for
        /// upload.
        /// </summary>
        public void SaveData()
        {
            this.Entity.ModifiedOn = DateTime.Now;

            if (this.Entity.AttachmentId > 0)
            {
                this.Access.Update(this.Entity);
            }
            else
            {
                this.Access.Insert(this.Entity);
            }
            this.AttachmentId = this.Entity.AttachmentId;
        }

        public void DeleteData()
        {
            // An AttachmentId of 0 or less means nothing has been saved yet, so there is nothing
            // to delete.
            if (this.AttachmentId > 0)
            {
                foreach (EntityAttachment objData in this.Access.Find(f => f.AttachmentId == this.AttachmentId))
                {
                    this.Access.Delete(objData);
                }
            }
        }

        /// <summary>
        /// The property's attachments that the General.AttachmentType setting shows, ordered by
        /// AttachmentId.
        /// </summary>
        public IList<EntityAttachment> FindAttachments()
        {
            string strType;
            switch (General.AttachmentType)
            {
                case General.strAttachmentType_None:
                    return new List<EntityAttachment>();
                case General.strAttachmentType_All:
                    return this.Access.Find(f => f.PropertyId == Property.Id && f.IsDeleted == false).OrderBy(o => o.AttachmentId).ToList();
                case General.strAttachmentType_Main:
                    return this.Access.Find(f => f.PropertyId == Property.Id && f.IsDeleted == false && f.Show == true).OrderBy(o => o.AttachmentId).ToList();
                case General.strAttachmentType_PA:
                    strType = "Property Attribute";
                    break;
                case General.strAttachmentType_Energy:
                    strType = "Energy";
                    break;
                case General.strAttachmentType_FRA:
                    strType = "FRA";
                    break;
                case General.strAttachmentType_ARA:
                    strType = "Asbestos";
                    break;
                default:
                    strType = "None";
                    break;
            }
            return this.Access.Find(f => f.PropertyId == Property.Id && f.IsDeleted == false && f.AttachmentType == strType).OrderBy(o => o.AttachmentId).ToList();
        }

        #endregion
    }
}
