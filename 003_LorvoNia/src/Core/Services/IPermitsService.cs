/*
 * Declares the permit calls: listing permit types, reading unused visitor permits, buying credits
 * and booking a visitor permit. Each call takes an access token as its first argument.
 */
using Lorvonia.Core.API;

namespace Lorvonia.Core.Services
{
    public interface IPermitsService
    {
        PermitsGetPermitTypesResult GetPermitTypes(string accessToken, int userPermitId, int clientId, string reference, string password);

        PermitsVisitorPermitsGetUnusedResult VisitorPermitsGetUnused(string accessToken,
            int clientId);

        /// <summary>
        /// Buys a quantity of credits at a price for one permit type and user permit, paid with a
        /// card and sent with coordinates.
        /// </summary>
        PermitsBuyCreditsResult VisitorPermitsBuyCredits(string accessToken,
            int permitTypeId, int userPermitId, string durationType, decimal price, int quantity,
            int transactionChargeTypeId, int cardId, double latitude, double longitude);

        PermitsBookVisitorResult VisitorPermitsBookVisitorPermit(string accessToken, int clientId, System.DateTime startTime, int rateId, int vehicleId, double latitude, double longitude);
    }
}
