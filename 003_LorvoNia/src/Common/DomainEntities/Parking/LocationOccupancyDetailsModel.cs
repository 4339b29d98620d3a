/*
 * Wraps a list of OccupancyDetails entries in a single response.
 */
namespace LorvoNia.Common.DomainEntities.Parking
{
    using System.Collections.Generic;

    using Lorvonia.Core.Comms;

    public class LocationOccupancyDetailsModel : SuccessResponse
    {
        public List<OccupancyDetails> OccupancyList { get; set; }
    }
}
