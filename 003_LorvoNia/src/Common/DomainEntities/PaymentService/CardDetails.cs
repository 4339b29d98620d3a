/*
 * One stored payment card, shown only by its masked number, with an optional expiry date and a
 * default flag.
 */
namespace LorvoNia.Common.DomainEntities.PaymentService
{
    using System;

    using Lorvonia.Core.Comms;

    public class CardDetails : SuccessResponse
    {
        public long CardId { get; set; }

        public string MaskedCardNumber { get; set; }

        public DateTime? ExpiryDate { get; set; }

        public bool IsDefault { get; set; }
    }
}
