/*
 * Drives the health screens end to end. LoggedIn registers a user and runs seed actions on the
 * server state under its Gate lock, passing that user's id. It then starts the app with a GPS fix
 * and logs in. Open reaches a screen through the Special offers web view by following a lorvonia_
 * link with the screen's MainViews number. After each flow, Only and Note read back from the
 * server the saved transaction and the newest note for a given type and reference. UserId supplies
 * the current user for those lookups.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using LorvoniaApi;
using Xunit;

namespace Lorvonia.Tests.Jobs
{
    /// <summary>
    /// The health screens. The menu hides them, so each is opened as the code opens it: a
    /// lorvonia_&lt;MainViews&gt; link in the generic web view (Special offers).
    /// </summary>
    public class HealthTests
    {
        [Fact]
        public void MyTestResultsListTheRecordedTestAfterTheNextLoginAndOpenItsResultPage()
        {
            using (var app = LoggedIn())
            {
                // The result is recorded first. The user then signs out and back in so the list is
                // built at the next login.
                RecordCovisureNegative(app);
                app.Do("menu", "tap incSignOut", "type UsernameText " + app.Server.State.Users.Last().Email, "type PasswordText Passw0rd", "tap LoginButton");
                Open(app, 23);
                // Exactly one of the user's transactions has that location id, and its order
                // reference must appear in list row 0.
                var tx = Only(app, t => t.LocationId == 544);
                Assert.Contains("[0] ParkingLocationCodeTextView=\"COV19\" \"Covisure Negative\"", app.Screen);
                Assert.Contains("OrderReferenceText=\"" + tx.OrderReference + "\"", app.Screen);

                // Tapping the row opens the matching result page in a web view.
                app.Do("item quickTestsList 0");
                Assert.Contains("url=https://mobile.parking-app.example/app/dalrolia/negative_result.htm", app.Screen);
            }
        }

        [Fact]
        public void CovisureTestNeedsAReasonThenIsSavedWithItsNotesAndPhotoAndTheNextStartsClean()
        {
            using (var app = LoggedIn())
            {
                Open(app, 24);
                // Tapping the C and IgG results and verifying leads to the form. Submitting it
                // with no reason chosen is refused.
                app.Do("tap quikresult_C_back", "tap quikresult_IgG_back", "tap btnDalroLiaNewTest_VerifyResult", "tap form_rounded_button_submit");
                Assert.Contains("AlertMessage TextView \"Please specify a reason from the list.\"", app.Screen);

                // A temporary four-byte file stands in the camera's place as the result photo. It
                // is deleted once the flow has uploaded it.
                var photo = Path.GetTempFileName();
                File.WriteAllBytes(photo, new byte[] { 1, 2, 3, 4 });
                // Reason item 0 and symptom item 1 are chosen, a searched place is confirmed, and
                // the kit code is scanned. The photo is attached before submitting.
                app.Do("tap AlertButton1", "tap btnDalroLiaNewTest_Reason", "item ListPopupitemsList 0", "tap btnDalroLiaNewTest_Symptoms",
                       "item ListPopupitemsList 1", "tap btnDoneMultiselect", "tap LocationButton", "type txtPlace Chelmsford", "tap btnSearch",
                       "tap btnConfirmLocation", "scan KIT-36", "tap btnBarcodeNumber", "photo " + photo, "tap btnResultPhoto",
                       "tap form_rounded_button_submit", "tap AlertButton1");
                File.Delete(photo);
                Assert.Contains("url=https://mobile.testapp.example/app/dalrolia/postive_result_igg.htm", app.Screen);

                // Two tapped results give quantity 4 on the saved transaction, while the later
                // single-result run gives quantity 1. That difference lets Only tell the two
                // apart.
                var tx = Only(app, t => t.LocationId == 544 && t.Quantity == 4 && t.ProductTypeId == 5);
                // The type 6 note refers to the transaction id. Its short note is the chosen
                // reason text, and its long note JSON holds the scanned code.
                var result = Note(app, 6, tx.Id);
                Assert.Equal("I have symptoms", result.ShortNote);
                Assert.Contains("\"BarCodeReference\":\"KIT-36\"", result.LongNote);
                // The searched place's latitude appears in the newest type 5 note that refers to
                // the user.
                Assert.Contains("\"Latitude\":51.7356", Note(app, 5, UserId(app)).LongNote);

                // A second test with no scan or photo gets an alert. Dismissing it still saves a
                // note, with barcode and image null rather than carried over from the first test.
                Open(app, 24);
                app.Do("tap quikresult_C_back", "tap btnDalroLiaNewTest_VerifyResult", "tap LocationButton", "type txtPlace Chelmsford", "tap btnSearch",
                       "tap btnConfirmLocation", "tap form_rounded_button_submit");
                Assert.Contains("You have not scanned your bar-code", app.Screen);
                app.Do("tap AlertButton1");
                Assert.Contains("\"BarCodeReference\":null,\"ImageReference\":null", Note(app, 6, Only(app, t => t.LocationId == 544 && t.Quantity == 1).Id).LongNote);
                lock (app.Server.State.Gate)
                {
                    // Single proves the second run uploaded nothing. The one stored file has the
                    // photo bytes and is named after the first order reference plus .jpg. The
                    // first note refers to that file's stored name.
                    var file = app.Server.State.Files.Single();
                    Assert.Equal(new byte[] { 1, 2, 3, 4 }, file.Bytes);
                    Assert.Equal(tx.OrderReference + ".jpg", file.OriginalName);
                    Assert.Contains("\"ImageReference\":\"" + file.FileName + "\"", result.LongNote);
                }
            }
        }

        [Fact]
        public void SofiaTestNeedsTheClinicThenIsSavedAtItsLocation()
        {
            using (var app = LoggedIn())
            {
                Open(app, 30);
                // Verifying before any result is chosen is refused.
                app.Do("tap btnSofiaTestNewTest_VerifyResult");
                Assert.Contains("AlertMessage TextView \"Please specify your test result.\"", app.Screen);

                // With a result and reason chosen, submitting is still refused until a clinic name
                // is filled in.
                app.Do("tap AlertButton1", "tap sofiaresult_P_back", "tap btnSofiaTestNewTest_VerifyResult", "tap btnSofiaTestNewTest_Reason", "item ListPopupitemsList 2",
                       "tap form_rounded_button_submit");
                Assert.Contains("AlertMessage TextView \"Please specify the clinic name.\"", app.Screen);

                // Once clinic, clinician and place are given, the type 7 note on the transaction
                // at location 545 keeps the clinic under DoctorHospital.
                app.Do("tap AlertButton1", "type txtDoctor Riverside Clinic", "type txtClinicianName Dr Ash", "tap LocationButton", "type txtPlace London",
                       "tap btnSearch", "tap btnConfirmLocation", "tap form_rounded_button_submit", "tap AlertButton1");
                Assert.Contains("url=https://mobile.testinfo.example/app/dalrolia/sofia_postive_result.htm", app.Screen);
                Assert.Contains("\"DoctorHospital\":\"Riverside Clinic\"", Note(app, 7, Only(app, t => t.LocationId == 545 && t.Quantity == 7).Id).LongNote);
            }
        }

        [Fact]
        public void VaccinationNeedsAVaccineThenIsSavedWithItsNotes()
        {
            using (var app = LoggedIn())
            {
                Open(app, 33);
                // Submitting the vaccination form with no vaccine picked is refused.
                app.Do("tap RecordVaccinationButton", "tap form_rounded_button_submit");
                Assert.Contains("AlertMessage TextView \"Please specify a vaccince from the list.\"", app.Screen);

                app.Do("tap AlertButton1");
                // RecordVaccination picks vaccine list item 1 and uses Find me for the place.
                RecordVaccination(app);
                Assert.Contains("url=https://mobile.healthapp.example/app/dalrolia/vaccination_recorded.htm", app.Screen);

                // Both the short and the long type 9 note refer to the one saved transaction. The
                // user's tracking note carries the same 12 that the transaction has as its
                // quantity.
                var tx = Only(app, t => t.LocationId == 557 && t.Quantity == 12);
                Assert.Equal("Oxford/AstraZeneca", Note(app, 9, tx.Id).ShortNote);
                Assert.Contains("\"ClinicianName\":\"Nurse Jo\"", Note(app, 9, tx.Id).LongNote);
                Assert.Contains("\"TrackingTypeId\":12", Note(app, 5, UserId(app)).LongNote);
            }
        }

        [Fact]
        public void MyVaccinationsOpenTheRecordFromItsNote()
        {
            using (var app = LoggedIn())
            {
                Open(app, 33);
                app.Do("tap RecordVaccinationButton");
                // The second Open reloads the vaccinations list, so the new record shows in row 0
                // with its vaccine name.
                RecordVaccination(app);
                Open(app, 33);
                Assert.Contains("[0] ParkingLocationCodeTextView=\"VACC\" \"Oxford/AstraZeneca vaccination\"", app.Screen);

                app.Do("item vaccinationsList 0");
                // Opening the row builds the page query from the note and form-encodes the values.
                // The slash becomes %2F and spaces become +.
                Assert.Contains("QuickTestVaccination?vacc=Oxford%2FAstraZeneca", app.Screen);
                Assert.Contains("&clinic=Harbour+Surgery&clinician=Nurse+Jo&location=Your+location", app.Screen);
            }
        }

        [Fact]
        public void TrackingListsTheServersNotesAndSavesAMovementOnceItHasADate()
        {
            using (var app = LoggedIn(Track("Colchester", 100, 51.8959, 0.8919, 1)))
            {
                Open(app, 26);
                // The seeded note is listed with its place, its stored time formatted for display
                // and a singular symptom count.
                Assert.Contains("[0] ShortNoteTextView=\"Colchester\" StartTextView=\"10 Jan 2026 at 9:30 AM\" SymptomsCountLabelTextView=\"1 symptom recorded\"", app.Screen);

                // Saving without a date is refused.
                app.Do("tap SaveDetailsButton");
                Assert.Contains("AlertMessage TextView \"Please specify a date.\"", app.Screen);

                // Date and time are entered in pickers as typed text. Symptom items 0 and 4 make
                // the count two.
                app.Do("tap AlertButton1", "tap btnDate", "type x 2026-02-03", "tap ok", "tap btnTime", "type x 14:30", "tap ok", "tap SelectSymptomsButton",
                       "item ListPopupitemsList 0", "item ListPopupitemsList 4", "tap btnDoneMultiselect", "tap LocationButton", "type txtPlace Cambridge",
                       "tap btnSearch", "tap btnConfirmLocation", "tap SaveDetailsButton");
                // The new note is listed first, ahead of the seeded one, and its 14:30 is shown as
                // 2:30 PM.
                Assert.Contains("AlertMessage TextView \"Note added successfully.\"", app.Screen);
                Assert.Contains("[0] ShortNoteTextView=\"Cambridge\" StartTextView=\"03 Feb 2026 at 2:30 PM\" SymptomsCountLabelTextView=\"2 symptoms recorded\"", app.Screen);
                Assert.Contains("[1] ShortNoteTextView=\"Colchester\"", app.Screen);

                // The long note joins the picked date and 14:30 into TrackingDateTime.
                var note = Note(app, 5, UserId(app));
                Assert.Equal("Cambridge", note.ShortNote);
                Assert.Contains("\"TrackingTypeId\":100", note.LongNote);
                Assert.Contains("\"TrackingDateTime\":\"2026-02-03T14:30:00\"", note.LongNote);
            }
        }

        [Fact]
        public void TrackingHistoryMapShowsAMarkerForEachNoteOnTheServer()
        {
            using (var app = LoggedIn(Track("Colchester", 100, 51.8959, 0.8919, 1), Track("Chelmsford", 1, 51.7356, 0.4685, 0)))
            {
                Open(app, 26);
                // Row 1 opens the details map. Each server note becomes a marker showing its
                // place, date, the label for its tracking type and its symptom count.
                app.Do("item ListTable 1");
                Assert.StartsWith("activity DalroLiaTrackingDetailsView", app.Screen);
                Assert.Contains("\"Colchester\" \"10 Jan 2026 - Tracking - 1 symptoms\" lat/lng: (51.8959,0.8919)", app.Screen);
                Assert.Contains("\"Chelmsford\" \"10 Jan 2026 - Covisure Negative - 0 symptoms\" lat/lng: (51.7356,0.4685)", app.Screen);
            }
        }

        [Fact]
        public void RiskProfileRejectsAnUnknownAddressThenSavesProfileAndAnswers()
        {
            using (var app = new AppSession())
            {
                // The user is given a name and a 29 February birth date on the server, so the
                // profile form only needs the remaining fields.
                var email = app.RegisterUser();
                lock (app.Server.State.Gate)
                {
                    var user = app.Server.State.Users.Single(u => u.Email == email);
                    user.FirstName = "Ana";
                    user.LastName = "Lee";
                    user.DateOfBirth = new DateTime(2000, 2, 29);
                }

                // A year with no 29 February.
                var yearItem = DateTime.IsLeapYear(DateTime.Now.Year - 20) ? 79 : 80;

                app.Start().Do("type UsernameText " + email, "type PasswordText Passw0rd", "tap LoginButton");
                Open(app, 9);
                // House number 99 with that postcode finds no address and is refused. Number 12
                // with the same postcode finds one, and the lower-case postcode is shown in upper
                // case.
                app.Do("type txtHouseNo 99", "type txtPostCode rb1 2ab", "tap btnFindAddress");
                Assert.Contains("AlertMessage TextView \"Could not find address, please try again.\"", app.Screen);

                app.Do("tap AlertButton1", "type txtHouseNo 12", "tap btnFindAddress", "tap btnYearOfBirth", "item ListPopupitemsList " + yearItem, "tap btnGender",
                       "item ListPopupitemsList 1", "tap btnHighRisk", "item ListPopupitemsList 0", "type txtDoctor Harbour Surgery", "type txtWeight 70",
                       "type txtHeight 175");
                Assert.Contains("txtAddress TextView \"12 Harbour Road\\nRiverside Bays  RB1 2AB\"", app.Screen);

                // Saving and dismissing the success alert leaves the app on a generic web view.
                app.Do("tap UpdateButton", "tap AlertButton1");
                Assert.StartsWith("activity GenericWebView", app.Screen);
                lock (app.Server.State.Gate)
                {
                    var user = app.Server.State.Users.Single(u => u.Email == email);
                    // List item i is the year 100 years back plus i, so item 80 is 20 years back
                    // and item 79 is 21. Moving a 29 February birth date into a year without that
                    // day stores 28 February.
                    Assert.Equal(new DateTime(DateTime.Now.Year - 100 + yearItem, 2, 28), user.DateOfBirth.Value.Date);
                    Assert.Equal(1, user.GenderId);
                    Assert.Equal("RB1 2AB", user.Address.PostCode);
                    // Settings 4001, 4003, 1101 and 1100 hold, in that order, the doctor text, the
                    // chosen high-risk item, the weight and the height.
                    Assert.Equal("Harbour Surgery|0|70|175", string.Join("|", new[] { 4001, 4003, 1101, 1100 }.Select(t => user.Settings.Single(s => s.TypeId == t).Value)));
                }
            }
        }

        [Fact]
        public void PickAPlaceNeedsASearchThenFindMeGivesTheDevicePositionToTheCallingScreen()
        {
            using (var app = LoggedIn())
            {
                Open(app, 26);
                // Confirming a place before any search is refused.
                app.Do("tap LocationButton", "tap btnConfirmLocation");
                Assert.Contains("AlertMessage TextView \"Please use the search to find a location.\"", app.Screen);

                // Find me lists the fix set by the gps command in LoggedIn, under the name Your
                // location.
                app.Do("tap AlertButton1", "tap btnFindMe");
                Assert.Contains("[0] \"Your location\" \"\" lat/lng: (51.54,0.71)", app.Screen);

                app.Do("tap btnConfirmLocation");
                Assert.Contains("LocationButton Button \"Your location\"", app.Screen);

                // Only a date is set before saving, and the saved note keeps the device
                // coordinates.
                app.Do("tap btnDate", "type x 2026-03-01", "tap ok", "tap SaveDetailsButton");
                Assert.Contains("\"Latitude\":51.54,\"Longitude\":0.71", Note(app, 5, UserId(app)).LongNote);
            }
        }

        [Fact]
        public void ParkingSessionsAreNotListedAsTestResultsOrVaccinations()
        {
            // Two paid parking sessions are seeded, yet neither the test results list nor the
            // vaccinations list shows a row.
            using (var app = LoggedIn(Park(40101, 2, 2), Park(40104, 1, 15)))
            {
                Open(app, 23);
                Assert.Contains("quickTestsList MvxListView rows=0", app.Screen);

                Open(app, 33);
                Assert.Contains("vaccinationsList MvxListView rows=0", app.Screen);
            }
        }

        /// <summary>A new user on the server (with what these add), logged in, the device at a fix.</summary>
        private static AppSession LoggedIn(params Action<ApiState, long>[] seed)
        {
            var app = new AppSession();
            var email = app.RegisterUser();
            lock (app.Server.State.Gate)
            {
                var userId = app.Server.State.Users.Single(u => u.Email == email).Id;
                foreach (var add in seed)
                {
                    // Each seed action runs under the Gate lock and receives the new user's id.
                    add(app.Server.State, userId);
                }
            }

            // The fix is set before login, so screens that use the device position already have
            // one.
            app.Start().Do("gps 51.54 0.71", "type UsernameText " + email, "type PasswordText Passw0rd", "tap LoginButton");
            return app;
        }

        /// <summary>A tracking note of the user, as the app writes them, on 10 Jan 2026 09:30.</summary>
        private static Action<ApiState, long> Track(string place, int type, double latitude, double longitude, int symptoms)
        {
            // Each seeded note is dated one minute later for every note already stored, so seeded
            // notes get distinct, rising times. InvariantCulture keeps a decimal point in the
            // coordinates on any machine culture. The doubled braces are literal JSON braces. The
            // symptoms array gets that many entries, with ids from 0 upward.
            return (state, userId) => state.Notes.Add(new NoteRec
            {
                Id = state.NextId(), UserId = userId, CreatedUserId = userId, NoteTypeId = 5, ReferenceRecordId = userId, ShortNote = place,
                DateAdded = new DateTime(2026, 1, 10, 9, 30, 0).AddMinutes(state.Notes.Count),
                LongNote = string.Format(CultureInfo.InvariantCulture, "{{\"TrackingTypeId\":{0},\"Symptoms\":[{1}],\"Latitude\":{2},\"Longitude\":{3},\"LocaitonName\":\"{4}\",\"TrackingDateTime\":\"2026-01-10T09:30:00\"}}",
                                         type, string.Join(",", Enumerable.Range(0, symptoms).Select(i => "{\"DalroLiaSymptomId\":" + i + "}")), latitude, longitude, place),
            });
        }

        /// <summary>A paid parking session of the user: quantity units of that rate type, starting now.</summary>
        private static Action<ApiState, long> Park(int locationId, int rateTypeId, int quantity)
        {
            return (state, userId) =>
            {
                // The session runs from now to the end that AddUnits gives for that rate type and
                // quantity.
                var tx = ParkingApi.NewTransaction(state, state.UserById(userId), state.Location(locationId), 1, state.Now, ParkingApi.AddUnits(state.Now, rateTypeId, quantity), quantity, 3m);
                tx.RateTypeId = rateTypeId;
                tx.VehicleIds.Add(8);
            };
        }

        /// <summary>Special offers from the menu, then a link to that MainViews screen.</summary>
        private static void Open(AppSession app, int mainView)
        {
            // The link's lorvonia_ number selects the MainViews screen the web view opens.
            app.Do("menu", "tap incOffers", "web GenericWebView http://host/x/lorvonia_" + mainView);
        }

        private static void RecordCovisureNegative(AppSession app)
        {
            Open(app, 24);
            // Only the C result is tapped, with reason item 2 and a searched place. The list later
            // shows this as a negative result.
            app.Do("tap quikresult_C_back", "tap btnDalroLiaNewTest_VerifyResult", "tap btnDalroLiaNewTest_Reason", "item ListPopupitemsList 2",
                   "tap LocationButton", "type txtPlace Chelmsford", "tap btnSearch", "tap btnConfirmLocation", "tap form_rounded_button_submit", "tap AlertButton1");
        }

        private static void RecordVaccination(AppSession app)
        {
            // Vaccine item 1 is chosen, clinic and clinician are typed, and the place comes from
            // Find me. The success alert is then dismissed.
            app.Do("tap btnVaccine", "item ListPopupitemsList 1", "type txtDoctor Harbour Surgery", "type txtClinicianName Nurse Jo", "tap LocationButton",
                   "tap btnFindMe", "tap btnConfirmLocation", "tap form_rounded_button_submit", "tap AlertButton1");
        }

        private static TxRec Only(AppSession app, Func<TxRec, bool> match)
        {
            lock (app.Server.State.Gate)
            {
                // Only the current user's transactions are searched. Single throws unless exactly
                // one matches, so a duplicate save fails the test. UserId takes the same lock
                // again, which a Monitor allows on one thread.
                return app.Server.State.Transactions.Single(t => t.UserId == UserId(app) && match(t));
            }
        }

        /// <summary>The newest note of that type and reference.</summary>
        private static NoteRec Note(AppSession app, int type, long reference)
        {
            lock (app.Server.State.Gate)
            {
                // Ordering by Id makes Last the newest note. Last throws when no note matches.
                return app.Server.State.Notes.Where(n => n.NoteTypeId == type && n.ReferenceRecordId == reference).OrderBy(n => n.Id).Last();
            }
        }

        private static long UserId(AppSession app)
        {
            lock (app.Server.State.Gate)
            {
                // The most recently added user, which is the one each of these tests registers and
                // logs in.
                return app.Server.State.Users.Last().Id;
            }
        }
    }
}
