using System;
using Xamarin.Forms;

namespace DralaVio.Core
{
    /// <summary>
    /// Provides mobile application auditing.
    /// </summary>
    public interface IAppAudit
    {
        /// <summary>
        /// Performs the auditing of the application.
        /// </summary>
        /// <param name="type">The type of audit.</param>
        /// <param name="description">The description of the action to be audited.</param>
        void Audit(AppAuditType type, string description, string technicalDetail);

        /// <summary>
        /// Performs the auditing of the application.
        /// </summary>
        /// <param name="description">The description.</param>
        void AuditAction(string description);

        /// <summary>
        /// Does the audit action.
        /// </summary>
        /// <param name="description">The description.</param>
        /// <param name="technicalDetail">The technical detail.</param>
        void AuditAction(string description, string technicalDetail);

        /// <summary>
        /// Audits the error.
        /// </summary>
        /// <param name="description">The description.</param>
        /// <param name="error">The error.</param>
        void AuditError(string description, Exception error);

        /// <summary>
        /// Does the audit error.
        /// </summary>
        /// <param name="description">The description.</param>
        /// <param name="error">The error.</param>
        void AuditError(string description, string error);

        /// <summary>
        /// Audits the feature.
        /// </summary>
        /// <param name="description">The description.</param>
        void AuditFeature(string description);
    }

    /// <summary>
    /// The explicit values 1 to 3 may be stored with audit records, so existing members should keep
    /// their numbers.
    /// </summary>
    public enum AppAuditType
    {
        /// <summary>
        /// The action
        /// </summary>
        Action = 1,
        /// <summary>
        /// The feature
        /// </summary>
        Feature = 2,
        /// <summary>
        /// The error
        /// </summary>
        Error = 3,
    }
}
