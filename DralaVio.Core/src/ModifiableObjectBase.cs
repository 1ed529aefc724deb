/*
 * Derives new and modified flags from an entity's dates: one never downloaded is new, and only a
 * downloaded one with a modification date counts as modified.
 */
using System;
using DralaVio.Access.Entities;

namespace DralaVio.Core
{
	public abstract class ModifiableObjectBase : ObjectBase
	{
        protected abstract EntityModifiableBase ModifiableEntity { get; }

		public bool IsNew { get { return !ModifiableEntity.DownloadedOn.HasValue; } }

		public bool IsModified { get { return ModifiableEntity.ModifiedOn.HasValue && !this.IsNew; } }

        public void ClearModified()
		{
			ModifiableEntity.ModifiedOn = null;
            // Keeps an existing download date, otherwise stamps now, so the object stops counting
            // as new.
            ModifiableEntity.DownloadedOn = ModifiableEntity.DownloadedOn.HasValue ? ModifiableEntity.DownloadedOn.Value : DateTime.Now;
		}

        public void SetModified()
        {
            ModifiableEntity.ModifiedOn = DateTime.Now;
        }

		public virtual void SaveAsModified()
		{
			ModifiableEntity.ModifiedOn = DateTime.Now;
			this.Save();
		}
	}
}
