/*
 * Defines the return objects for parking, permit, payment card, vehicle and user-account
 * operations. Each object bundles a Success flag and a Result string with whatever payload that
 * operation hands back. The classes hold no logic: constructors only copy their arguments into
 * public settable properties, so a caller can build a result in one call or fill it field by
 * field. Parameterless constructors fall into two groups: some leave every property at its type
 * default, so strings and payloads start as null, while others preset Success to false and Result
 * to an empty string. Authentication outcomes instead use a small hierarchy rooted in an empty
 * abstract base, and its one subtype keeps its tokens fixed after construction.
 */
using Lorvonia.Core.Models.Permit;
using LorvoNia.Common.DomainEntities.Parking;
using LorvoNia.Common.DomainEntities.Permit;

namespace Lorvonia.Core.API
{
  /// <summary>
  /// Returned by the visitor-booking operation, with the booking payload in VisitorBooking; that
  /// property stays null after the parameterless constructor until a setter fills it.
  /// </summary>
  public class PermitsBookVisitorResult
  {
    /// <summary>
    /// parameter-less constructor is for serialization, do not use for anything else
    /// </summary>
    public PermitsBookVisitorResult()
    {
    }

    /// <summary>
    /// Stores all three arguments exactly as passed and checks none of them, so a true success with
    /// a null visitorBooking goes through unchanged; readers of VisitorBooking should test it for
    /// null.
    /// </summary>
    public PermitsBookVisitorResult(bool success, string result,
      VisitorBookingResponse visitorBooking)
    {
      Success = success;
      Result = result;
      VisitorBooking = visitorBooking;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public VisitorBookingResponse VisitorBooking { get; set; }
  }

  /// <summary>
  /// Same shape as the visitor-booking result, but for credit purchases, with the payload typed as
  /// VisitorCreditResponse in CreditBooking.
  /// </summary>
  public class PermitsBuyCreditsResult
  {
    /// <summary>
    /// parameter-less constructor is for serialization, do not use for anything else
    /// </summary>
    public PermitsBuyCreditsResult()
    {
    }

    public PermitsBuyCreditsResult(bool success, string result,
      VisitorCreditResponse creditBooking)
    {
      Success = success;
      Result = result;
      CreditBooking = creditBooking;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public VisitorCreditResponse CreditBooking { get; set; }
  }

  public class PermitsVisitorPermitsGetUnusedResult
  {
    /// <summary>
    /// Unlike the booking results above, this constructor presets the two common fields, so an
    /// untouched instance reports failure with empty text rather than null, while
    /// UnusedVisitorPermits still starts as null.
    /// </summary>
    public PermitsVisitorPermitsGetUnusedResult()
    {
      Success = false;
      Result = string.Empty;
    }

    public PermitsVisitorPermitsGetUnusedResult(bool success, string result,
      UnusedVisitorPermitModel unusedVisitorPermits)
    {
      Success = success;
      Result = result;
      UnusedVisitorPermits = unusedVisitorPermits;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public UnusedVisitorPermitModel UnusedVisitorPermits { get; set; }
  }

  /// <summary>
  /// Wraps the permit types model; Success starts false and Result empty, and PermitTypes is null
  /// until assigned.
  /// </summary>
  public class PermitsGetPermitTypesResult
  {
    public PermitsGetPermitTypesResult()
    {
      Success = false;
      Result = string.Empty;
    }

    public PermitsGetPermitTypesResult(bool success, string result,
      PermitTypesModel permitTypes)
    {
      Success = success;
      Result = result;
      PermitTypes = permitTypes;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public PermitTypesModel PermitTypes { get; set; }
  }

  /// <summary>
  /// Holds a ParkingTransactions payload; after the parameterless constructor the properties read
  /// false, null and null.
  /// </summary>
  public class ParkingGetTransactionsResult
  {
    /// <summary>
    /// parameter-less constructor is for serialization, do not use for anything else
    /// </summary>
    public ParkingGetTransactionsResult()
    {
    }

    public ParkingGetTransactionsResult(bool success, string result,
      ParkingTransactions parkingTransactions)
    {
      Success = success;
      Result = result;
      ParkingTransactions = parkingTransactions;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public ParkingTransactions ParkingTransactions { get; set; }
  }

  /// <summary>
  /// Pairs the flag and text with the BookingResponse of a parking booking, filled only through the
  /// three-argument constructor or the setters.
  /// </summary>
  public class ParkingCreateBookingResult
  {
    /// <summary>
    /// parameter-less constructor is for serialization, do not use for anything else
    /// </summary>
    public ParkingCreateBookingResult()
    {
    }

    public ParkingCreateBookingResult(bool success, string result,
      BookingResponse bookingResponse)
    {
      Success = success;
      Result = result;
      BookingResponse = bookingResponse;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public BookingResponse BookingResponse { get; set; }
  }

  public class ParkingGetCostResult
  {
    /// <summary>
    /// parameter-less constructor is for serialization, do not use for anything else
    /// </summary>
    public ParkingGetCostResult()
    {
    }

    /// <summary>
    /// SessionRate is written with its full namespace because the TariffEngine namespace is not
    /// among this file's using directives.
    /// </summary>
    public ParkingGetCostResult(bool success, string result,
      LorvoNia.Common.DomainEntities.TariffEngine.SessionRate sessionRate)
    {
      Success = success;
      Result = result;
      SessionRate = sessionRate;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public LorvoNia.Common.DomainEntities.TariffEngine.SessionRate SessionRate { get; set; }
  }

  public class ParkingGetLocationDetailsResult
  {
    /// <summary>
    /// parameter-less constructor is for serialization, do not use for anything else
    /// </summary>
    public ParkingGetLocationDetailsResult()
    {
    }

    /// <summary>
    /// Stores whatever LocationDetails it is given, so a successful result with null details is
    /// possible.
    /// </summary>
    public ParkingGetLocationDetailsResult(bool success, string result,
      LocationDetails locationDetails)
    {
      Success = success;
      Result = result;
      LocationDetails = locationDetails;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public LocationDetails LocationDetails { get; set; }
  }

  /// <summary>
  /// Returns the id of an added payment card as a long; the parameterless constructor leaves
  /// PaymentCardId at 0 and Success false.
  /// </summary>
  public class UserAddPaymentCardResult
  {
    /// <summary>
    /// parameter-less constructor is for serialization, do not use for anything else
    /// </summary>
    public UserAddPaymentCardResult()
    {
    }

    public UserAddPaymentCardResult(bool success, string result, long paymentCardId)
    {
      Success = success;
      Result = result;
      PaymentCardId = paymentCardId;
    }

    public long PaymentCardId { get; set; }

    public bool Success { get; set; }

    public string Result { get; set; }
  }

  public class UserAddPermitResult
  {
    /// <summary>
    /// parameter-less constructor is for serialization, do not use for anything else
    /// </summary>
    public UserAddPermitResult()
    {
      // Every property is preset, with PermitId at -1 rather than the int default of 0 and all
      // strings empty, so a freshly built instance exposes no null string.
      PermitId = -1;
      Reference = string.Empty;
      Password = string.Empty;
      Description = string.Empty;
      Success = false;
      Result = string.Empty;
    }

    /// <summary>
    /// Parameter order is success, result, permitId, reference, password, description, which
    /// differs from the property order; each value is stored as passed, nulls included.
    /// </summary>
    public UserAddPermitResult(bool success, string result, int permitId, string reference,
      string password, string description)
    {
      PermitId = permitId;
      Reference = reference;
      Password = password;
      Description = description;
      Success = success;
      Result = result;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public int PermitId { get; set; }

    public string Reference { get; set; }

    public string Password { get; set; }

    public string Description { get; set; }
  }

  public class UserArchivePaymentCardResult
  {
    public UserArchivePaymentCardResult()
    {
      Success = false;
      Result = string.Empty;
    }

    /// <summary>
    /// Only this constructor or the setter fills NewDefaultPaymentCard; the parameterless
    /// constructor leaves it at 0 while presetting Success and Result.
    /// </summary>
    public UserArchivePaymentCardResult(bool success, string result, long newDefaultPaymentCard)
    {
      Success = success;
      Result = result;
      NewDefaultPaymentCard = newDefaultPaymentCard;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public long NewDefaultPaymentCard { get; set; }
  }

  /// <summary>
  /// This class and the other two-field results below (note, default card, receipt, device token,
  /// default vehicle, password, profile, preferences, enquiry) share one pattern: the parameterless
  /// constructor gives false and empty text, and the two-argument one copies both values.
  /// </summary>
  public class UserArchivePermitResult
  {
    public UserArchivePermitResult()
    {
      Success = false;
      Result = string.Empty;
    }

    public UserArchivePermitResult(bool success, string result)
    {
      Success = success;
      Result = result;
    }

    public bool Success { get; set; }

    public string Result { get; set; }
  }

  public class UserAddNoteResult
  {
    public UserAddNoteResult()
    {
      Success = false;
      Result = string.Empty;
    }

    public UserAddNoteResult(bool success, string result)
    {
      Success = success;
      Result = result;
    }

    public bool Success { get; set; }

    public string Result { get; set; }
  }

  /// <summary>
  /// The payment card list payload comes from the PaymentService namespace, written out in full; it
  /// stays null after the parameterless constructor.
  /// </summary>
  public class UserGetActivePaymentCardsResult
  {
    /// <summary>
    /// parameter-less constructor is for serialization, do not use for anything else
    /// </summary>
    public UserGetActivePaymentCardsResult()
    {
    }

    public UserGetActivePaymentCardsResult(bool success, string result,
      LorvoNia.Common.DomainEntities.PaymentService.CardDetailsList activePaymentCards)
    {
      Success = success;
      Result = result;
      ActivePaymentCards = activePaymentCards;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public LorvoNia.Common.DomainEntities.PaymentService.CardDetailsList ActivePaymentCards { get; set; }
  }

  public class ParkingGetNearestLocationsResult
  {
    /// <summary>
    /// parameter-less constructor is for serialization, do not use for anything else
    /// </summary>
    public ParkingGetNearestLocationsResult()
    {
    }

    /// <summary>
    /// The model type is fully qualified even though its Parking namespace is already imported;
    /// both forms resolve to the same type.
    /// </summary>
    public ParkingGetNearestLocationsResult(bool success, string result,
      LorvoNia.Common.DomainEntities.Parking.ConcisedLocationDetailsModel nearestLocations)
    {
      Success = success;
      Result = result;
      NearestLocations = nearestLocations;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public LorvoNia.Common.DomainEntities.Parking.ConcisedLocationDetailsModel NearestLocations { get; set; }
  }

  /// <summary>
  /// Carries the active permits as a UserPermitsModel from the Permit models namespace imported at
  /// the top.
  /// </summary>
  public class UserGetActivePermitsResult
  {
    /// <summary>
    /// parameter-less constructor is for serialization, do not use for anything else
    /// </summary>
    public UserGetActivePermitsResult()
    {
    }

    public UserGetActivePermitsResult(bool success, string result,
      UserPermitsModel activePermits)
    {
      Success = success;
      Result = result;
      ActivePermits = activePermits;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public UserPermitsModel ActivePermits { get; set; }
  }

  /// <summary>
  /// After the parameterless constructor, both Result and UserSettings are null, unlike the preset
  /// two-field results further down.
  /// </summary>
  public class UserGetPreferencesResult
  {
    /// <summary>
    /// parameter-less constructor is for serialization, do not use for anything else
    /// </summary>
    public UserGetPreferencesResult()
    {
    }

    public UserGetPreferencesResult(bool success, string result,
      LorvoNia.Common.DomainEntities.UserManagement.UserSettingsList userSettings)
    {
      Success = success;
      Result = result;
      UserSettings = userSettings;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public LorvoNia.Common.DomainEntities.UserManagement.UserSettingsList UserSettings { get; set; }
  }

  /// <summary>
  /// Same shape and default behaviour as the payment card and permit list results, with a vehicle
  /// details payload.
  /// </summary>
  public class UserGetActiveVehiclesResult
  {
    /// <summary>
    /// parameter-less constructor is for serialization, do not use for anything else
    /// </summary>
    public UserGetActiveVehiclesResult()
    {
    }

    public UserGetActiveVehiclesResult(bool success, string result,
      LorvoNia.Common.DomainEntities.UserManagement.VehicleDetailsModel activeVehicles)
    {
      Success = success;
      Result = result;
      ActiveVehicles = activeVehicles;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public LorvoNia.Common.DomainEntities.UserManagement.VehicleDetailsModel ActiveVehicles { get; set; }
  }

  public class UserSetDefaultPaymentCardResult
  {
    public UserSetDefaultPaymentCardResult()
    {
      Success = false;
      Result = string.Empty;
    }

    public UserSetDefaultPaymentCardResult(bool success, string result)
    {
      Success = success;
      Result = result;
    }

    public bool Success { get; set; }

    public string Result { get; set; }
  }

  /// <summary>
  /// Reports only success and text; no receipt content travels in this object.
  /// </summary>
  public class ParkingReceiptGenerateResult
  {
    public ParkingReceiptGenerateResult()
    {
      Success = false;
      Result = string.Empty;
    }

    public ParkingReceiptGenerateResult(bool success, string result)
    {
      Success = success;
      Result = result;
    }

    public bool Success { get; set; }

    public string Result { get; set; }
  }

  public class UserUpdateDeviceTokenResult
  {
    public UserUpdateDeviceTokenResult()
    {
      Success = false;
      Result = string.Empty;
    }

    public UserUpdateDeviceTokenResult(bool success, string result)
    {
      Success = success;
      Result = result;
    }

    public bool Success { get; set; }

    public string Result { get; set; }
  }

  public class UserSetDefaultVehicleResult
  {
    public UserSetDefaultVehicleResult()
    {
      Success = false;
      Result = string.Empty;
    }

    public UserSetDefaultVehicleResult(bool success, string result)
    {
      Success = success;
      Result = result;
    }

    public bool Success { get; set; }

    public string Result { get; set; }
  }

  public class UserArchiveVehicleResult
  {
    public UserArchiveVehicleResult()
    {
      Success = false;
      Result = string.Empty;
    }

    /// <summary>
    /// As with archiving a card, only this constructor or the setter fills NewDefaultVehicle, a
    /// long that reads 0 on a parameterless instance.
    /// </summary>
    public UserArchiveVehicleResult(bool success, string result, long newDefaultVehicle)
    {
      Success = success;
      Result = result;
      NewDefaultVehicle = newDefaultVehicle;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public long NewDefaultVehicle { get; set; }
  }

  public class UserChangePasswordResult
  {
    public UserChangePasswordResult()
    {
      Success = false;
      Result = string.Empty;
    }

    public UserChangePasswordResult(bool success, string result)
    {
      Success = success;
      Result = result;
    }

    public bool Success { get; set; }

    public string Result { get; set; }
  }

  public class UserAddVehicleResult
  {
    public UserAddVehicleResult()
    {
      // VehicleId starts at -1 as a long, matching the int -1 used for PermitId in the permit
      // result, and make, model and colour start empty.
      VehicleId = -1;
      Make = string.Empty;
      Model = string.Empty;
      Colour = string.Empty;
      Success = false;
      Result = string.Empty;
    }

    /// <summary>
    /// The id comes last in the parameter list but first among the properties; positional callers
    /// must follow the parameter order.
    /// </summary>
    public UserAddVehicleResult(bool success, string result, string make, string model, string colour, long vehicleId)
    {
      VehicleId = vehicleId;
      Make = make;
      Model = model;
      Colour = colour;
      Success = success;
      Result = result;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public long VehicleId { get; set; }

    public string Make { get; set; }
    
    public string Model { get; set; }

    public string Colour { get; set; }
  }

  public class UserUpdateProfileResult
  {
    public UserUpdateProfileResult()
    {
      Success = false;
      Result = string.Empty;
    }

    public UserUpdateProfileResult(bool success, string result)
    {
      Success = success;
      Result = result;
    }

    public bool Success { get; set; }

    public string Result { get; set; }
  }

  public class VehicleLookupResult
  {
    /// <summary>
    /// Same make, model and colour fields as the add-vehicle result but with no id; all strings are
    /// preset empty and Success false.
    /// </summary>
    public VehicleLookupResult()
    {
      Make = string.Empty;
      Model = string.Empty;
      Colour = string.Empty;
      Success = false;
      Result = string.Empty;
    }

    public VehicleLookupResult(bool success, string result, string make, string model, string colour)
    {
      Make = make;
      Model = model;
      Colour = colour;
      Success = success;
      Result = result;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public string Make { get; set; }

    public string Model { get; set; }

    public string Colour { get; set; }
  }

  public class UserUpdatePreferencesResult
  {
    public UserUpdatePreferencesResult()
    {
      Success = false;
      Result = string.Empty;
    }

    public UserUpdatePreferencesResult(bool success, string result)
    {
      Success = success;
      Result = result;
    }

    public bool Success { get; set; }

    public string Result { get; set; }
  }

  public class UserSubmitEnquiryResult
  {
    public UserSubmitEnquiryResult()
    {
      Success = false;
      Result = string.Empty;
    }

    public UserSubmitEnquiryResult(bool success, string result)
    {
      Success = success;
      Result = result;
    }

    public bool Success { get; set; }

    public string Result { get; set; }
  }

  /// <summary>
  /// Holds only the flag and text, but unlike the preset two-field results, its parameterless
  /// constructor leaves Result null instead of empty.
  /// </summary>
  public class UserLoadDetailsResult
  {
    /// <summary>
    /// parameter-less constructor is for serialization, do not use for anything else
    /// </summary>
    public UserLoadDetailsResult()
    {
    }

    public UserLoadDetailsResult(bool success, string result)
    {
      Success = success;
      Result = result;
    }

    public bool Success { get; set; }

    public string Result { get; set; }
  }

  public class UserSignUpResult
  {
    public UserSignUpResult()
    {
      Success = false;
      Result = string.Empty;
      // Both tokens start empty rather than null, so a default instance reads without null checks;
      // the four-argument constructor stores whatever tokens it receives.
      AccessToken = string.Empty;
      RefreshToken = string.Empty;
    }

    public UserSignUpResult(bool success, string result, string accessToken, string refreshToken)
    {
      Success = success;
      Result = result;
      AccessToken = accessToken;
      RefreshToken = refreshToken;
    }

    public bool Success { get; set; }

    public string Result { get; set; }

    public string AccessToken { get; set; }

    public string RefreshToken { get; set; }
  }

    /// <summary>
    /// Extends the flag-and-text pattern with MatchType and MatchString, which only the
    /// four-argument constructor or the setters assign.
    /// </summary>
    public class UserForgotPasswordResult
    {
        public UserForgotPasswordResult()
        {
            Success = false;
            Result = string.Empty;
            MatchType = 0;
            MatchString = string.Empty;
        }

        /// <summary>
        /// Leaves MatchType at 0 and MatchString null, whereas the parameterless constructor sets
        /// MatchString to empty; a comparison with string.Empty tells these two cases apart, while
        /// string.IsNullOrEmpty treats them alike.
        /// </summary>
        public UserForgotPasswordResult(bool success, string result)
        {
            Success = success;
            Result = result;
        }

        public UserForgotPasswordResult(bool success, string result, int matchType, string matchString)
        {
            Success = success;
            Result = result;
            MatchType = matchType;
            MatchString = matchString;
        }

        public bool Success { get; set; }

        public string Result { get; set; }

        /// <summary>
        /// This class defines no meaning for the int values; 0 is what both the parameterless and
        /// two-argument constructors leave here.
        /// </summary>
        public int MatchType { get; set; }

        public string MatchString { get; set; }
    }

  /// <summary>
  /// Has no members, so code holding this base type tells outcomes apart only by checking the
  /// runtime type of the object.
  /// </summary>
  public abstract class AuthenticationResult
  {
  }

  public class AuthenticationSuccessful : AuthenticationResult
  {
    /// <summary>
    /// There is no parameterless constructor, so an instance needs both tokens up front, and the
    /// private setters stop any code outside the class from changing them afterwards.
    /// </summary>
    public AuthenticationSuccessful(string token, string refreshToken)
    {
      Token = token;
      RefreshToken = refreshToken;
    }

    public string Token { get; private set; }

    public string RefreshToken { get; private set; }
  }
}
