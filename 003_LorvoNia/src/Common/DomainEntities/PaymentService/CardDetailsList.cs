/*
 * Returns a list of CardDetails as one response.
 */
namespace LorvoNia.Common.DomainEntities.PaymentService
{
    using System.Collections.Generic;

    using Lorvonia.Core.Comms;

    public class CardDetailsList : SuccessResponse
    {
        public List<CardDetails> CardDetails { get; set; }
    }
}
