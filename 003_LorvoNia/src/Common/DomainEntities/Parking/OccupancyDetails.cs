/*
 * Capacity and occupancy for one product id. Both are nullable, so either may be missing.
 */
namespace LorvoNia.Common.DomainEntities.Parking
{
    using Lorvonia.Core.Comms;

    public class OccupancyDetails : SuccessResponse
    {
        public int ProductId { get; set; }

        public int? Capacity { get; set; }

        public int? Occupancy { get; set; }
    }
}
