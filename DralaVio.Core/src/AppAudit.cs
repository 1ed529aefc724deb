/*
 * Records audit entries as rows in the app audit table. Every public overload funnels into Audit,
 * which stamps the local time, stores the enum as its integer value and inserts the row. A failed
 * insert is logged rather than rethrown to the caller.
 */
using System;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core.Modules;

namespace DralaVio.Core
{
    public class AppAudit : IAppAudit
    {
        public void AuditAction(string description)
        {
            Audit (AppAuditType.Action, description, string.Empty);
        }

        public void AuditAction(string description, string technicalDetail)
        {
            Audit (AppAuditType.Action, description, technicalDetail);
        }

        public void AuditError(string description, Exception error)
        {
            // A null exception is stored as an empty technical detail; otherwise the exception's
            // full ToString text, including its stack trace, is kept.
            AuditError (description, error == null ? string.Empty : error.ToString ());
        }

        public void AuditError(string description, string error)
        {
            Audit (AppAuditType.Error, description, error);
        }

        public void AuditFeature(string description)
        {
            Audit (AppAuditType.Feature, description, string.Empty);
        }

        public void Audit(AppAuditType type, string description, string technicalDetail)
        {
            try
            {
                // A new data access object is created on each call, so audits share no state.
                var DbAccess = LifespanDatabaseAccess<EntityAppAudit>.Create ();

                var entity = new EntityAppAudit{ 
                    AuditDate = DateTime.Now,
                    AuditType = (int) type,
                    Text = description,
                    Technical = technicalDetail
                };

                DbAccess.Insert (entity);
            }
            catch (Exception ex)
            {
                Log.Error (string.Format("APP AUDIT FAILED. Type:{0} Desc:{1} Tech: {2}", type, description, technicalDetail), ex);
            }
        }
    }
}
