/*
 * Drives the vehicle and payment card screens through AppSession commands and checks both the
 * screen dump and the in-process server's records. Records are seeded or read directly in
 * Server.State, each time while holding State.Gate. OpenVehicles and OpenCards log a new user in
 * and open the screen from the menu, and AddVehicle and AddCard repeat the full add flow. Vehicles
 * and Cards turn the user's unarchived records into a comma-separated string in insertion order,
 * with * after the default, so one Assert.Equal checks order, membership and the flag together.
 */
using System;
using System.Linq;
using LorvoniaApi;
using Xunit;

namespace Lorvonia.Tests.Jobs
{
    /// <summary>Vehicles and payment cards, reached from the main menu by a new user.</summary>
    public class VehicleCardTests
    {
        [Fact]
        public void VehiclesScreenListsTheVehiclesTheServerHolds()
        {
            using (var app = new AppSession())
            {
                var email = app.StartLoggedIn();
                // Records go straight into the server's lists under Gate before the screen is
                // opened, so the screen has to fetch them from the server.
                lock (app.Server.State.Gate)
                {
                    var user = app.Server.State.FindUser(email);
                    app.Server.State.Vehicles.Add(new VehicleRec { Id = 901, UserId = user.Id, Vrm = "LV70ABC", Make = "Vauxhall", Colour = "Red", IsDefault = true });
                    app.Server.State.Vehicles.Add(new VehicleRec { Id = 902, UserId = user.Id, Vrm = "XY19ZZT", Make = "Toyota", Colour = "Silver" });
                }

                app.Do("menu", "tap incVehicles");

                // The default vehicle shows PRIMARY and the other shows an empty string; colour
                // and make are joined with a space.
                Assert.Contains("[0] RegistrationText=\"LV70ABC\" ColourMakeTextView=\"Red Vauxhall\" IsDefaultTextView=\"PRIMARY\"", app.Screen);
                Assert.Contains("[1] RegistrationText=\"XY19ZZT\" ColourMakeTextView=\"Silver Toyota\" IsDefaultTextView=\"\"", app.Screen);
            }
        }

        [Fact]
        public void AddingTwoVehiclesLooksEachUpAndMakesTheLatestPrimary()
        {
            using (var app = new AppSession())
            {
                var email = OpenVehicles(app);
                // Entered in lower case with a space, it is stored and shown as LV70ABC; the make
                // and colour on screen come from the server's look-up.
                AddVehicle(app, "lv70 abc");
                AddVehicle(app, "XY19ZZT");

                // The screen lists the latest vehicle first, while the server summary keeps
                // insertion order, so the same two records read XY19ZZT first here and last below.
                Assert.Contains("[0] RegistrationText=\"XY19ZZT\" ColourMakeTextView=\"Silver Toyota\" IsDefaultTextView=\"PRIMARY\"", app.Screen);
                Assert.Contains("[1] RegistrationText=\"LV70ABC\" ColourMakeTextView=\"Red Vauxhall\" IsDefaultTextView=\"\"", app.Screen);
                Assert.Equal("LV70ABC,XY19ZZT*", Vehicles(app, email));
            }
        }

        [Fact]
        public void RemovingThePrimaryVehicleArchivesItOnTheServer()
        {
            using (var app = new AppSession())
            {
                var email = OpenVehicles(app);
                AddVehicle(app, "LV70ABC");
                AddVehicle(app, "XY19ZZT");

                // Row 0 is XY19ZZT, the primary vehicle added last; AlertButton1 confirms the
                // archive.
                app.Do("item VehiclesListView 0", "tap vehicles_menu_archive", "tap AlertButton1");

                // The \b stops rows=1 from matching a longer count such as rows=10.
                Assert.Matches("VehiclesListView MvxListView rows=1\\b", app.Screen);
                Assert.Contains("[0] RegistrationText=\"LV70ABC\"", app.Screen);
                // The archived record stays in the server's list, but Vehicles leaves archived
                // records out.
                Assert.DoesNotContain("XY19ZZT", Vehicles(app, email));
            }
        }

        [Fact]
        public void MakingAVehiclePrimaryMovesTheFlagOnTheServer()
        {
            using (var app = new AppSession())
            {
                var email = OpenVehicles(app);
                AddVehicle(app, "LV70ABC");
                AddVehicle(app, "XY19ZZT");

                app.Do("item VehiclesListView 1");
                // Selecting a row opens a popup whose row carries this ARGB background.
                Assert.Contains("popup row background=#FFD3D3D3", app.Screen);

                app.Do("tap vehicles_menu_makedefault");

                // Only the flag moves; the rows keep the order they had before.
                Assert.Contains("[0] RegistrationText=\"XY19ZZT\" ColourMakeTextView=\"Silver Toyota\" IsDefaultTextView=\"\"", app.Screen);
                Assert.Contains("[1] RegistrationText=\"LV70ABC\" ColourMakeTextView=\"Red Vauxhall\" IsDefaultTextView=\"PRIMARY\"", app.Screen);
                Assert.Equal("LV70ABC*,XY19ZZT", Vehicles(app, email));
            }
        }

        [Fact]
        public void EmptyRegistrationIsRefusedAndAnUnknownOneAsksToCheckItFirst()
        {
            using (var app = new AppSession())
            {
                var email = OpenVehicles(app);
                // Tapped while the registration field is still empty.
                app.Do("tap AddNewVehicleButton");
                Assert.Contains("AlertMessage TextView \"Please provide a vehicle registration\"", app.Screen);

                // The registration is upper-cased and its space removed, so zz99 zzz becomes
                // ZZ99ZZZ in the check dialog's title.
                app.Do("tap AlertButton1", "type VehicleRegistrationText zz99 zzz", "tap AddNewVehicleButton");
                Assert.Contains("AlertTitle TextView \"ZZ99ZZZ\"", app.Screen);
                Assert.Contains("Please ensure you have entered your vehicle registration correctly.", app.Screen);

                // AlertButton2 declines, so nothing is added on the screen or on the server.
                app.Do("tap AlertButton2");
                Assert.Contains("VehiclesListView MvxListView rows=0", app.Screen);
                Assert.Equal("", Vehicles(app, email));
            }
        }

        [Fact]
        public void CardsScreenListsTheCardsTheServerHolds()
        {
            using (var app = new AppSession())
            {
                var email = app.StartLoggedIn();
                lock (app.Server.State.Gate)
                {
                    var user = app.Server.State.FindUser(email);
                    // The first card is not the default and the second one is.
                    app.Server.State.Cards.Add(new CardRec { Id = 901, UserId = user.Id, MaskedCardNumber = "************4444", ExpiryDate = new DateTime(2029, 11, 1) });
                    app.Server.State.Cards.Add(new CardRec { Id = 902, UserId = user.Id, MaskedCardNumber = "************5555", ExpiryDate = new DateTime(2030, 3, 1), IsDefault = true });
                }

                app.Do("menu", "tap incPaymentCards");

                // Expiry dates show as exp followed by a two-digit month and the year, so 1 March
                // 2030 reads exp 03/2030.
                Assert.Contains("[0] CardNumberTextView=\"************4444\" ExpiryDateTextView=\"exp 11/2029\" IsDefaultTextView=\"\"", app.Screen);
                Assert.Contains("[1] CardNumberTextView=\"************5555\" ExpiryDateTextView=\"exp 03/2030\" IsDefaultTextView=\"PRIMARY\"", app.Screen);
            }
        }

        [Fact]
        public void AddingTwoCardsThroughTheCardPageStoresThemAndMakesTheLatestPrimary()
        {
            using (var app = new AppSession())
            {
                var email = OpenCards(app);
                app.Do("type FirstNameText Ann", "type LastNameText Lee", "tap AddPaymentCardButton");
                // With both names entered, the card page opens in a web view whose URL carries the
                // names and the seller parameters as query string values.
                Assert.StartsWith("activity GenericWebView \"Add payment card\"", app.Screen);
                Assert.Contains("url=https://mobile.cardpay.example/CardValidate?ekashu_card_first_name=Ann&ekashu_card_last_name=Lee&ekashu_seller_id=90000004&ekashu_seller_key=client4-terminal-key", app.Screen);

                // Example: for 4444, 11 and 2029 the page returns the masked number
                // 492900******4444, yet the app shows and stores ************4444, which is twelve
                // asterisks and the last four digits.
                app.Do(CardPageReturns("4444", 11, 2029));
                AddCard(app, "5555", 3, 2030);

                // Once the page hands the card back, the app returns to the card list with the
                // latest card first and primary.
                Assert.StartsWith("activity PaymentCardsView", app.Screen);
                Assert.Contains("[0] CardNumberTextView=\"************5555\" ExpiryDateTextView=\"exp 03/2030\" IsDefaultTextView=\"PRIMARY\"", app.Screen);
                Assert.Contains("[1] CardNumberTextView=\"************4444\" ExpiryDateTextView=\"exp 11/2029\" IsDefaultTextView=\"\"", app.Screen);
                Assert.Equal("************4444,************5555*", Cards(app, email));
            }
        }

        [Fact]
        public void RemovingThePrimaryCardArchivesItOnTheServer()
        {
            using (var app = new AppSession())
            {
                var email = OpenCards(app);
                AddCard(app, "4444", 11, 2029);
                AddCard(app, "5555", 3, 2030);

                // Row 0 is the 5555 card, the primary one added last.
                app.Do("item PaymentCardsListView 0", "tap payment_cards_menu_archive", "tap AlertButton1");

                Assert.Matches("PaymentCardsListView MvxListView rows=1\\b", app.Screen);
                Assert.Contains("[0] CardNumberTextView=\"************4444\"", app.Screen);
                Assert.DoesNotContain("5555", Cards(app, email));
            }
        }

        [Fact]
        public void MakingACardPrimaryMovesTheFlagOnTheServer()
        {
            using (var app = new AppSession())
            {
                var email = OpenCards(app);
                AddCard(app, "4444", 11, 2029);
                AddCard(app, "5555", 3, 2030);

                // Row 1 is the 4444 card.
                app.Do("item PaymentCardsListView 1", "tap payment_cards_menu_makedefault");

                Assert.Contains("[1] CardNumberTextView=\"************4444\" ExpiryDateTextView=\"exp 11/2029\" IsDefaultTextView=\"PRIMARY\"", app.Screen);
                Assert.Equal("************4444*,************5555", Cards(app, email));
            }
        }

        [Fact]
        public void CardPageNeedsBothNames()
        {
            using (var app = new AppSession())
            {
                OpenCards(app);
                app.Do("tap AddPaymentCardButton");
                Assert.Contains("AlertMessage TextView \"Please enter a first name\"", app.Screen);

                app.Do("tap AlertButton1", "type FirstNameText Ann", "tap AddPaymentCardButton");
                Assert.Contains("AlertMessage TextView \"Please enter a last name\"", app.Screen);
                // Still on the card list: a missing name stops the flow before the card page
                // opens.
                Assert.StartsWith("activity PaymentCardsView", app.Screen);
            }
        }

        /// <summary>
        /// Logs a new user in and opens the vehicles screen, returning the user's email for the
        /// server checks.
        /// </summary>
        private static string OpenVehicles(AppSession app)
        {
            var email = app.StartLoggedIn();
            app.Do("menu", "tap incVehicles");
            return email;
        }

        /// <summary>Look-up, the confirmation's OK, then the added message's OK.</summary>
        private static void AddVehicle(AppSession app, string vrm) =>
            app.Do("type VehicleRegistrationText " + vrm, "tap AddNewVehicleButton", "tap AlertButton1", "tap AlertButton1");

        private static string OpenCards(AppSession app)
        {
            var email = app.StartLoggedIn();
            app.Do("menu", "tap incPaymentCards");
            return email;
        }

        /// <summary>
        /// Uses the names Ann and Lee each time, then has the card page return a card ending in
        /// last4 with the given expiry.
        /// </summary>
        private static void AddCard(AppSession app, string last4, int month, int year) =>
            app.Do("type FirstNameText Ann", "type LastNameText Lee", "tap AddPaymentCardButton", CardPageReturns(last4, month, year));

        /// <summary>The hosted card page hands the validated card back through a mobonpayment_ link.</summary>
        private static string CardPageReturns(string last4, int month, int year) =>
            "web GenericWebView https://mobile.cardpay.example/CardValidated?mobonpayment_" + Uri.EscapeDataString(
                "{\"ekashu_masked_card_number\":\"492900******" + last4 + "\",\"ekashu_expires_end_month\":\"" + month + "\",\"ekashu_expires_end_year\":\"" + year +
                "\",\"CardHash\":\"hash" + last4 + "\",\"CardReference\":\"ref" + last4 + "\",\"CardScheme\":\"Visa\",\"ekashu_transaction_id\":\"tx" + last4 + "\"}");

        /// <summary>The user's active vehicles on the server in the order added, the default marked *.</summary>
        private static string Vehicles(AppSession app, string email)
        {
            // Read under Gate, the lock these tests take whenever they touch server state.
            lock (app.Server.State.Gate)
            {
                var user = app.Server.State.FindUser(email);
                return string.Join(",", app.Server.State.Vehicles.Where(v => v.UserId == user.Id && !v.Archived).Select(v => v.Vrm + (v.IsDefault ? "*" : "")));
            }
        }

        /// <summary>
        /// Builds the same kind of summary as Vehicles for cards: masked numbers of unarchived
        /// cards in insertion order, with the default marked *.
        /// </summary>
        private static string Cards(AppSession app, string email)
        {
            lock (app.Server.State.Gate)
            {
                var user = app.Server.State.FindUser(email);
                return string.Join(",", app.Server.State.Cards.Where(c => c.UserId == user.Id && !c.Archived).Select(c => c.MaskedCardNumber + (c.IsDefault ? "*" : "")));
            }
        }
    }
}
