/*
 * Contract for a fire module bound to an address: it tracks modified state and attachments, holds
 * classification groups, and converts to a transfer object or to questions keyed by integer
 * reference.
 */
using DralaVio.Core.Transfer;
using System.Collections.Generic;

namespace DralaVio.Core.Modules
{
    public interface IFire
    {
        Address Property { get; set; }

        bool ClearModified();
        AttachmentObj[] GetModifiedAttachments();
        bool HasFRA();
        bool IsFRAModified();
        DralaVio.Core.Transfer.ITransferFRA ToTransferObject();
        int ActiveAssessmentVersion { get; }
        List<FRAClassificationGroup> CategoryItems { get; set; }
        IDictionary<int, FRAQuestion> ToDictionaryByReference();

        void UpdatePASVersion(int id, int pasVersion);
    }
}
