/*
 * Outcome of a parking pass request: success flag, result message and the ParkingPassResponse
 * payload.
 */
using LorvoNia.Common.DomainEntities.Parking;

namespace Lorvonia.Core.API
{
	public class ParkingGetPassResult
	{
		/// <summary>
		/// Leaves Success false and the other members null.
		/// </summary>
		public ParkingGetPassResult()
		{
		}

		public ParkingGetPassResult(bool success, string result, ParkingPassResponse parkingPassResponse)
		{
			Success = success;
			Result = result;
			ParkingPassResponse = parkingPassResponse;
		}

		public bool Success { get; set; }

		public string Result { get; set; }

		public ParkingPassResponse ParkingPassResponse { get; set; }
	}
}
