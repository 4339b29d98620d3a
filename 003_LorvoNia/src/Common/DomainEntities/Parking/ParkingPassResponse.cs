/*
 * Reports a parking pass transaction with its time window and product id. It also lists remaining
 * hours per zone through the nested UnusedHours type, whose Hours is decimal and so can hold
 * fractions.
 */
using System;
using System.Collections.Generic;
using Lorvonia.Core.Comms;

namespace LorvoNia.Common.DomainEntities.Parking
{
    public class ParkingPassResponse : SuccessResponse
    {
        public long TransactionId { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int ProductId { get; set; }

        public List<UnusedHours> Unused { get; set; }

        public class UnusedHours
        {
            public string Zone { get; set; }
            public decimal Hours { get; set; }
        }
    }
}
