/*
 * A short vehicle record of make, model and colour, keyed by a numeric ExtRef.
 */
namespace LorvoNia.Common.DomainEntities.VehicleLookupService
{
    using Lorvonia.Core.Comms;

    public class ConcisedVehicleDetails : SuccessResponse
    {
        public long ExtRef { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        public string Colour { get; set; }
    }
}
