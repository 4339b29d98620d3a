/*
 * Asks for a session price at a location for a start time, quantity and rate type. VehicleId,
 * TransactionChargeTypeId and PayWithParkingPass are optional, and the fields match BookingRequest
 * minus the card, Apple Pay token and position.
 */
namespace LorvoNia.Common.DomainEntities.TariffEngine
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class SessionRateRequest
    {

        [Required]
        public int LocationId { get; set; }

        [Required]
        public DateTime StartTime { get; set; }

        [Required]
        public int Quantity { get; set; }

        [Required]
        public int RateTypeId { get; set; }

        public long VehicleId { get; set; }

        public int TransactionChargeTypeId { get; set; }

        public bool PayWithParkingPass { get; set; }
    }
}
