/*
 * Wraps the parking back end behind typed result objects. Each public method checks a few inputs
 * locally, builds either a dictionary of query parameters or a request object, sends it through a
 * new CommunicationService, and turns the reply into a result with a success flag, a message and,
 * where there is one, a payload. The location queries call Get without an access token. Costing,
 * booking, refund, transaction, pass and receipt calls pass the caller's token. No state is kept
 * between calls, so the methods can be called in any order. Failure messages come from
 * Extensions.FormatServiceResultMessage, built from an operation label and the FailureResponse.
 */
using Lorvonia.Core.API;
using Lorvonia.Core.Comms;
using System;
using System.Collections.Generic;
using System.Globalization;
using LorvoNia.Common.DomainEntities.Parking;
using Lorvonia.Core.Utilities;
using LorvoNia.Common.DomainEntities.TariffEngine;

namespace Lorvonia.Core.Services
{
    /// <summary>
    /// The class has no fields, so each call works only on its own locals and on the
    /// CommunicationService it creates.
    /// </summary>
    public class ParkingService : IParkingService
    {
        /// <summary>
        /// GetOccupancy
        /// </summary>
        #region GetOccupancy
        public ParkingGetLocationOccupancyResult GetOccupancy(int clientId)
        {
            ICommunicationService commService = new CommunicationService();

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            EndPoint endpoint = EndPoint.LocationOccupancy;
            // With clientId 0 or below, the general occupancy endpoint is called with an empty
            // parameter set. With clientId 42 the request goes to LocationOccupancyByClientId with
            // clientId=42 instead.
            if (clientId > 0)
            {
                parameters.Add("clientId", clientId.ToString());
                endpoint = EndPoint.LocationOccupancyByClientId;
            }

            // Passes null in the position where authenticated calls pass the access token, so
            // occupancy is requested without a token. The dictionary is passed even when it is
            // empty.
            var response = commService.Get<LocationOccupancyDetailsModel>(endpoint, null, parameters, null);

            // The payload is the same response object read through as, so a success whose object
            // is not of the model type yields a successful result with null data. The same pattern
            // is used by every method below.
            if (response is SuccessResponse)
                return new ParkingGetLocationOccupancyResult(true, "", response as LocationOccupancyDetailsModel);
            else
            {
                // Any response that is not a SuccessResponse lands here. The operation label and
                // the FailureResponse form the user-facing message, and the data is null.
                var failResponse = response as FailureResponse;
                return new ParkingGetLocationOccupancyResult(false, Extensions.FormatServiceResultMessage("Get location occupancy", failResponse), null);
            }
        }
        #endregion

        /// <summary>
        /// GetNearestLocations
        /// </summary>
        #region GetNearestLocations
        public ParkingGetNearestLocationsResult GetNearestLocations(double latitude, double longitude, int clientId)
        {
            ICommunicationService commService = new CommunicationService();

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            // Coordinates use the invariant culture, so the decimal separator does not depend on
            // device settings.
            parameters.Add("latitude", latitude.ToString(CultureInfo.InvariantCulture));
            parameters.Add("longitude", longitude.ToString(CultureInfo.InvariantCulture));
            // clientId is an optional filter: 0 or a negative value omits the key, and the request
            // then carries only the two coordinates.
            if (clientId > 0)
                parameters.Add("clientId", clientId.ToString());

            // Like the other location queries, this request goes out without an access token.
            var response = commService.Get<ConcisedLocationDetailsModel>(EndPoint.LocationGetNearest, null, parameters, null);

            if (response is SuccessResponse)
                return new ParkingGetNearestLocationsResult(true, "", response as ConcisedLocationDetailsModel);
            else
            {
                var failResponse = response as FailureResponse;
                return new ParkingGetNearestLocationsResult(false, Extensions.FormatServiceResultMessage("Find nearest locations", failResponse), null);
            }
        }
        #endregion

        /// <summary>
        /// GetActiveLocations
        /// </summary>
        #region GetActiveLocations
        public ParkingGetActiveLocationsResult GetActiveLocations(int clientId)
        {
            ICommunicationService commService = new CommunicationService();

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            // Follows the same optional clientId rule as GetNearestLocations: only positive ids
            // are sent.
            if (clientId > 0)
                parameters.Add("clientId", clientId.ToString());

            var response = commService.Get<ConcisedLocationDetailsModel>(EndPoint.LocationGetActiveLocations, null, parameters, null);

            if (response is SuccessResponse)
                return new ParkingGetActiveLocationsResult(true, "", response as ConcisedLocationDetailsModel);
            else
            {
                var failResponse = response as FailureResponse;
                return new ParkingGetActiveLocationsResult(false, Extensions.FormatServiceResultMessage("Find active locations", failResponse), null);
            }
        }
        #endregion

        /// <summary>
        /// GetLocationDetails
        /// </summary>
        #region GetLocationDetails
        public ParkingGetLocationDetailsResult GetLocationDetails(string reference)
        {
            // A null or empty reference is rejected before any service is created. A
            // whitespace-only reference passes this check and is sent as is.
            if (string.IsNullOrEmpty(reference))
                return new ParkingGetLocationDetailsResult(false, "Please enter a location reference", null);

            ICommunicationService commService = new CommunicationService();

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("reference", reference.ToString());

            // Location details are fetched anonymously, with null in the token position.
            var response = commService.Get<LocationDetails>(EndPoint.LocationGetLocationDetails, null, parameters, null);

            if (response is SuccessResponse)
                return new ParkingGetLocationDetailsResult(true, "", response as LocationDetails);
            else
            {
                var failResponse = response as FailureResponse;
                return new ParkingGetLocationDetailsResult(false, Extensions.FormatServiceResultMessage("Get location details", failResponse), null);
            }
        }
        #endregion

        /// <summary>
        /// GetCost
        /// </summary>
        #region GetCost
        public ParkingGetCostResult GetCost(string accessToken, int locationId, DateTime startDateTime, int quantity, int rateTypeId, long vehicleId, int transactionChargeTypeId, bool payWithParkingPass)
        {
            // The checks run in this order and stop at the first failure. For example, rateTypeId
            // 0 with quantity 0 reports only the duration-type message.
            if (rateTypeId <= 0)
                return new ParkingGetCostResult(false, "Please specify duration type", null);

            if (quantity <= 0)
                return new ParkingGetCostResult(false, "Please specify a quantity", null);

            // -1 is the only value treated as "no vehicle"; 0 or other negative ids reach the
            // request.
            if (vehicleId == -1)
                return new ParkingGetCostResult(false, "Please specify a vehicle", null);

            ICommunicationService commService = new CommunicationService();

            // Fills the same fields that CreateBooking sets on its BookingRequest, apart from
            // card, coordinates and Apple Pay token. Callers can therefore quote and then book
            // with matching arguments.
            SessionRateRequest request = new SessionRateRequest();
            request.LocationId = locationId;
            request.StartTime = startDateTime;
            request.Quantity = quantity;
            request.RateTypeId = rateTypeId;
            request.VehicleId = vehicleId;
            request.TransactionChargeTypeId = (transactionChargeTypeId != -1) ? transactionChargeTypeId : -1;
            request.PayWithParkingPass = payWithParkingPass;

            // The enquiry is posted with the caller's access token, and a successful reply is read
            // as a SessionRate.
            var response = commService.PostAsync<SessionRate, SessionRateRequest>(EndPoint.ParkTariffEnquiry, request, accessToken, false);

            if (response is SuccessResponse)
                return new ParkingGetCostResult(true, "", response as SessionRate);
            else
            {
                var failResponse = response as FailureResponse;
                return new ParkingGetCostResult(false, Extensions.FormatServiceResultMessage("", failResponse), null);
            }
        }
        #endregion

        /// <summary>
        /// CreateBooking
        /// </summary>
        #region CreateBooking
        public ParkingCreateBookingResult CreateBooking(string accessToken, int locationId, DateTime startDateTime, int quantity, int rateTypeId, long vehicleId, long cardId, int transactionChargeTypeId, double latitude, double longitude, string applePayToken, bool payWithParkingPass)
        {
            // Validation covers rate type, vehicle and payment, in that order, and stops at the
            // first failure. Quantity is copied into the request unchecked.
            if (rateTypeId <= 0)
                return new ParkingCreateBookingResult(false, "Please specify duration type", null);

            if (vehicleId == -1)
                return new ParkingCreateBookingResult(false, "Please specify a vehicle", null);

            // A payment option counts as present when cardId is not -1 or an Apple Pay token is
            // given. For example, cardId -1 with a non-empty token passes, and -1 is still copied
            // into request.CardId.
            if (cardId == -1 && string.IsNullOrEmpty(applePayToken))
                return new ParkingCreateBookingResult(false, "Please specify a payment option", null);

            ICommunicationService commService = new CommunicationService();

            //Create request
            BookingRequest request = new BookingRequest();
            request.LocationId = locationId;
            request.StartTime = startDateTime;
            request.Quantity = quantity;
            request.RateTypeId = rateTypeId;
            request.VehicleId = vehicleId;
            request.TransactionChargeTypeId = (transactionChargeTypeId != -1) ? transactionChargeTypeId : -1;
            request.CardId = (int)cardId;
            //If latitude is 0, don't include it in the request
            if (latitude != 0)
                request.Latitude = latitude;
            //If longitude is 0, don't include it in the request
            if (longitude != 0)
                request.Longitude = longitude;
            //If there is no apple pay token
            if (string.IsNullOrEmpty(applePayToken))
            { request.ApplePayToken = string.Empty; }
            else
            { request.ApplePayToken = applePayToken; }
            // Whether a parking pass pays is forwarded unchanged; no check here ties it to the
            // card or token values.
            request.PayWithParkingPass = payWithParkingPass;

            //Call create booking on service
            var response = commService.PostAsync<BookingResponse, BookingRequest>(EndPoint.ParkBookingsCreate, request, accessToken, false);

            // Success returns the BookingResponse read through as. Failure is reported under the
            // "Create booking" label with no data.
            if (response is SuccessResponse)
                return new ParkingCreateBookingResult(true, "", response as BookingResponse);
            else
            {
                var failResponse = response as FailureResponse;
                return new ParkingCreateBookingResult(false, Extensions.FormatServiceResultMessage("Create booking", failResponse), null);
            }
        }
        #endregion

        /// <summary>
        /// RefundBooking
        /// </summary>
        #region RefundBooking
        public ParkingRefundBookingResult RefundBooking(string accessToken, long transactionId, decimal refundAmount, int refundReasonTypeId, string refundDescription)
        {
            // Only a strictly positive amount proceeds: 0 or -5 is rejected, while 0.01 is posted.
            // The transaction id, reason type and description are sent unchecked.
            if (refundAmount <= 0)
                return new ParkingRefundBookingResult(false, "Refund amount must be more than zero.");

            ICommunicationService commService = new CommunicationService();

            ParkingRefundRequest request = new ParkingRefundRequest();
            request.TransactionId = transactionId;
            request.RefundAmount = refundAmount;
            request.RefundReasonTypeId = refundReasonTypeId;
            request.RefundDescription = refundDescription;

            // The reply is typed as a plain ServiceResponse because the refund result carries only
            // the success flag and message, with no payload.
            var response = commService.PostAsync<ServiceResponse, ParkingRefundRequest>(EndPoint.ParkBookingsRefund, request, accessToken, false);

            if (response is SuccessResponse)
                return new ParkingRefundBookingResult(true, "");
            else
            {
                var failResponse = response as FailureResponse;
                return new ParkingRefundBookingResult(false, Extensions.FormatServiceResultMessage("Refund booking", failResponse));
            }
        }
        #endregion

        /// <summary>
        /// GetTransactions
        /// </summary>
        #region GetTransactions
        public ParkingGetTransactionsResult GetTransactions(string accessToken, int lastRow, int pageSize, string sortColumn, string sortOrder)
        {
            ICommunicationService commService = new CommunicationService();

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            // lastRow and pageSize are always sent, even when zero or negative, since neither is
            // checked here.
            parameters.Add("lastRow", lastRow.ToString());
            parameters.Add("pageSize", pageSize.ToString());
            // Each sort key is added only when it is non-null. An empty string is still sent as an
            // empty value.
            if (sortColumn != null) { parameters.Add("SortColumn", sortColumn); }
            if (sortOrder != null) { parameters.Add("SortOrder", sortOrder); }

            // Transaction history is requested with the caller's access token, unlike the location
            // queries.
            var response = commService.Get<ParkingTransactions>(EndPoint.ParkTransactionsList, null, parameters, accessToken);

            if (response is SuccessResponse)
                return new ParkingGetTransactionsResult(true, "", response as ParkingTransactions);
            else
            {
                var failResponse = response as FailureResponse;
                return new ParkingGetTransactionsResult(false, Extensions.FormatServiceResultMessage("Get transactions", failResponse), null);
            }
        }
        #endregion

        /// <summary>
        /// GetPass
        /// </summary>
        #region GetPass
        public ParkingGetPassResult GetPass(string accessToken, int productId)
        {
            ICommunicationService commService = new CommunicationService();

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            // The product id is always sent and is not range-checked.
            parameters.Add("productId", productId.ToString());

            var response = commService.Get<ParkingPassResponse>(EndPoint.ParkBookingsPass, null, parameters, accessToken);

            if (response is SuccessResponse)
                return new ParkingGetPassResult(true, "", response as ParkingPassResponse);
            else
            {
                var failResponse = response as FailureResponse;
                return new ParkingGetPassResult(false, Extensions.FormatServiceResultMessage("Get pass", failResponse), null);
            }
        }
        #endregion

        /// <summary>
        /// ReceiptGenerate
        /// </summary>
        #region ReceiptGenerate
        public ParkingReceiptGenerateResult ReceiptGenerate(string accessToken, long transactionId)
        {
            ICommunicationService commService = new CommunicationService();

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("transactionId", transactionId.ToString());

            // The dictionary holding the transaction id is passed in the request-body position the
            // other posts use. The final argument is true here, where every other post in this
            // class passes false.
            var response = commService.PostAsync<ServiceResponse, Dictionary<string, string>>(EndPoint.ParkReceiptGenerate, parameters, accessToken, true);

            // Success yields a fixed confirmation message and no payload; nothing from the reply
            // is read.
            if (response is SuccessResponse)
                return new ParkingReceiptGenerateResult(true, "Receipt emailed.");
            else
            {
                var failResponse = response as FailureResponse;
                return new ParkingReceiptGenerateResult(false, Extensions.FormatServiceResultMessage("Generate receipt", failResponse));
            }
        }
        #endregion
    }
}
