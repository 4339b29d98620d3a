/*
 * Holds the request to book parking and the response that returns the booked window, prices and
 * payment references.
 */
namespace LorvoNia.Common.DomainEntities.Parking
{
    using System;
    using System.ComponentModel.DataAnnotations;

    using Lorvonia.Core.Comms;

    using LorvoNia.Common.DomainEntities.UserManagement;

    /// <summary>
    /// Required fields are checked by DataAnnotations validation. Because int, long and DateTime
    /// default to 0 or MinValue rather than null, Required alone does not reject an omitted value
    /// of these types.
    /// </summary>
    public class BookingRequest
    {
        [Required]
        public int LocationId { get; set; }

        [Required]
        public DateTime StartTime { get; set; }

        [Required]
        public int RateTypeId { get; set; }

        [Required]
        public int Quantity { get; set; }

        [Required]
        public long VehicleId { get; set; }

        public int TransactionChargeTypeId { get; set; }

        [Required]
        public int CardId { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public string ApplePayToken { get; set; }

        public bool PayWithParkingPass { get; set; }
    }

    


    /// <summary>
    /// Returns the booked start and end time and two prices, the base Price and
    /// PriceWithAdminCharges. It also carries an Extension flag, AuthCode and OrderReference.
    /// </summary>
    public class BookingResponse : SuccessResponse
    {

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

    }
}
