/*
 * A contact email, a subject and a message, sent together as one customer query.
 */
namespace LorvoNia.Common.DomainEntities.UserManagement
{
    public class CustomerQueryRequest
    {
        public string ContactEmail { get; set; }

        public string Subject { get; set; }

        public string Message { get; set; }
    }
}
