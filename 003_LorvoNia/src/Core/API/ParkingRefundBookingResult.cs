/*
 * Outcome of a booking refund: a success flag and a result message, with no payload.
 */
namespace Lorvonia.Core.API
{
	public class ParkingRefundBookingResult
	{
		public ParkingRefundBookingResult()
		{
		}

		public ParkingRefundBookingResult(bool success, string result)
		{
			Success = success;
			Result = result;
		}

		public bool Success { get; set; }

		public string Result { get; set; }
	}
}
