/*
 * Names the endpoints callers choose from and declares how GET and POST requests are sent to them,
 * each call returning a ServiceResponse. A caller passes an EndPoint member plus, as needed,
 * query-string pairs, URL parameters and an access token. The interface does not fix how a member
 * becomes a URL; the implementer decides that.
 */
using System.Collections.Generic;

namespace Lorvonia.Core.Comms
{
    /// <summary>
    /// No member has an explicit value, so each takes its position: UserInfo is 0, Login 1 and
    /// AddressFind 44. Inserting a member shifts every later value, which matters wherever these
    /// are stored or compared as integers.
    /// </summary>
    public enum EndPoint
    {
        UserInfo,

        Login,
        ExternalLogin,
        Logout,
        Register,
        ExternalLoginResponse,
        ChangePassword,
        ForgotPassword,
        ForgotPasswordAndReturnMatch,
        UpdateUser,

        VehicleFind,
        VehicleActiveVehicles,
        VehicleSetDefault,
        VehicleArchive,
        VehicleAdd,

        PaymentCardActiveCards,
        PaymentCardAdd,
        PaymentCardSetDefault,
        PaymentCardArchive,

        LocationGetNearest,
        LocationGetActiveLocations,
        LocationGetLocationDetails,

        ParkTariffEnquiry,
        ParkBookingsCreate,
        ParkTransactionsList,
        ParkBookingsPass,

        Preferences,
        PreferencesAdd,
        PreferencesAddDeviceToken,
        Configuration,

        CustomerQuery,
        Clients,

        UserPermitsActive,
        UserPermitsAdd,
        UserPermitsArchive,
        UserGetPermitTypes,

        VisitorPermitsUnused,
        VisitorPermitsBuy,
        VisitorPermitsBook,

        LocationOccupancy,
        LocationOccupancyByClientId,

        ParkReceiptGenerate,
        ParkBookingsRefund,

        Notes,

        AddressFind
    }

    public interface ICommunicationService
    {
        /// <summary>
        /// The query string, URL parameters and token all default to null, so a bare call passes
        /// only the endpoint.
        /// </summary>
        ServiceResponse Get<T>(EndPoint endPoint, Dictionary<string, string> queryString = null, Dictionary<string, string> urlParameters = null, string token = null);
        ServiceResponse PostAsJsonAsync<T, TK>(EndPoint endPoint, TK data, string token = null);
        /// <summary>
        /// Has a sendDataOnQueryString flag, false by default, that PostAsJsonAsync lacks.
        /// </summary>
        ServiceResponse PostAsync<T, TK>(EndPoint endPoint, TK data, string token = null, bool sendDataOnQueryString = false);
    }
}
