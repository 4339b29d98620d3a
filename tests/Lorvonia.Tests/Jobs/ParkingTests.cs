/*
 * Drives the parking app through an AppSession with text commands ("tap", "type", "item", "gps",
 * "offline", "back") and checks both the rendered screen text and the in-process server state.
 * Most tests start from Driver, which registers a user, seeds two vehicles, two cards and optional
 * transactions, then logs in. Other tests register a user, seed bookings themselves and call
 * LogIn. All server reads and writes go through WithState, which holds the state's Gate lock for
 * the whole callback. Open and Pay chain the common steps: home to a car park's booking screen,
 * and quote to payment and back home. Each asserts the screen it lands on, so a broken step fails
 * at that step.
 */
using System;
using System.Globalization;
using System.Linq;
using LorvoniaApi;
using Xunit;

namespace Lorvonia.Tests.Jobs
{
    /// <summary>Parking: home sessions and their row menu, car park search and map, booking, extension, receipt, refund, pass.</summary>
    public class ParkingTests
    {
        [Fact]
        public void HomeListsParkingAndPassBookingsNewestFirstWithEachRowsMenu()
        {
            using (var app = new AppSession())
            {
                var email = app.RegisterUser();
                WithState(app, s =>
                {
                    var user = s.FindUser(email);
                    // Seeds a two-hour booking at 40102 that ended an hour ago; with rate type 2
                    // its home row is expected to read "2 Hours - £4.00".
                    ParkingApi.NewTransaction(s, user, s.Location(40102), 1, s.Now.AddHours(-3), s.Now.AddHours(-1), 2, 4.00m).RateTypeId = 2;
                    // The second seed starts now and runs a month at location 553; its row shows
                    // code "SOSPP" and is expected at index 0, above the older 40102 booking.
                    ParkingApi.NewTransaction(s, user, s.Location(553), 6, s.Now, s.Now.AddMonths(1), 1, 30.00m).RateTypeId = 5;
                });
                LogIn(app, email);

                Assert.Contains("PreviousSessionsListView MvxListView rows=2", app.Screen);
                Assert.Matches("\\[0\\] ParkingLocationCodeTextView=\"SOSPP\".*\"1 Months - £30.00\"", app.Screen);
                Assert.Matches("\\[1\\] ParkingLocationCodeTextView=\"40102\".*\"2 Hours - £4.00\"", app.Screen);

                // Row menus differ by row: the pass row's second entry is the terms, while the
                // parking booking offers refund and repeat.
                app.Do("item PreviousSessionsListView 0");
                Assert.Contains("[1] ListPopupRowTextView=\"Terms and conditions\"", app.Screen);
                // "back" closes the first popup before the second row's menu is opened.
                app.Do("back", "item PreviousSessionsListView 1");
                Assert.Contains("[1] ListPopupRowTextView=\"Request refund\"", app.Screen);
                Assert.Contains("[2] ListPopupRowTextView=\"Repeat booking\"", app.Screen);
            }
        }

        [Fact]
        public void SearchFindsCarParksByCodeOrNameAndANoMatchRowClearsTheSearch()
        {
            using (var app = Driver())
            {
                // A full code narrows the list to exactly that car park.
                app.Do("tap CreateNewBookingButton", "type LocationCodeEditText 40103");
                Assert.Matches("rows=1\\s+\\[0\\] ParkingLocationCodeTextView=\"40103\"", app.Screen);

                // Typing an empty code clears the code filter, so only the name filter applies; a
                // name with no match leaves the single placeholder row.
                app.Do("type LocationCodeEditText ", "type LocationNameEditText nowhere");
                Assert.Contains("ParkingLocationNameTextView=\"No matching locations\"", app.Screen);
                // Tapping the placeholder row empties the name field and brings back the
                // unfiltered list of four car parks.
                app.Do("item NearestLocationsListView 0");
                Assert.Contains("LocationNameEditText EditText \"\"", app.Screen);
                Assert.Contains("NearestLocationsListView MvxListView rows=4", app.Screen);

                // Lower-case name text still finds the car park; its row 0 opens the booking
                // screen titled with the full name.
                app.Do("type LocationNameEditText harbour road", "item NearestLocationsListView 0");
                Assert.Contains("ParkingLocationButton Button \"Harbour Road Car Park\"", app.Screen);
            }
        }

        [Fact]
        public void NearestCarParksFollowTheDeviceAndGoWithoutACodeIsRefused()
        {
            using (var app = Driver())
            {
                // Reaches the find-parking page through the menu's offers entry and presses Go
                // before any code is entered.
                app.Do("menu", "tap incOffers", "web GenericWebView https://mobile.parkingvendor.example/lorvonia_11", "tap FindParkingGoButton");
                Assert.Contains("AlertMessage TextView \"Please provide a location code\"", app.Screen);

                // After the alert is dismissed, a GPS fix near 40103 fills the code field with it;
                // the list puts the user's own position at row 0 and car parks with distances
                // after it.
                app.Do("tap AlertButton1", "gps 51.5446 0.7012");
                Assert.Contains("findparking_location_code EditText \"40103\"", app.Screen);
                Assert.Contains("[0] \"You are here\"", app.Screen);
                Assert.Matches("\\[1\\] ParkingLocationCodeTextView=\"40102\".*DistanceTextView=\"Distance 520 m\"", app.Screen);

                // Row 1 is 40102 in the list above, so its booking screen is titled "Town Centre
                // Multi-Storey".
                app.Do("item findparking_location_nearestlocations 1");
                Assert.Contains("ParkingLocationButton Button \"Town Centre Multi-Storey\"", app.Screen);
            }
        }

        [Fact]
        public void CarParkDetailsOpenTheMapAtTheCarParksAddress()
        {
            using (var app = Driver())
            {
                // Open leaves the app on the booking screen; the car park button there opens the
                // details screen.
                Open(app, "40104").Do("tap ParkingLocationButton");
                Assert.StartsWith("activity LocationDetailsView", app.Screen);
                app.Do("tap OpenInMapsButton");
                // The map link is built from the car park's latitude and longitude as a query, not
                // from its name.
                Assert.Contains("url=https://maps.google.com/maps?q=51.535,0.725", app.Screen);
            }
        }

        [Fact]
        public void BookingAtTheStationShowsTrainsAndPaysTheServersQuoteWithTheChosenVehicleAndCard()
        {
            using (var app = Driver())
            {
                Open(app, "40103");
                // 40103 is a station car park, so its booking screen shows departures.
                Assert.Contains("To London Liverpool Street departs", app.Screen);

                // Popup items are zero-based: duration entry 2 gives the 3-hour booking checked
                // below, vehicle entry 1 is Driver's second vehicle YZ70XYZ, and card entry 1 is
                // the card ending 5555.
                app.Do("tap DurationsButton", "item ListPopupitemsList 2", "tap VehicleButton", "item ListPopupitemsList 1",
                       "tap PaymentCardsButton", "item ListPopupitemsList 1", "tap Send_button");
                // The quote title carries the server's price for the three hours, £3.60.
                Assert.Contains("AlertTitle TextView \"£3.60\"", app.Screen);
                Assert.Contains("Vehicle : YZ70XYZ", app.Screen);

                Pay(app);
                Assert.Matches("\\[0\\] ParkingLocationCodeTextView=\"40103\".*VehiclesTextView=\"YZ70XYZ\".*\"3 Hours - £3.60\"", app.Screen);
                // Single holds because this user has no other transactions outside product type 5.
                var tx = Bookings(app).Single();
                Assert.Equal(3.60m, tx.Cost);
                Assert.Equal(3, tx.Quantity);
                // Ids come from NextId, so they are looked up from the seeded records rather than
                // written as literals.
                Assert.Equal(WithState(app, s => s.Vehicles.Single(v => v.Vrm == "YZ70XYZ").Id), tx.VehicleIds.Single());
                Assert.Equal(WithState(app, s => s.Cards.Single(c => c.MaskedCardNumber.EndsWith("5555")).Id), tx.CardId);
            }
        }

        [Fact]
        public void AdvanceBookingIsNotedAndADayBookingStartsAtMidnight()
        {
            using (var app = Driver())
            {
                // Two days ahead makes the booking an advance one; DateTime.Today has no time
                // part.
                var day = DateTime.Today.AddDays(2);
                // Sets that date and 14:30 in the pickers, then asks for a quote.
                Open(app, "40101").Do("tap btnDate", "type x " + day.ToString("yyyy-MM-dd"), "tap ok", "tap btnTime", "type x 14:30", "tap ok", "tap Send_button");
                Assert.Contains("this is an advanced booking", app.Screen);
                Assert.Contains("Parking cost : £1.50 + £0.20 service charge", app.Screen);
                // day plus 14.5 hours is 14:30 on that day, formatted as the quote prints the
                // start.
                Assert.Contains("Start : " + day.AddHours(14.5).ToString("dd/MM/yyyy HH:mm:ss"), app.Screen);

                // AlertButton2 declines the first quote; booking type entry 1 with only a date is
                // quoted as a day booking at £9.20.
                app.Do("tap AlertButton2", "tap BookingTypesButton", "item ListPopupitemsList 1", "tap btnDate", "type x " + day.ToString("yyyy-MM-dd"), "tap ok", "tap Send_button");
                Assert.Contains("AlertTitle TextView \"£9.20\"", app.Screen);
                Pay(app);
                // The stored start equals day itself, that is midnight.
                Assert.Equal(day, Bookings(app).Single().Start);
            }
        }

        [Fact]
        public void OnStreetBaysTakeNoAdvanceBookingAndMinutesStepByFive()
        {
            using (var app = Driver())
            {
                // 40104 is an on-street bay: the date and time rows are hidden and the booking
                // unit is minutes.
                Open(app, "40104");
                Assert.Contains("DateSelect_maintableRow TableRow gone", app.Screen);
                Assert.Contains("TimeSelect_maintableRow TableRow gone", app.Screen);
                Assert.Contains("BookingTypesButton Button \"Minutes\"", app.Screen);

                app.Do("tap DurationsButton");
                // Duration entry 1 reads "20"; choosing it is quoted at £0.60 below.
                Assert.Contains("[1] ListPopupRowTextView=\"20\"", app.Screen);
                app.Do("item ListPopupitemsList 1", "tap Send_button");
                Assert.Contains("AlertTitle TextView \"£0.60\"", app.Screen);
            }
        }

        [Fact]
        public void UnknownStationShowsThatTrainTimesAreNotAvailable()
        {
            using (var app = Driver())
            {
                // The description is changed before Open, so the screen reads a rail code for
                // which it is expected to show no train times.
                WithState(app, s => s.Location(40103).Description = "Station car park (Rail:XXX)");
                Open(app, "40103");
                Assert.Contains("txtRailInfo TextView \".. Trains times currently not available for this station ..\"", app.Screen);
            }
        }

        [Fact]
        public void ExtendingAnActiveBookingStartsWhereItEnds()
        {
            using (var app = Driver())
            {
                // Books 40103 with the screen's default duration, vehicle and card.
                Open(app, "40103").Do("tap Send_button");
                Pay(app);
                // Menu entry 2 of an active booking extends it; Send asks for the extension's
                // quote.
                app.Do("item PreviousSessionsListView 0", "item ListPopupitemsList 2", "tap Send_button");
                // Read before the extension is paid, while only one booking exists, so Single
                // holds.
                var first = Bookings(app).Single();
                // The extension's quoted start is the first booking's end.
                Assert.Contains("Start : " + first.End.ToString("dd/MM/yyyy HH:mm:ss"), app.Screen);

                Pay(app);
                Assert.Contains("PreviousSessionsListView MvxListView rows=2", app.Screen);
            }
        }

        [Fact]
        public void RepeatingAnExpiredBookingKeepsItsVehicleAndDurationAndStartsNow()
        {
            // Driver runs this callback after adding vehicles and cards and inside the same lock,
            // so the seed can look up YZ70XYZ.
            using (var app = Driver((s, user) =>
            {
                // Two hours ending three hours ago, so the booking is expired at login.
                var tx = ParkingApi.NewTransaction(s, user, s.Location(40102), 1, s.Now.AddHours(-5), s.Now.AddHours(-3), 2, 4.00m);
                tx.RateTypeId = 2;
                tx.VehicleIds.Add(s.Vehicles.Single(v => v.Vrm == "YZ70XYZ").Id);
            }))
            {
                // Repeat copies duration and vehicle from the expired booking.
                app.Do("item PreviousSessionsListView 0", "item ListPopupitemsList 2");
                Assert.Contains("DurationsButton Button \"2\"", app.Screen);
                Assert.Contains("VehicleButton Button \"YZ70XYZ\"", app.Screen);

                app.Do("tap Send_button");
                Assert.Contains("AlertTitle TextView \"£4.00\"", app.Screen);
                Pay(app);
                // The highest Id is the repeat; comparing with a minute before now leaves room for
                // the time the steps take.
                Assert.True(Bookings(app).OrderBy(t => t.Id).Last().Start > DateTime.Now.AddMinutes(-1));
            }
        }

        [Fact]
        public void ReceiptIsEmailedToTheAccountsAddress()
        {
            using (var app = Driver())
            {
                Open(app, "40102").Do("tap Send_button");
                Pay(app);
                // Menu entry 0 asks for a receipt and AlertButton1 confirms the send.
                app.Do("item PreviousSessionsListView 0", "item ListPopupitemsList 0", "tap AlertButton1");
                Assert.Contains("AlertMessage TextView \"Receipt successfully sent by email.\"", app.Screen);
                // The server logs a "receipt" record tied to the booking's id.
                Assert.Equal(Bookings(app).Single().Id, WithState(app, s => s.Records.Single(r => r.Kind == "receipt")).TransactionId);
            }
        }

        [Fact]
        public void ReceiptWithoutAValidEmailAddressOffersToUpdateTheProfile()
        {
            using (var app = new AppSession())
            {
                // Dropping ".com" from the registered address gives the invalid address, which is
                // also the login name below.
                var email = app.RegisterUser().Replace(".com", "");
                WithState(app, s =>
                {
                    // Users.Last is the user just registered; overwriting its Email lets the login
                    // and the receipt check use the altered address.
                    var user = s.Users.Last();
                    user.Email = email;
                    ParkingApi.NewTransaction(s, user, s.Location(40101), 1, s.Now, s.Now.AddHours(1), 1, 1.70m).RateTypeId = 2;
                });
                LogIn(app, email);

                app.Do("item PreviousSessionsListView 0", "item ListPopupitemsList 0");
                Assert.Contains("does not have a valid email address", app.Screen);
                Assert.Contains("AlertButton1 Button \"Update\"", app.Screen);
                // No receipt record may be written when the address is refused.
                Assert.Empty(WithState(app, s => s.Records.Where(r => r.Kind == "receipt").ToList()));
            }
        }

        [Fact]
        public void RefundWithinTenMinutesCancelsTheBookingOnTheServer()
        {
            using (var app = Driver())
            {
                Open(app, "40101").Do("tap Send_button");
                Pay(app);
                app.Do("item PreviousSessionsListView 0", "item ListPopupitemsList 1");
                // The doubled backslash matches the two characters "\n" as the screen text shows a
                // newline.
                Assert.Contains("£1.70\\n\\nClick OK to confirm", app.Screen);

                app.Do("tap AlertButton1");
                Assert.Contains("refund has been issued", app.Screen);
                Assert.Contains("textViewStatus=\"REFUNDED\"", app.Screen);
                // Refund sets the server status to 5, shown on the row as "REFUNDED".
                Assert.Equal(5, Bookings(app).Single().StatusId);
                // The refund record's amount is the full £1.70 paid.
                Assert.Equal(1.70m, WithState(app, s => s.Records.Single(r => r.Kind == "refund")).Amount);
            }
        }

        [Fact]
        public void RefundAfterTenMinutesGoesToTheSupportFormInstead()
        {
            using (var app = new AppSession())
            {
                var email = app.RegisterUser();
                // Payment confirmed 11 minutes ago puts the booking past the ten-minute window, so
                // refund is not offered directly.
                WithState(app, s => ParkingApi.NewTransaction(s, s.FindUser(email), s.Location(40103), 1, s.Now, s.Now.AddHours(2), 2, 2.40m).PaymentConfirmed = s.Now.AddMinutes(-11));
                LogIn(app, email);

                app.Do("item PreviousSessionsListView 0", "item ListPopupitemsList 1");
                Assert.Contains("requested to provide details and reason for cancellation", app.Screen);
                app.Do("tap AlertButton1");
                Assert.StartsWith("activity SupportView", app.Screen);
                // The support form opens with the booking's order reference already filled in.
                Assert.Contains("OrderReferenceText EditText \"" + Bookings(app).Single().OrderReference + "\"", app.Screen);
            }
        }

        [Fact]
        public void PassIsBoughtOnceTheTermsAreAcceptedAndThenShowsItsHours()
        {
            using (var app = Driver())
            {
                // Asking for a pass cost before accepting the terms is refused.
                app.Do("tap LorvoniaParking_ParkingPassButton", "tap ButtonGetParkingCost");
                Assert.Contains("You must accept the terms and conditions to purchase a pass.", app.Screen);

                // Duration entry 1 gives a 3-month pass at £90.00 once the terms box is ticked.
                app.Do("tap AlertButton1", "tap DurationsButton", "item ListPopupitemsList 1", "tap ParkingPass_AcceptTerms", "tap ButtonGetParkingCost");
                Assert.Contains("AlertTitle TextView \"£90.00\"", app.Screen);
                Pay(app);
                Assert.Matches("\\[0\\] ParkingLocationCodeTextView=\"SOSPP\".*\"3 Months - £90.00\"", app.Screen);

                app.Do("tap LorvoniaParking_ParkingPassButton");
                // Reopening the pass screen lists the hours left in each zone.
                Assert.Contains("ParkingPassZonesText TextView \"harbour : 60 hours available\\n\\ntown : 30 hours available\\n\\n\"", app.Screen);

                // Offline neither the pass nor its car park can be loaded; the screen still opens.
                app.Do("back", "offline", "tap LorvoniaParking_ParkingPassButton");
                Assert.StartsWith("activity ParkingPassView", app.Screen);
            }
        }

        [Fact]
        public void PassObtainedFromTheBookingScreenPaysForHoursInItsZone()
        {
            using (var app = Driver())
            {
                Open(app, "40101").Do("tap PaymentCardsButton");
                // The card popup also offers a pass; with two cards above it, index 3 selects it
                // below.
                Assert.Contains("ListPopupRowTextView=\"Obtain Obdavan Pass ...\"", app.Screen);
                app.Do("item ListPopupitemsList 3", "tap ParkingPass_AcceptTerms", "tap ButtonGetParkingCost");
                Pay(app);

                // Reopening the booking screen now shows the pass as the payment choice with its
                // 20 hours.
                Open(app, "40101");
                Assert.Contains("PaymentCardsButton Button \"Obdavan Pass - 20 hours available\"", app.Screen);
                app.Do("tap DurationsButton", "item ListPopupitemsList 1", "tap Send_button");
                Assert.Contains("covered by your Obdavan Pass credit", app.Screen);
                Pay(app);
                // Duration entry 1 takes 2 hours from the harbour zone, leaving 20 - 2 = 18.
                Assert.Equal(18m, WithState(app, s => s.Users.Last().Pass.Unused["harbour"]));
            }
        }

        /// <summary>A new user with two vehicles and two cards (and any bookings given) on the server, logged in at home.</summary>
        private static AppSession Driver(Action<ApiState, UserRec> bookings = null)
        {
            // Each call makes a new AppSession, disposed by the calling test's using block.
            var app = new AppSession();
            var email = app.RegisterUser();
            WithState(app, s =>
            {
                var user = s.FindUser(email);
                // KX19ABC and the 4242 card are the defaults; tests choose the second vehicle and
                // card by popup index 1.
                s.Vehicles.Add(new VehicleRec { Id = s.NextId(), UserId = user.Id, Vrm = "KX19ABC", Make = "Ford", Colour = "Blue", IsDefault = true });
                s.Vehicles.Add(new VehicleRec { Id = s.NextId(), UserId = user.Id, Vrm = "YZ70XYZ", Make = "Kia", Colour = "Red" });
                s.Cards.Add(new CardRec { Id = s.NextId(), UserId = user.Id, MaskedCardNumber = "************4242", ExpiryDate = new DateTime(2031, 1, 1), IsDefault = true });
                s.Cards.Add(new CardRec { Id = s.NextId(), UserId = user.Id, MaskedCardNumber = "************5555", ExpiryDate = new DateTime(2031, 1, 1) });
                // Runs last, so bookings can refer to the vehicles and cards added above.
                bookings?.Invoke(s, user);
            });
            // Login happens after seeding, so home loads with the seeded data.
            return LogIn(app, email);
        }

        private static AppSession LogIn(AppSession app, string username)
        {
            // Start launches the app; login must land on home, otherwise the test fails here.
            app.Start().Do("type UsernameText " + username, "type PasswordText Passw0rd", "tap LoginButton");
            Assert.StartsWith("activity LorvoniaParkingView", app.Screen);
            return app;
        }

        /// <summary>From home, the booking screen of the car park with that code.</summary>
        private static AppSession Open(AppSession app, string code)
        {
            // Takes the first row of the search, so the code given should match the intended car
            // park first.
            app.Do("tap CreateNewBookingButton", "type LocationCodeEditText " + code, "item NearestLocationsListView 0");
            Assert.StartsWith("activity CreateParkingView", app.Screen);
            return app;
        }

        /// <summary>OK on the quote, No to the rating prompt if it comes, then Done back to home.</summary>
        private static void Pay(AppSession app)
        {
            app.Do("tap AlertButton1");
            // The rating prompt only sometimes appears, so it is checked for before Done is
            // tapped.
            if (app.Screen.Contains("rate it in the Play Store"))
            {
                app.Do("tap AlertButton2");
            }

            app.Do("tap GenericWebActionButton");
            Assert.StartsWith("activity LorvoniaParkingView", app.Screen);
        }

        /// <summary>The last registered user's parking and pass transactions on the server.</summary>
        private static System.Collections.Generic.List<TxRec> Bookings(AppSession app)
        {
            // Users.Last must be this test's user; product type 5 transactions are left out.
            return WithState(app, s => s.Transactions.Where(t => t.UserId == s.Users.Last().Id && t.ProductTypeId != 5).ToList());
        }

        private static T WithState<T>(AppSession app, Func<ApiState, T> read)
        {
            // Holds Gate for the whole callback, so a read or change of several collections is
            // done under one lock.
            lock (app.Server.State.Gate)
            {
                return read(app.Server.State);
            }
        }

        private static void WithState(AppSession app, Action<ApiState> change)
        {
            WithState(app, s =>
            {
                change(s);
                // The dummy 0 lets the Action overload reuse the generic, locked one.
                return 0;
            });
        }
    }
}
