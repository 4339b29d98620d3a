/*
 * Extends SuccessResponse with a credit's transaction id, time window, currency id, two decimal
 * prices, description, extension flag and reference fields.
 */
using System;
using Lorvonia.Core.Comms;

namespace Lorvonia.Core.Models.Permit
{
    public class VisitorCreditResponse : SuccessResponse
    {
        /// <summary>
        /// TransactionId is a long while ProductId and CurrencyId are int, so values beyond the int
        /// range fit only here.
        /// </summary>
        public long TransactionId { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int CurrencyId { get; set; }
        public decimal Price { get; set; }
        public decimal PriceWithAdminCharges { get; set; }
        public string PriceDescription { get; set; }
        public bool Extension { get; set; }
        public string AuthCode { get; set; }
        public string OrderReference { get; set; }
        public int ProductId { get; set; }
        public string ProductReference { get; set; }
        public string RateType { get; set; }
        public int Quantity { get; set; }
    }
}
