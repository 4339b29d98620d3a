/*
 * Identifies one permit by id, reference and name, with its client id and a Password string.
 */
namespace LorvoNia.Common.DomainEntities.Permit
{
    using Lorvonia.Core.Comms;

    public class UserPermit : SuccessResponse
    {
        public int Id { get; set; }

        public string Reference { get; set; }
        public string Password { get; set; }

        public string Name { get; set; }

        public long ClientId { get; set; }
    }
}
