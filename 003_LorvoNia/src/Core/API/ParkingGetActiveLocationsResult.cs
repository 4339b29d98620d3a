/*
 * Outcome of an active-locations request: success flag, result message and a
 * ConcisedLocationDetailsModel payload.
 */
using LorvoNia.Common.DomainEntities.Parking;

namespace Lorvonia.Core.API
{
	public class ParkingGetActiveLocationsResult
	{
		/// <summary>
		/// Leaves Success false, and Result and ActiveLocations null.
		/// </summary>
		public ParkingGetActiveLocationsResult()
		{
		}

		public ParkingGetActiveLocationsResult(bool success, string result, ConcisedLocationDetailsModel activeLocations)
		{
			Success = success;
			Result = result;
			ActiveLocations = activeLocations;
		}

		public bool Success { get; set; }

		public string Result { get; set; }

		public ConcisedLocationDetailsModel ActiveLocations { get; set; }
	}
}
