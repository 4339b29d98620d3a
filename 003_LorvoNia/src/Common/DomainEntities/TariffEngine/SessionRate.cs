/*
 * The price quoted for a session: rate id, start and end time, currency, the base price and the
 * price with admin charges, a description and an Extension flag.
 */
namespace LorvoNia.Common.DomainEntities.TariffEngine
{
    using System;

    using Lorvonia.Core.Comms;

    public class SessionRate : SuccessResponse
    {
        public int RateId { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public int CurrencyId { get; set; }

        public decimal Price { get; set; }

        public decimal PriceWithAdminCharges { get; set; }

        public string PriceDescription { get; set; }

        public bool Extension { get; set; }
    }
}
