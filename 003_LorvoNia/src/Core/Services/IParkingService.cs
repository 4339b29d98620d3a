/*
 * Declares the parking calls: finding locations, pricing and creating bookings, refunds,
 * transaction history, receipts and passes. The three location lookups take no access token; every
 * other call takes one as its first argument.
 */
using Lorvonia.Core.API;
using System;

namespace Lorvonia.Core.Services
{
    public interface IParkingService
    {
        ParkingGetNearestLocationsResult GetNearestLocations(double latitude, double longitude, int clientId);

        ParkingGetActiveLocationsResult GetActiveLocations(int clientId);

        ParkingGetLocationDetailsResult GetLocationDetails(string reference);

        /// <summary>
        /// GetCost takes the same location, start time, quantity, rate, vehicle, charge type and
        /// pass flag as CreateBooking, so a quote can use the values later passed to book.
        /// </summary>
        ParkingGetCostResult GetCost(string accessToken, int locationId, DateTime startDateTime,
            int quantity, int rateTypeId, long vehicleId, int transactionChargeTypeId, bool payWithParkingPass);

        /// <summary>
        /// Beyond the GetCost arguments, CreateBooking adds a card id, coordinates and
        /// applePayToken.
        /// </summary>
        ParkingCreateBookingResult CreateBooking(string accessToken, int locationId,
            DateTime startDateTime, int quantity, int rateTypeId, long vehicleId, long cardId,
            int transactionChargeTypeId,
            double latitude, double longitude, string applePayToken, bool payWithParkingPass);

        ParkingRefundBookingResult RefundBooking(string accessToken, long transactionId, decimal refundAmount, int refundReasonTypeId, string refundDescription);
        /// <summary>
        /// Results are paged by lastRow and pageSize and sorted by a sortColumn and sortOrder given
        /// as strings.
        /// </summary>
        ParkingGetTransactionsResult GetTransactions(string accessToken, int lastRow, int pageSize, string sortColumn, string sortOrder);

        ParkingReceiptGenerateResult ReceiptGenerate(string accessToken, long transactionId);

        ParkingGetPassResult GetPass(string accessToken, int productId);
    }
}
