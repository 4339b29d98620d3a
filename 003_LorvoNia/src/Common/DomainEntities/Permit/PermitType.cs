/*
 * Describes one permit type: name, quantity, duration type and description, cost and entitlement.
 * Unlike the types around it, it is not a SuccessResponse.
 */
using Lorvonia.Core.Comms;

namespace LorvoNia.Common.DomainEntities.Permit
{
    public class PermitType
    {
        public int PermitTypeID { get; set; }
        public string PermitName { get; set; }
        public int Quantity { get; set; }
        public string DurationType { get; set; }
        public string DurationDescription { get; set; }
        public decimal Cost { get; set; }
        public int Entitlement { get; set; }
    }
}
