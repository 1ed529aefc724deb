/*
 * Carries one attachment's file details and metadata for a property, keyed by UPRN, with no logic.
 */
using System;

namespace DralaVio.Core.Transfer
{
    public class TransferAttachment
    {
        public string UPRN { get; set; }
        public string FileType { get; set; }
        public string FileName { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Nullable, so an unknown creation date stays null.
        /// </summary>
        public DateTime? DateCreated { get; set; }
        public bool IsMainImage { get; set; }
        public string Reference { get; set; }
        public string AttachmentType { get; set; }
        public string InFolder { get; set; }
        public string InlineFile { get; set; }
    }
}
