/*
 * Summarises one parking transaction: its times, cost, status, location, rate, payment, driver
 * name, vehicles and currency. Several ids come paired with their names, such as status, rate type
 * and payment type, so both travel together in the one record.
 */
namespace LorvoNia.Common.DomainEntities.Parking
{
    using System;
    using System.Collections.Generic;

    using Lorvonia.Core.Comms;

    using LorvoNia.Common.DomainEntities.UserManagement;

    public class ConcisedTransactionDetails : SuccessResponse
    {
        public long TransactionId { get; set; }

        public DateTime StartDateTime { get; set; }

        public DateTime EndDateTime { get; set; }

        /// <summary>
        /// Not nullable, so a transaction with no confirmed payment still carries a value, which is
        /// DateTime.MinValue unless it is set.
        /// </summary>
        public DateTime PaymentConfirmedDateTime { get; set; }

        public decimal Cost { get; set; }

        public string OrderReference { get; set; }

        public int StatusId { get; set; }

        public string StatusName { get; set; }

        public int LocationId { get; set; }

        public string LocationName { get; set; }

        public int ProductTypeId { get; set; }

        public string LocationCode { get; set; }

        /// <summary>
        /// The rate, rate type, payment type, card, previous transaction and currency ids are
        /// nullable and may be absent, where the other ids default to 0.
        /// </summary>
        public int? RateId { get; set; }

        public int? RateTypeId { get; set; }

        public string RateTypeName { get; set; }

        public int Quantity { get; set; }

        public int? PaymentTypeId { get; set; }

        public string PaymentTypeName { get; set; }

        public long? PaymentCardId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        /// <summary>
        /// Five fixed Vrm slots sit alongside the Vehicles sequence, and nothing here keeps the two
        /// in step.
        /// </summary>
        public string Vrm1 { get; set; }

        public string Vrm2 { get; set; }

        public string Vrm3 { get; set; }

        public string Vrm4 { get; set; }

        public string Vrm5 { get; set; }

        public IEnumerable<VehicleDetails> Vehicles { get; set; }

        public long? PreviousTransactionId { get; set; }

        public int? CurrencyId { get; set; }

        public string CurrencySymbol { get; set; }

        public string CurrencyHtmlCode { get; set; }

    }
}
