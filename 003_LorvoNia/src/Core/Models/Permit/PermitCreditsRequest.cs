/*
 * Request data with permit ids, a duration type string, decimal price, integer quantity, charge
 * type and card ids, and a coordinate pair, with no logic.
 */
namespace Lorvonia.Core.Models.Permit
{
    public class PermitCreditsRequest
    {
		public int PermitTypeId { get; set; }
		public int UserPermitId { get; set; }
        public string DurationType { get; set; }
        public decimal Price { get; set; }
        public int Quantity { get; set; }		
        public int TransactionChargeTypeId { get; set; }
        public int CardId { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
