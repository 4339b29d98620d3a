/*
 * One vehicle record: id, Vrm, make, model, colour, default flag, type id, engine size and Co2.
 * Because they are plain ints, an unset engine size or Co2 shows as 0.
 */
namespace LorvoNia.Common.DomainEntities.UserManagement
{
    using Lorvonia.Core.Comms;

    public class VehicleDetails : SuccessResponse
    {
        public long VehicleId { get; set; }

        public string Vrm { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        public string Colour { get; set; }

        public bool IsDefault { get; set; }

        public int VehicleTypeId { get; set; }

        public int EngineSize { get; set; }

        public int Co2 { get; set; }
    }
}
