/*
 * A response holding NoteDetails plus a TotalRowCount that is stored as its own value, not counted
 * from the sequence.
 */
namespace LorvoNia.Common.DomainEntities
{
    using System.Collections.Generic;

    using Lorvonia.Core.Comms;

    public class Notes : SuccessResponse
    {
        public IEnumerable<NoteDetails> NoteDetails { get; set; }

        public int TotalRowCount { get; set; }
    }
}
