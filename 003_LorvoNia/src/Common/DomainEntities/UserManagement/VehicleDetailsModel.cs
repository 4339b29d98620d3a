/*
 * Returns a list of VehicleDetails as one response.
 */
namespace LorvoNia.Common.DomainEntities.UserManagement
{
    using System.Collections.Generic;

    using Lorvonia.Core.Comms;

    public class VehicleDetailsModel : SuccessResponse
    {
        public List<VehicleDetails> VehicleDetails { get; set; }
    }
}
