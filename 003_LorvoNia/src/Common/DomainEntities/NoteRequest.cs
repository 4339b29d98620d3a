/*
 * Input for creating a note. Unlike NoteDetails it has no id or date, and it names the creator by
 * numeric user id.
 */
namespace LorvoNia.Common.DomainEntities
{
    public class NoteRequest
    {
        public string ShortNote { get; set; }

        public string LongNote { get; set; }

        public int NoteTypeId { get; set; }

        public long ReferenceRecordId { get; set; }

        public long CreatedUserId { get; set; }
    }
}
