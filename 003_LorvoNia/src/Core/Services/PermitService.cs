/*
 * Wraps the permit back end. Each method checks a few inputs, sends query parameters or a request
 * object through a newly created CommunicationService with the caller's access token, and maps the
 * reply into a result holding a success flag, a message and a payload. Permit-type lookups and
 * unused visitor credit use Get. Buying visitor credits and booking a visitor permit post request
 * models from Lorvonia.Core.Models.Permit. No state is shared between calls.
 */
using Lorvonia.Core.API;
using Lorvonia.Core.Comms;
using System;
using System.Collections.Generic;
using LorvoNia.Common.DomainEntities.Permit;
using Lorvonia.Core.Utilities;

namespace Lorvonia.Core.Services
{
    public class PermitService : IPermitsService
    {
        
        /// <summary>
        /// GetPermitTypes
        /// </summary>
        #region GetPermitTypes
        public PermitsGetPermitTypesResult GetPermitTypes(string accessToken, int userPermitId, int clientId, string reference, string password)
        {
            ICommunicationService commService = new CommunicationService();

            Dictionary<string, string> parameters = new Dictionary<string, string>();

            // Negative ids are clamped to 0, and the key is always sent, so -3 goes out as
            // userPermitId=0.
            if (userPermitId < 0)
                userPermitId = 0;
            parameters.Add("userPermitId", userPermitId.ToString());

            // clientId is optional: only positive values are added.
            if (clientId > 0)
                parameters.Add("clientId", clientId.ToString());

            // reference must not be null, because ToUpper is called on it. It is upper-cased with
            // the current culture, while the password is sent unchanged.
            parameters.Add("reference", reference.ToUpper());
            parameters.Add("password", password);

            var response = commService.Get<PermitTypesModel>(EndPoint.UserGetPermitTypes, null, parameters, accessToken);

            if (response is SuccessResponse)
                return new PermitsGetPermitTypesResult(true, "", response as PermitTypesModel);
            else
            {
                var failResponse = response as FailureResponse;
                return new PermitsGetPermitTypesResult(false, Extensions.FormatServiceResultMessage("Get permit types", failResponse), null);
            }
        }
        #endregion

        /// <summary>
        /// VisitorPermitsGetUnused
        /// </summary>
        #region VisitorPermitsGetUnused
        public PermitsVisitorPermitsGetUnusedResult VisitorPermitsGetUnused(string accessToken, int clientId)
        {
            ICommunicationService commService = new CommunicationService();

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            if (clientId > 0)
                parameters.Add("clientId", clientId.ToString());

            // Unused visitor credit is fetched with the caller's token and the optional client
            // filter from the line above.
            var response = commService.Get<UnusedVisitorPermitModel>(EndPoint.VisitorPermitsUnused, null, parameters, accessToken);

            if (response is SuccessResponse)
                return new PermitsVisitorPermitsGetUnusedResult(true, "", response as UnusedVisitorPermitModel);
            else
            {
                var failResponse = response as FailureResponse;
                return new PermitsVisitorPermitsGetUnusedResult(false, Extensions.FormatServiceResultMessage("Get unused visitor credit", failResponse), null);
            }
        }
        #endregion

        /// <summary>
        /// VisitorPermitsBuyCredits
        /// </summary>
        #region VisitorPermitsBuyCredits
        public PermitsBuyCreditsResult VisitorPermitsBuyCredits(string accessToken, int permitTypeId, int userPermitId, string durationType, decimal price, int quantity, int transactionChargeTypeId, int cardId, double latitude, double longitude)
        {
            // Quantity is checked before payment, and -1 is the only card value treated as "no
            // payment". Unlike parking bookings, there is no Apple Pay alternative here.
            if (quantity <= 0)
                return new PermitsBuyCreditsResult(false, "Please specify a quantity", null);

            if (cardId == -1)
                return new PermitsBuyCreditsResult(false, "Please specify a payment option", null);

            ICommunicationService commService = new CommunicationService();

            Lorvonia.Core.Models.Permit.PermitCreditsRequest request = new Lorvonia.Core.Models.Permit.PermitCreditsRequest();
            request.PermitTypeId = permitTypeId;
            request.UserPermitId = userPermitId;
            // Duration type and price are copied as given; nothing here derives or checks them
            // against the permit type.
            request.DurationType = durationType;
            request.Price = price;
            request.Quantity = quantity;
            request.TransactionChargeTypeId = (transactionChargeTypeId != -1) ? transactionChargeTypeId : -1;
            request.CardId = cardId;
            // A coordinate of exactly 0 leaves the request's default in place, matching how
            // CreateBooking in the parking service treats coordinates.
            if (latitude != 0)
                request.Latitude = latitude;
            if (longitude != 0)
                request.Longitude = longitude;

            var response = commService.PostAsync<Lorvonia.Core.Models.Permit.VisitorCreditResponse, Lorvonia.Core.Models.Permit.PermitCreditsRequest>(EndPoint.VisitorPermitsBuy, request, accessToken, false);

            if (response is SuccessResponse)
                return new PermitsBuyCreditsResult(true, "", response as Lorvonia.Core.Models.Permit.VisitorCreditResponse);
            else
            {
                var failResponse = response as FailureResponse;
                return new PermitsBuyCreditsResult(false, Extensions.FormatServiceResultMessage("Visitor permit purchase", failResponse), null);
            }
        }
        #endregion

        /// <summary>
        /// VisitorPermitsBookVisitorPermit
        /// </summary>
        #region VisitorPermitsBookVisitorPermit
        public PermitsBookVisitorResult VisitorPermitsBookVisitorPermit(string accessToken, int clientId, DateTime startTime, int rateId, int vehicleId, double latitude, double longitude)
        {
            // No inputs are validated here. Client, start time, rate and vehicle are sent as
            // given, and any non-success reply is reported under the "Visitor booking" label.
            ICommunicationService commService = new CommunicationService();

            Lorvonia.Core.Models.Permit.VisitorBookingRequest request = new Lorvonia.Core.Models.Permit.VisitorBookingRequest();
            request.ClientId = clientId;
            request.StartTime = startTime;
            request.RateId = rateId;
            request.VehicleId = vehicleId;
            if (latitude != 0)
                request.Latitude = latitude;
            if (longitude != 0)
                request.Longitude = longitude;

            var response = commService.PostAsync<Lorvonia.Core.Models.Permit.VisitorBookingResponse, Lorvonia.Core.Models.Permit.VisitorBookingRequest>(EndPoint.VisitorPermitsBook, request, accessToken, false);

            if (response is SuccessResponse)
                return new PermitsBookVisitorResult(true, "", response as Lorvonia.Core.Models.Permit.VisitorBookingResponse);
            else
            {
                var failResponse = response as FailureResponse;
                return new PermitsBookVisitorResult(false, Extensions.FormatServiceResultMessage("Visitor booking", failResponse), null);
            }
        }
        #endregion
    }
}
