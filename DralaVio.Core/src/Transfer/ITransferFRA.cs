/*
 * Minimal fire risk assessment transfer contract: a read-only name, settable comments and an
 * optional Int16 type.
 */
using static DralaVio.Core.Transfer.TransferFRA2020_2;
using System;
using System.Collections.Generic;

namespace DralaVio.Core.Transfer
{
    public interface ITransferFRA
    {
        string Name { get; }
        List<Comment> Comments { get; set; }
        Int16? FRAType { get; set; }
    }
}
