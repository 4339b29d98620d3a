using System;
using System.Linq;
using System.Text;
using Lorvonia.Core.API;
using Lorvonia.Core.Services;
using Lorvonia.Core.Utilities;
using Lorvonia.Core.ViewModels;
using NationalRail;
using Xunit;
using BoardRequest = NationalRail.Models.LiveDepartureBoard.DepartureBoardRequest.Body;

namespace Lorvonia.Tests.Server
{
    /// <summary>Core's own services against the replacement server: the rules the jobs rest on, then
    /// one round trip per area.</summary>
    public sealed class ServerRulesTests : IDisposable
    {
        private readonly ServerSession _s = new ServerSession();
        private readonly ParkingService _parking = new ParkingService();
        private readonly UserManagementService _users = new UserManagementService();

        public void Dispose() => _s.Dispose();

        private string Token => _s.Profile.AccessToken;

        private void AdvanceServerClock(TimeSpan by)
        {
            lock (_s.Server.State.Gate) _s.Server.State.ClockOffset += by;
        }

        [Fact]
        public void An401IsRefreshedWithARotatedTokenAndASecondOneSignsOut()
        {
            _s.SignUp();
            string firstAccess = Token, firstRefresh = _s.Profile.RefreshToken;

            AdvanceServerClock(_s.Server.State.AccessTokenLifetime + TimeSpan.FromMinutes(1));
            var vehicles = _users.GetActiveVehicles(firstAccess);

            Assert.True(vehicles.Success, vehicles.Result);
            Assert.NotEqual(firstAccess, Token);
            Assert.NotEqual(firstRefresh, _s.Profile.RefreshToken);
            Assert.Equal(_s.Profile.RefreshToken, _s.Files.Files["refreshtoken.txt"]);

            // The used refresh token is spent: the next expiry can't be refreshed with it.
            _s.Profile.RefreshToken = firstRefresh;
            AdvanceServerClock(_s.Server.State.AccessTokenLifetime + TimeSpan.FromMinutes(1));
            var again = _users.GetActiveVehicles(Token);

            Assert.False(again.Success);
            Assert.Equal("Vehicles: Session expired. Please login again", again.Result);
            Assert.Equal(typeof(LoginViewModel), _s.Views.Requests.Last().ViewModelType);
            Assert.Equal("", _s.Profile.AccessToken);
            Assert.False(_s.Files.Files.ContainsKey("accesstoken.txt"));
        }

        [Fact]
        public void ServerErrorsAreShownAsTheirMessageWithoutSigningOut()
        {
            var email = _s.SignUp();

            var login = new UserAuthenticationService().Authenticate(email, "Wrong1pass");
            Assert.Equal("Login error: The user name or password is incorrect.", Assert.IsType<AuthenticationFailure>(login).Reason);
            Assert.IsType<AuthenticationSuccessful>(new UserAuthenticationService().Authenticate(email.ToUpperInvariant(), "Passw0rd"));

            var permit = _users.AddPermit(Token, "RES1001", "9999", "Home", 4);
            Assert.Equal("Add permit error: The permit reference or PIN is incorrect.", permit.Result);

            var lookup = new VehicleLookupService().GetVehicleDetails("ZZ99ZZZ", Token);
            Assert.Equal(("Unknown", "Unknown"), (lookup.Make, lookup.Colour));
            Assert.Empty(_s.Views.Requests);
        }

        [Fact]
        public void TariffIsPricedFromTheRatesAndASecondBookingOfTheSameVehicleIsAnExtension()
        {
            _s.SignUp();
            var (vehicle, card) = _s.VehicleAndCard();
            var start = DateTime.Now;

            var quote = _parking.GetCost(Token, 40101, start, 2, 2, vehicle, -1, false);
            Assert.True(quote.Success, quote.Result);
            Assert.Equal((3.00m, 3.20m, 1), (quote.SessionRate.Price, quote.SessionRate.PriceWithAdminCharges, quote.SessionRate.CurrencyId));
            Assert.Equal(quote.SessionRate.StartTime.AddHours(2), quote.SessionRate.EndTime);
            Assert.Equal("Please choose between 1 and 8 Hours.", _parking.GetCost(Token, 40101, start, 9, 2, vehicle, -1, false).Result);

            var first = _parking.CreateBooking(Token, 40101, start, 2, 2, vehicle, card, -1, 0, 0, null, false).BookingResponse;
            var second = _parking.CreateBooking(Token, 40101, DateTime.Now, 1, 3, vehicle, card, -1, 0, 0, null, false).BookingResponse;
            var elsewhere = _parking.CreateBooking(Token, 40102, DateTime.Now, 1, 2, vehicle, card, -1, 0, 0, null, false).BookingResponse;

            Assert.False(first.Extension);
            Assert.True(second.Extension);
            Assert.Equal(first.EndTime, second.StartTime);
            Assert.Equal(first.EndTime.AddDays(1), second.EndTime);
            Assert.False(elsewhere.Extension);

            var list = _parking.GetTransactions(Token, 0, 20, null, null).ParkingTransactions.Transactions.ToList();
            Assert.Equal(new[] { elsewhere.TransactionId, second.TransactionId, first.TransactionId }, list.Select(t => t.TransactionId));
            Assert.Equal(first.TransactionId, list[1].PreviousTransactionId);
            Assert.Equal("LV70ABC", list[0].Vehicles.Single().Vrm);
        }

        [Fact]
        public void ARefundIsRefusedWhenRefundedAlreadyOrPastItsWindow()
        {
            _s.SignUp();
            var (vehicle, card) = _s.VehicleAndCard();
            var early = _parking.CreateBooking(Token, 40102, DateTime.Now, 1, 2, vehicle, card, -1, 0, 0, null, false).BookingResponse;
            var late = _parking.CreateBooking(Token, 40103, DateTime.Now, 1, 2, vehicle, card, -1, 0, 0, null, false).BookingResponse;

            Assert.True(_parking.RefundBooking(Token, early.TransactionId, 2.00m, 12, "customer self-refunded").Success);
            Assert.Equal("Refund booking: This booking has already been refunded.", _parking.RefundBooking(Token, early.TransactionId, 2.00m, 12, "again").Result);

            AdvanceServerClock(TimeSpan.FromMinutes(11));
            var refused = _parking.RefundBooking(Token, late.TransactionId, 1.20m, 12, "customer self-refunded");
            Assert.Equal("Refund booking: Refunds can only be made within 10 minutes of payment. Please contact support.", refused.Result);

            var statuses = _parking.GetTransactions(Token, 0, 20, null, null).ParkingTransactions.Transactions.ToDictionary(t => t.TransactionId, t => t.StatusId);
            Assert.Equal((5, 4), (statuses[early.TransactionId], statuses[late.TransactionId]));
        }

        [Fact]
        public void NearestLocationsAreOrderedByDistanceInMetres()
        {
            var nearest = _parking.GetNearestLocations(51.5445, 0.7010, 4).NearestLocations.ConcisedLocationDetails;

            Assert.Equal("40103", nearest[0].Reference);
            Assert.True(nearest[0].Distance < 1);
            Assert.InRange(nearest[1].Distance, 400, 800);
            Assert.Equal(nearest.Select(l => l.Distance).OrderBy(d => d), nearest.Select(l => l.Distance));
            Assert.DoesNotContain(nearest, l => l.Reference == "SOSPP" || l.Reference == "VACC");
        }

        [Fact]
        public void APassBoughtAtSospGivesZoneHoursThatPayForParking()
        {
            _s.SignUp();
            var (vehicle, card) = _s.VehicleAndCard();
            Assert.False(_parking.GetPass(Token, 553).Success);

            var sospp = _parking.GetLocationDetails("SOSPP").LocationDetails;
            Assert.True(_parking.CreateBooking(Token, sospp.LocationId, DateTime.Now, 1, 5, 8, card, -1, 0, 0, null, false).Success);
            Assert.Equal(20m, _parking.GetPass(Token, 553).ParkingPassResponse.Unused.Single(z => z.Zone == "harbour").Hours);

            var covered = _parking.CreateBooking(Token, 40101, DateTime.Now, 3, 2, vehicle, -8, -1, 0, 0, null, true);
            Assert.Equal(0m, covered.BookingResponse.PriceWithAdminCharges);
            Assert.Equal(17m, _parking.GetPass(Token, 553).ParkingPassResponse.Unused.Single(z => z.Zone == "harbour").Hours);
            Assert.Contains("does not cover", _parking.CreateBooking(Token, 40103, DateTime.Now, 1, 2, vehicle, -8, -1, 0, 0, null, true).Result);
        }

        [Fact]
        public void APermitLinkedByPinBuysVisitorCreditsThatBookVisits()
        {
            _s.SignUp();
            var (vehicle, card) = _s.VehicleAndCard();
            var permits = new PermitService();
            Assert.Empty(permits.GetPermitTypes(Token, -1, 4, "res1001", "0000").PermitTypes.PermitTypes);
            Assert.Equal(2, permits.GetPermitTypes(Token, -1, 4, "res1001", "1234").PermitTypes.PermitTypes.Count);

            var link = _users.AddPermit(Token, "RES1001", "1234", "Home", 4);
            Assert.Equal(link.PermitId, _users.GetActivePermits(Token, 4).ActivePermits.ActivePermits.Single().Id);
            var type = permits.GetPermitTypes(Token, link.PermitId, 4, "", "").PermitTypes.PermitTypes.First();

            Assert.True(permits.VisitorPermitsBuyCredits(Token, type.PermitTypeID, link.PermitId, type.DurationType, type.Cost, type.Quantity, -1, (int)card, 0, 0).Success);
            var rate = permits.VisitorPermitsGetUnused(Token, 4).UnusedVisitorPermits.UnusedCredits.Single();
            Assert.Equal(10, rate.Quantity);

            var visit = permits.VisitorPermitsBookVisitorPermit(Token, 4, DateTime.Now, rate.RateId, (int)vehicle, 0, 0).VisitorBooking;
            Assert.Equal(visit.StartTime.AddHours(1), visit.EndTime);
            Assert.Equal(9, permits.VisitorPermitsGetUnused(Token, 4).UnusedVisitorPermits.UnusedCredits.Single().Quantity);
            Assert.True(_users.ArchivePermit(Token, link.PermitId).Success);
            Assert.Empty(_users.GetActivePermits(Token, 4).ActivePermits.ActivePermits);
        }

        [Fact]
        public void AccountConfigurationNotesAndAddressesRoundTrip()
        {
            var email = _s.SignUp();
            Assert.True(_users.LoadUserDetails(Token, null).Success);
            Assert.Equal(email, _s.Profile.EmailAddress);
            var match = _users.ForgotPasswordShowMatch(email);
            Assert.Equal((int)ForgotPasswordMatch.Email, match.MatchType);
            Assert.Equal(0, _users.ForgotPasswordShowMatch("nobody@test.example").MatchType);

            var settings = new ApplicationSettingsService();
            Assert.Equal("90000001", settings.GetConfiguration(1).Configuration.Attributes["MerchantDetails"]["AuthTerminalId"].ToString());
            Assert.Equal("90000004", settings.GetConfiguration(1, 4).Configuration.Attributes["MerchantDetails"]["AuthTerminalId"].ToString());
            Assert.Equal("3", settings.GetConfiguration(16).Configuration.Attributes["AppVersion"]["Version"].ToString());

            Assert.True(_users.AddNote(Token, "Home", "{\"a\":1}", 5, _s.Profile.UserId, -1).Success);
            Assert.True(_users.AddNote(Token, "Shop", "{\"a\":2}", 5, _s.Profile.UserId, -1).Success);
            Assert.Equal(new[] { "Shop", "Home" }, _users.GetNotes(Token, 5, _s.Profile.UserId, 0, 20).Notes.NoteDetails.Select(n => n.ShortNote));

            Assert.Equal("12 Harbour Road", AddressFinder.FindAddress("12", "rb1 2ab").LineNumber1);
            Assert.Null(AddressFinder.FindAddress("99", "RB1 2AB"));
        }

        [Fact]
        public void PhotosAreStoredAndTheRailBoardAnswersForTheStation()
        {
            var bytes = Encoding.UTF8.GetBytes("jpeg bytes");
            var name = new CloudFileStorageService().UploadFile(bytes, new CloudFileStorageMetaData { fileName = "LV1.jpg", fileExtension = "jpg", fileMimeType = "image/jpeg" });
            Assert.Equal(bytes, _s.Server.State.Files.Single(f => f.FileName == name).Bytes);

            var request = new BoardRequest();
            request.GetDepartureBoardRequest.Crs = "RVB";
            request.GetDepartureBoardRequest.NumRows = 3;
            request.GetDepartureBoardRequest.TimeWindow = 60;
            var board = new LiveDepartureBoardClient("key").GetDepartureBoard(request).Result.Body.GetDepartureBoardResponse.GetStationBoardResult;
            Assert.Equal(3, board.TrainServices.Service.Count);
            Assert.Contains(board.TrainServices.Service, s => s.Destination.Location.LocationName == "Shenfield");

            request.GetDepartureBoardRequest.Crs = "XXX";
            Assert.Null(new LiveDepartureBoardClient("key").GetDepartureBoard(request).Result);
        }
    }
}
