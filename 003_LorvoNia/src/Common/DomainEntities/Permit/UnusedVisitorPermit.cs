/*
 * Pairs a rate id and rate name with a remaining quantity, as a response.
 */
using Lorvonia.Core.Comms;

namespace LorvoNia.Common.DomainEntities.Permit
{
    public class UnusedVisitorPermit : SuccessResponse
    {
        public int RateId { get; set; }
        public string RateName { get; set; }
        public int Quantity { get; set; }
    }
}
