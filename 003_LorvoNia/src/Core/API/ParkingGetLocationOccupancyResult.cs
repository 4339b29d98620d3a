/*
 * Outcome of a location occupancy request: success flag, result message and a
 * LocationOccupancyDetailsModel payload.
 */
using LorvoNia.Common.DomainEntities.Parking;

namespace Lorvonia.Core.API
{
	public class ParkingGetLocationOccupancyResult
	{
		/// <summary>
		/// Leaves Success false and both Result and LocationOccupancy null until they are set.
		/// </summary>
		public ParkingGetLocationOccupancyResult()
		{
		}

		public ParkingGetLocationOccupancyResult(bool success, string result, LocationOccupancyDetailsModel locationOccupancy)
		{
			Success = success;
			Result = result;
			LocationOccupancy = locationOccupancy;
		}

		public bool Success { get; set; }

		public string Result { get; set; }

		public LocationOccupancyDetailsModel LocationOccupancy { get; set; }
	}
}
