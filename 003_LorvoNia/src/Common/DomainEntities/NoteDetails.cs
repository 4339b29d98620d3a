/*
 * Carries one stored note: short and long text, type id, the record it refers to, the creating
 * user's name and when it was added.
 */
namespace LorvoNia.Common.DomainEntities
{
    using System;

    public class NoteDetails
    {
        public long NoteId { get; set; }

        public string ShortNote { get; set; }

        public string LongNote { get; set; }

        public int NoteTypeId { get; set; }

        public long ReferenceRecordId { get; set; }

        public string CreatedUser { get; set; }

        public DateTime DateAdded { get; set; }
    }
}
