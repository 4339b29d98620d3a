/*
 * Covers the visitor side of the app: linking and removing permits, buying visitor credits and
 * spending one on a visitor booking. NewUserOnVisitors seeds a user on the server under the
 * state's Gate lock, with one vehicle, one card, and optionally links to every seeded permit plus
 * 1-hour credits. It then logs in and opens the visitor screen. Each test drives the screen with
 * text commands, then checks the server's UserPermits, Credits or Transactions, also read under
 * Gate.
 */
using System;
using System.Linq;
using LorvoniaApi;
using Xunit;

namespace Lorvonia.Tests.Jobs
{
    /// <summary>Permits and visitor credits: the home screen's Visitors button, the visitor screen and the permits screen.</summary>
    public class PermitTests
    {
        [Fact]
        public void LinkPermitRefusesAWrongPinThenLinksBothSeedPermits()
        {
            using (var app = new AppSession())
            {
                var user = NewUserOnVisitors(app, false);
                // With no permits linked the button opens the link form directly; PIN 9999 is
                // rejected.
                app.Do("tap PermitListButton", "type ReferenceText RES1001", "type PinText 9999", "type PermitNameText Home", "tap AddNewPermitButton");
                Assert.Contains("AlertMessage TextView \"No permit found with visitor credits. Please check the reference and pin number.\"", app.Screen);

                // PIN 1234 links RES1001; the second AlertButton1 dismisses the success message.
                app.Do("tap AlertButton1", "type PinText 1234", "tap AddNewPermitButton", "tap AlertButton1");
                Assert.Contains("PermitListButton Button \"Home\"", app.Screen);
                // With one permit linked, popup entry 1 reopens the link form, here for RES1002.
                app.Do("tap PermitListButton", "item ListPopupitemsList 1", "type ReferenceText RES1002", "type PinText 5678", "type PermitNameText Town",
                       "tap AddNewPermitButton", "tap AlertButton1");
                Assert.StartsWith("activity VisitorVouchers", app.Screen);
                Assert.Contains("PermitListButton Button \"Town\"", app.Screen);
                // The newly linked permit becomes the selection, with its first purchase option
                // shown.
                Assert.Contains("PurchaseOptionsButton Button \"1 Hour - £5.00\"", app.Screen);
                // Links gives "name permitId", so the seeded permits have ids 1 and 2.
                Assert.Equal(new[] { "Home 1", "Town 2" }, Links(app, user));
            }
        }

        [Fact]
        public void RemovePermitUnlinksItOnTheServer()
        {
            using (var app = new AppSession())
            {
                var user = NewUserOnVisitors(app, true);
                // With both permits linked, popup entry 2 opens the permit list; its row 0 is
                // archived and the removal confirmed.
                app.Do("tap PermitListButton", "item ListPopupitemsList 2", "item PermitsListView 0", "tap permits_menu_archive", "tap AlertButton1");

                Assert.Matches("PermitsListView MvxListView rows=1\\b", app.Screen);
                Assert.Contains("[0] \"Town Centre residents\" \"RES1002\"", app.Screen);
                // Links skips archived links, so only the second seeded permit is left.
                Assert.Equal(new[] { "Town Centre residents 2" }, Links(app, user));
            }
        }

        [Fact]
        public void BuyCreditsForTheChosenPermitAndOptionAddsThemOnTheServer()
        {
            using (var app = new AppSession())
            {
                var user = NewUserOnVisitors(app, true);
                // Permit entry 1 and purchase option 1 give the 4-hour option at £12.00.
                app.Do("tap PermitListButton", "item ListPopupitemsList 1", "tap PurchaseOptionsButton", "item ListPopupitemsList 1", "tap ButtonBuyCredits");
                Assert.Contains("Click OK to buy these credits\\n\\n4 Hours\\n\\nCost : £12.00", app.Screen);

                app.Do("tap AlertButton1");
                Assert.Contains("AlertTitle TextView \"Visitor Credits\"", app.Screen);
                // Buying adds 10 credits of the 4-hour option.
                Assert.Contains("AvailableCreditButton Button \"4 Hours booking - 10 available\"", app.Screen);
                lock (app.Server.State.Gate)
                {
                    // Credits are keyed by rate id; 9003 holds this option's credits.
                    Assert.Equal(10, user.Credits[9003]);
                    // Exactly one product type 3 purchase, charged to the user's only card.
                    Assert.Single(app.Server.State.Transactions, t => t.UserId == user.Id && t.ProductTypeId == 3 && t.CardId == CardId(app, user));
                }
            }
        }

        [Fact]
        public void BookVisitorParkingSpendsACreditAndShowsTheBookingAtHome()
        {
            using (var app = new AppSession())
            {
                // Seeds two credits of rate 9001, the 1-hour option.
                var user = NewUserOnVisitors(app, true, 2);
                Assert.Contains("AvailableCreditButton Button \"1 Hour booking - 2 available\"", app.Screen);
                // Booking and confirming spends one credit.
                app.Do("tap ButtonMakeVisitorBooking", "tap AlertButton1");
                Assert.Contains("AvailableCreditButton Button \"1 Hour booking - 1 available\"", app.Screen);

                // Dismissing the result returns home, where the visitor booking row shows the
                // seeded vehicle.
                app.Do("tap AlertButton1");
                Assert.StartsWith("activity LorvoniaParkingView", app.Screen);
                Assert.Contains("ParkingLocationNameTextView=\"Visitor Booking\" VehiclesTextView=\"VS12ABC\"", app.Screen);
                lock (app.Server.State.Gate)
                {
                    Assert.Equal(1, user.Credits[9001]);
                    var booking = Assert.Single(app.Server.State.Transactions, t => t.UserId == user.Id && t.ProductTypeId == 4);
                    // The booking is made with the rate whose credit was spent.
                    Assert.Equal(9001, booking.RateId);
                    Assert.Single(booking.VehicleIds, app.Server.State.Vehicles.Single(v => v.UserId == user.Id).Id);
                }
            }
        }

        [Fact]
        public void WithoutPermitsOrCreditsBuyingAndBookingSayWhatIsMissing()
        {
            using (var app = new AppSession())
            {
                // No links and no credits.
                NewUserOnVisitors(app, false);
                Assert.Contains("PermitListButton Button \"Link and manage permits ...\"", app.Screen);
                // Buying credits without a linked permit is refused.
                app.Do("tap ButtonBuyCredits");
                Assert.Contains("AlertMessage TextView \"You do not have any linked permits.\"", app.Screen);
                // Booking without credits is refused with its own message.
                app.Do("tap AlertButton1", "tap ButtonMakeVisitorBooking");
                Assert.Contains("AlertMessage TextView \"You do not have any credits.\"", app.Screen);
            }
        }

        /// <summary>
        /// A new user with a vehicle and a card made on the server (and, when asked, both seed permits linked there
        /// and credits of the 1-hour rate), logged in, on the visitor screen.
        /// </summary>
        private static UserRec NewUserOnVisitors(AppSession app, bool linked, int hourCredits = 0)
        {
            var email = app.RegisterUser();
            UserRec user;
            lock (app.Server.State.Gate)
            {
                var s = app.Server.State;
                user = s.FindUser(email);
                s.Vehicles.Add(new VehicleRec { Id = s.NextId(), UserId = user.Id, Vrm = "VS12ABC", Make = "Ford", Model = "Fiesta", Colour = "Blue", IsDefault = true });
                s.Cards.Add(new CardRec { Id = s.NextId(), UserId = user.Id, MaskedCardNumber = "************4242", ExpiryDate = new DateTime(2030, 12, 31), IsDefault = true });
                // When linked is false the loop runs over an empty sequence and no permits are
                // linked.
                foreach (var permit in linked ? s.Permits : Enumerable.Empty<PermitRec>())
                {
                    // The NextId value is cast to int for this record's Id; the link copies the
                    // permit's name.
                    s.UserPermits.Add(new UserPermitRec { Id = (int)s.NextId(), UserId = user.Id, PermitId = permit.Id, Name = permit.Name });
                }

                if (hourCredits > 0)
                {
                    // Zero or less leaves Credits untouched.
                    user.Credits[9001] = hourCredits;
                }
            }

            // Logs in with the fixed test password, then opens the visitor screen from home.
            app.Start().Do("type UsernameText " + email, "type PasswordText Passw0rd", "tap LoginButton", "tap NewVisitorSessionButton");
            Assert.StartsWith("activity VisitorVouchers", app.Screen);
            return user;
        }

        /// <summary>The user's linked permits on the server: "name permitId".</summary>
        private static string[] Links(AppSession app, UserRec user)
        {
            lock (app.Server.State.Gate)
            {
                return app.Server.State.UserPermits.Where(up => up.UserId == user.Id && !up.Archived).Select(up => up.Name + " " + up.PermitId).ToArray();
            }
        }

        /// <summary>
        /// Single holds because NewUserOnVisitors adds exactly one card per user.
        /// </summary>
        private static long CardId(AppSession app, UserRec user) => app.Server.State.Cards.Single(c => c.UserId == user.Id).Id;
    }
}
