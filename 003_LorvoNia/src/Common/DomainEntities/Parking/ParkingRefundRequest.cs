/*
 * Requests a refund of an amount on one transaction, with a reason. Of its Required fields, only
 * the string one fails validation when it is omitted.
 */
namespace LorvoNia.Common.DomainEntities.Parking
{
    using System.ComponentModel.DataAnnotations;

    public class ParkingRefundRequest
    {
        [Required]
        public long TransactionId { get; set; }

        [Required]
        public decimal RefundAmount { get; set; }

        [Required]
        public int RefundReasonTypeId { get; set; }

        [Required]
        public string RefundDescription { get; set; }
    }
}
