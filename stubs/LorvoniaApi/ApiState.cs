// Stands in for the app's servers: the in-memory state of the replacement back end, seeded from
// seed.json (the property names below are the seed's keys).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using LorvoNia.Common.DomainEntities.UserManagement;
using LorvoNia.Common.Dto.UserManagement;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorvoniaApi
{
    public class UserRec
    {
        public long Id;
        public string Email, PhoneNumber, FirstName, LastName, LandLinePhone;
        /// <summary>Seed only; replaced by PasswordHash on load.</summary>
        public string Password;
        public string PasswordHash;
        public DateTime? DateOfBirth;
        public int? GenderId, TitleId;
        public int ClientId;
        public AddressDto Address;
        public List<UserSetting> Settings = new List<UserSetting>();
        public List<string> DeviceTokens = new List<string>();
        /// <summary>Unused visitor credits by RateId.</summary>
        public Dictionary<int, int> Credits = new Dictionary<int, int>();
        public PassRec Pass;
    }

    public class PassRec
    {
        public long TransactionId;
        public int ProductId;
        public DateTime StartTime, EndTime;
        /// <summary>Unused hours by zone (lower case).</summary>
        public Dictionary<string, decimal> Unused = new Dictionary<string, decimal>();
    }

    /// <summary>A user's vehicle or card: one of them is the default; archived ones are gone from lists.</summary>
    public class OwnedRec
    {
        public long Id, UserId;
        public bool IsDefault, Archived;
    }

    public class VehicleRec : OwnedRec
    {
        public string Vrm, Make, Model, Colour;
    }

    public class CardRec : OwnedRec
    {
        public string MaskedCardNumber, CardType, CardHash, CardReference, HoldersName, FirstStoreCardEaseReference;
        public DateTime? ExpiryDate;
        public bool IsDebit;
    }

    public class RateRec
    {
        public int RateTypeId, LowerLimit, UpperLimit;
        public bool AllowPrebook;
        public decimal UnitPrice;
    }

    public class LocationRec
    {
        public int LocationId, ClientId, Capacity, AdvertisingLevel;
        public int? Occupancy;
        public string Name, Reference, Description, RatesDescription, URL;
        public AddressDto Address;
        public List<RateRec> Rates = new List<RateRec>();
        /// <summary>Listed by ActiveLocations/GetNearest (false for the pass and health products).</summary>
        public bool Bookable = true;
        /// <summary>1 parking, 5 health, 6 pass.</summary>
        public int ProductTypeId = 1;
        public decimal AdminCharge;
        /// <summary>Set on the pass location: booking it buys this pass product.</summary>
        public int? PassProductId;
        /// <summary>Pass hours given per month bought, by zone.</summary>
        public Dictionary<string, decimal> PassHoursPerMonth = new Dictionary<string, decimal>();
    }

    public class ConfigRec
    {
        public int ChannelId;
        public int? ClientId;
        public string ClientName;
        public int AdvertisingLevel;
        public Dictionary<string, JObject> Attributes = new Dictionary<string, JObject>();
    }

    public class TxRec
    {
        public long Id, UserId;
        public int LocationId, ProductTypeId, Quantity, StatusId = 4, CurrencyId = 1;
        public int? RateTypeId, RateId;
        public DateTime Start, End, PaymentConfirmed;
        public List<long> VehicleIds = new List<long>();
        public long CardId;
        public decimal Cost;
        public string OrderReference, AuthCode, PaymentTypeName;
        public long? PreviousTransactionId;
        public decimal PassHours;
        public string PassZone;
    }

    public class PermitRec
    {
        public int Id, ClientId, LocationId;
        public string Reference, Pin, Name;
        public List<int> PermitTypeIds = new List<int>();
    }

    /// <summary>A visitor-credit product; one credit books RateQuantity x RateTypeId.</summary>
    public class PermitTypeRec
    {
        public int PermitTypeID, Quantity, Entitlement, RateId, RateTypeId, RateQuantity;
        public string PermitName, DurationType, DurationDescription, RateName;
        public decimal Cost;
    }

    public class UserPermitRec
    {
        public int Id, PermitId;
        public long UserId;
        public string Name;
        public bool Archived;
    }

    public class NoteRec
    {
        public long Id, UserId, ReferenceRecordId, CreatedUserId;
        public int NoteTypeId;
        public string ShortNote, LongNote;
        public DateTime DateAdded;
    }

    public class AddressRec
    {
        public string HouseNameNo;
        public AddressDto Address;
    }

    public class StationRec
    {
        public string Crs, Name;
        public List<ServiceRec> Services = new List<ServiceRec>();
    }

    /// <summary>A repeating departure: every EveryMinutes from First to Last ("HH:mm").</summary>
    public class ServiceRec
    {
        public string Destination, DestinationCrs, Platform, First, Last;
        public int EveryMinutes;
    }

    public class VehicleInfo
    {
        public string Make, Model, Colour;
    }

    public class FileRec
    {
        public string FileName, Metadata, OriginalName;
        public byte[] Bytes;
        public DateTime Received;
    }

    /// <summary>What the server was asked to send or record: enquiries, receipts, refunds, resets.</summary>
    public class Record
    {
        public string Kind;
        public long UserId, TransactionId;
        public string To, Subject, Text;
        public decimal Amount;
        public DateTime At;
    }

    public class ApiState
    {
        [JsonIgnore] public readonly object Gate = new object();

        /// <summary>The server's clock: this machine's local time plus ClockOffset. Move it forward to
        /// expire access tokens or pass the refund window.</summary>
        public TimeSpan ClockOffset;
        [JsonIgnore] public DateTime Now => DateTime.SpecifyKind(DateTime.Now + ClockOffset, DateTimeKind.Unspecified);
        public TimeSpan AccessTokenLifetime = TimeSpan.FromHours(1);
        public TimeSpan RefundWindow = TimeSpan.FromMinutes(10);

        public List<UserRec> Users = new List<UserRec>();
        public List<VehicleRec> Vehicles = new List<VehicleRec>();
        public List<CardRec> Cards = new List<CardRec>();
        public List<LocationRec> Locations = new List<LocationRec>();
        public List<ConfigRec> Configurations = new List<ConfigRec>();
        public List<TxRec> Transactions = new List<TxRec>();
        public List<PermitRec> Permits = new List<PermitRec>();
        public List<PermitTypeRec> PermitTypes = new List<PermitTypeRec>();
        public List<UserPermitRec> UserPermits = new List<UserPermitRec>();
        public List<NoteRec> Notes = new List<NoteRec>();
        public List<AddressRec> Addresses = new List<AddressRec>();
        public List<StationRec> Stations = new List<StationRec>();
        public Dictionary<string, VehicleInfo> VehicleLookup = new Dictionary<string, VehicleInfo>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Vehicle 8 and card 3: sent by the health screens for any user.</summary>
        public List<long> SharedVehicleIds = new List<long>(), SharedCardIds = new List<long>();
        public List<FileRec> Files = new List<FileRec>();
        public List<Record> Records = new List<Record>();

        /// <summary>Access token -> (user, expiry); refresh token -> user (one use each: they rotate).</summary>
        public Dictionary<string, (long UserId, DateTime Expires)> AccessTokens = new Dictionary<string, (long, DateTime)>();
        public Dictionary<string, long> RefreshTokens = new Dictionary<string, long>();
        public HashSet<string> StorageTokens = new HashSet<string>();

        private long _nextId = 10000;
        public long NextId() => ++_nextId;

        public static ApiState Load(string seedPath)
        {
            var state = File.Exists(seedPath) ? JsonConvert.DeserializeObject<ApiState>(File.ReadAllText(seedPath)) : new ApiState();
            foreach (var u in state.Users.Where(u => u.Password != null))
            {
                u.PasswordHash = Hash(u.Password);
                u.Password = null;
            }
            var seconds = Environment.GetEnvironmentVariable("LORVONIA_TOKEN_LIFETIME_SECONDS");
            if (int.TryParse(seconds, out var s) && s > 0) state.AccessTokenLifetime = TimeSpan.FromSeconds(s);
            return state;
        }

        public static string Hash(string password)
        {
            using (var sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes("lorvonia:" + password)));
        }

        public static string NewToken() => Convert.ToBase64String(RandomNumberGenerator.GetBytes(24)).Replace('+', '-').Replace('/', '_');

        /// <summary>The token endpoint's answer; the refresh token is always new.</summary>
        public object IssueTokens(UserRec user)
        {
            var access = NewToken();
            var refresh = NewToken();
            AccessTokens[access] = (user.Id, Now + AccessTokenLifetime);
            RefreshTokens[refresh] = user.Id;
            return new { access_token = access, token_type = "bearer", expires_in = (int)AccessTokenLifetime.TotalSeconds, refresh_token = refresh, userName = user.Email };
        }

        /// <summary>The user of a valid, unexpired "Bearer x" header, else null.</summary>
        public UserRec Authenticate(string header)
        {
            if (string.IsNullOrEmpty(header) || !header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) return null;
            if (!AccessTokens.TryGetValue(header.Substring(7).Trim(), out var grant) || grant.Expires <= Now) return null;
            return UserById(grant.UserId);
        }

        public UserRec UserById(long id) => Users.FirstOrDefault(u => u.Id == id);

        /// <summary>"07..." and "+44 7..." are the same number as "447...".</summary>
        public static string NormalisePhone(string phone)
        {
            var digits = new string((phone ?? "").Where(char.IsDigit).ToArray());
            return digits.StartsWith("0") ? "44" + digits.Substring(1) : digits;
        }

        /// <summary>By e-mail (any case) or by mobile number.</summary>
        public UserRec FindUser(string username)
        {
            if (string.IsNullOrWhiteSpace(username)) return null;
            username = username.Trim();
            var byEmail = Users.FirstOrDefault(u => string.Equals(u.Email, username, StringComparison.OrdinalIgnoreCase));
            if (byEmail != null || username.Contains("@")) return byEmail;
            var phone = NormalisePhone(username);
            return phone.Length == 0 ? null : Users.FirstOrDefault(u => NormalisePhone(u.PhoneNumber) == phone);
        }

        public LocationRec Location(int id) => Locations.FirstOrDefault(l => l.LocationId == id);

        /// <summary>The user's active vehicle, or a shared one (vehicle 8).</summary>
        public VehicleRec VehicleFor(UserRec user, long id) =>
            Vehicles.FirstOrDefault(v => v.Id == id && !v.Archived && (v.UserId == user.Id || SharedVehicleIds.Contains(v.Id)));

        public CardRec CardFor(UserRec user, long id) =>
            Cards.FirstOrDefault(c => c.Id == id && !c.Archived && (c.UserId == user.Id || SharedCardIds.Contains(c.Id)));

        public void Record(string kind, UserRec user, long transactionId, string to, string subject, string text, decimal amount = 0) =>
            Records.Add(new Record { Kind = kind, UserId = user?.Id ?? 0, TransactionId = transactionId, To = to, Subject = subject, Text = text, Amount = amount, At = Now });
    }
}
