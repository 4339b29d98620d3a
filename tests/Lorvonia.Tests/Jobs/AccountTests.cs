/*
 * Drives account tasks end to end. Each test opens an AppSession, sends screen commands through
 * Do, and then checks the last screen text and the server's state. Helpers read that state under
 * its Gate lock: a user by email, one of that user's settings by type id, or the newest record of
 * a kind such as a password reset or a customer query. Many tests first trigger a validation
 * alert, dismiss it with AlertButton1, correct one field and retry. This way both the refusal and
 * the success path run in one session.
 */
using System;
using System.IO;
using System.Linq;
using LorvoniaApi;
using Xunit;

namespace Lorvonia.Tests.Jobs
{
    /// <summary>Account jobs: sign up, terms, passwords, profile, preferences, sign out, support, web pages, app update.</summary>
    public class AccountTests
    {
        /// <summary>
        /// The caller must hold the state's Gate. Single throws unless exactly one user has that
        /// email.
        /// </summary>
        private static UserRec User(AppSession app, string email)
        {
            return app.Server.State.Users.Single(u => u.Email == email);
        }

        /// <summary>
        /// Returns null when the user has no setting of that type id, as the terms test checks. It
        /// throws if there are several.
        /// </summary>
        private static string Setting(AppSession app, string email, int typeId)
        {
            lock (app.Server.State.Gate)
            {
                return User(app, email).Settings.Where(s => s.TypeId == typeId).Select(s => s.Value).SingleOrDefault();
            }
        }

        /// <summary>
        /// The newest record of that kind. Last throws if none has been written yet.
        /// </summary>
        private static LorvoniaApi.Record LastRecord(AppSession app, string kind)
        {
            lock (app.Server.State.Gate)
            {
                return app.Server.State.Records.Last(r => r.Kind == kind);
            }
        }

        [Fact]
        public void SignUpRefusesPasswordsThatDoNotMatchThenCreatesTheAccountAndOpensHome()
        {
            using (var app = new AppSession())
            {
                // Only the repeat password differs from the password. The terms box is ticked here
                // and not tapped again after the alert, so its state must survive the refused
                // attempt.
                app.Start().Do("tap SignUpButton", "type MobileNumberText 447700123456", "type EmailAddressText new@example.com",
                    "type PasswordText Passw0rd", "type RepeatPasswordText Passw0rd1", "tap TermsAcceptedCheck", "tap SignUpButton");
                Assert.Contains("AlertMessage TextView \"Password do not match. Please re-enter the same password\"", app.Screen);

                // Tapping the reminder box during sign up stores setting 1001 as True, next to the
                // terms setting 1000.
                app.Do("tap AlertButton1", "type RepeatPasswordText Passw0rd", "tap TermsParkingTimeOutReminder", "tap SignUpButton");
                Assert.StartsWith("activity LorvoniaParkingView", app.Screen);
                Assert.Equal("True", Setting(app, "new@example.com", 1000));
                Assert.Equal("True", Setting(app, "new@example.com", 1001));
            }
        }

        [Fact]
        public void TermsMustBeAcceptedAndTheReminderChoiceIsStoredUnderTheSettingLoginReads()
        {
            using (var app = new AppSession())
            {
                var email = app.RegisterUser();
                lock (app.Server.State.Gate)
                {
                    // Marking the terms as not accepted on the server sends the login to the terms
                    // screen instead of home.
                    User(app, email).Settings.Single(s => s.TypeId == 1000).Value = "False";
                }

                // Closing the terms screen without ticking the box is refused with an alert.
                app.Start().Do("type UsernameText " + email, "type PasswordText Passw0rd", "tap LoginButton", "tap CloseTermsButton");
                Assert.Contains("You must accept the terms and conditions to use this application.", app.Screen);

                // The same reminder tap here ends with 1001 stored as False, where sign up stored
                // True. No setting 1002 is created.
                app.Do("tap AlertButton1", "tap TermsAcceptedCheck", "tap TermsParkingTimeOutReminder", "tap CloseTermsButton");
                Assert.StartsWith("activity LorvoniaParkingView", app.Screen);
                Assert.Equal("True", Setting(app, email, 1000));
                Assert.Equal("False", Setting(app, email, 1001));
                Assert.Null(Setting(app, email, 1002));
            }
        }

        [Fact]
        public void ForgottenPasswordNeedsAKnownAccountAndTellsWhereTheLinkWent()
        {
            using (var app = new AppSession())
            {
                var email = app.RegisterUser();
                // An email with no matching account is refused, and no link is sent.
                app.Start().Do("tap ForgotLoginButton", "type UsernameText nobody@example.com", "tap ResetMyPasswordButton");
                Assert.Contains("No matching account.", app.Screen);

                app.Do("tap AlertButton1", "type UsernameText " + email, "tap ResetMyPasswordButton");
                // The registered email is user plus 8 hex characters, a 12 character local part.
                // The alert therefore shows its first letter followed by 11 asterisks. The screen
                // text writes the line breaks as a backslash and n.
                Assert.Contains("sent to your email account\\n\\nu" + new string('*', 11) + "@example.com", app.Screen);
                Assert.Equal(email, LastRecord(app, "password-reset").To);

                // Dismissing the confirmation returns to the login screen.
                app.Do("tap AlertButton1");
                Assert.StartsWith("activity LoginView", app.Screen);
            }
        }

        [Fact]
        public void ChangePasswordChecksTheRepeatAndTheOldPasswordThenTheNewOneLogsIn()
        {
            using (var app = new AppSession())
            {
                var email = app.StartLoggedIn();
                // The repeat differs from the new password, so the mismatch is caught before the
                // old password is ever checked.
                app.Do("menu", "tap incChangePassword", "type OldPasswordText Passw0rd", "type PasswordText Newpass1",
                    "type RepeatPasswordText Newpass2", "tap UpdateButton");
                Assert.Contains("New passwords do not match.", app.Screen);

                // With the new passwords now matching, the wrong old password reaches the server,
                // and its error comes back inside the alert.
                app.Do("tap AlertButton1", "type OldPasswordText Wrong1pass", "type RepeatPasswordText Newpass1", "tap UpdateButton");
                Assert.Contains("AlertMessage TextView \"Change password error: Incorrect password.\"", app.Screen);

                app.Do("tap AlertButton1", "type OldPasswordText Passw0rd", "tap UpdateButton");
                Assert.Contains("Password changed successfully", app.Screen);
                // Signing out and back in with the new password proves the change was stored on
                // the server.
                app.Do("tap AlertButton1", "menu", "tap incSignOut", "type UsernameText " + email, "type PasswordText Newpass1", "tap LoginButton");
                Assert.StartsWith("activity LorvoniaParkingView", app.Screen);
            }
        }

        [Fact]
        public void EditProfileNeedsAFirstNameThenSavesTitleNameAndInternationalNumber()
        {
            using (var app = new AppSession())
            {
                var email = app.StartLoggedIn();
                // Saving the untouched profile fails on the empty first name.
                app.Do("menu", "tap incEditProfile", "tap UpdateButton");
                Assert.Contains("Please enter your first name", app.Screen);

                // Title item 2 is saved as TitleId 3 and shown as Mrs. With the first country
                // picked, the leading 0 of 07700900111 is replaced by 44, giving 447700900111.
                app.Do("tap AlertButton1", "tap EditProfileTitleButton", "item ListPopupitemsList 2", "tap CountriesSpinner", "item ListPopupitemsList 0",
                    "type FirstNameText Ann", "type LastNameText Lee", "type MobileNumberText 07700900111", "tap UpdateButton");
                Assert.Contains("Details updated successfully", app.Screen);
                lock (app.Server.State.Gate)
                {
                    var user = User(app, email);
                    Assert.Equal(new object[] { 3, "Ann", "Lee", "447700900111" }, new object[] { user.TitleId, user.FirstName, user.LastName, user.PhoneNumber });
                }

                // Reopening the screen shows the saved title read back from the server.
                app.Do("tap AlertButton1", "menu", "tap incEditProfile");
                Assert.Contains("EditProfileTitleButton Button \"Mrs\"", app.Screen);
            }
        }

        [Fact]
        public void PreferencesAreSentToTheServerAndReadBackAtTheNextLogin()
        {
            using (var app = new AppSession())
            {
                var email = app.StartLoggedIn();
                // Each tap flips a box from its loaded state: reminders end as False under 1001,
                // and the charity option ends as True under 1008.
                app.Do("menu", "tap incPreferences", "tap PreferencesParkingTimeOutReminder", "tap CharityPaymentOptedInCheck", "tap UpdateButton");
                Assert.Contains("Preferences changed successfully", app.Screen);
                Assert.Equal(new[] { "False", "True" }, new[] { Setting(app, email, 1001), Setting(app, email, 1008) });

                // After a fresh login, the Preferences screen must show the server's values rather
                // than anything left on the device.
                app.Do("tap AlertButton1", "menu", "tap incSignOut", "type UsernameText " + email, "type PasswordText Passw0rd", "tap LoginButton",
                    "menu", "tap incPreferences");
                Assert.Contains("PreferencesParkingTimeOutReminder CheckBox \"Send me parking reminders by SMS\" unchecked", app.Screen);
                Assert.Contains("CharityPaymentOptedInCheck CheckBox \"Round up my payments for charity\" checked", app.Screen);
            }
        }

        [Fact]
        public void SignOutForgetsTheSessionAndShowsTheLoggedOutMenu()
        {
            using (var app = new AppSession())
            {
                app.StartLoggedIn();
                // The login leaves an access token file under localstorage in the data folder that
                // AppSession puts in LORVONIA_DATA.
                var token = Path.Combine(Environment.GetEnvironmentVariable("LORVONIA_DATA"), "localstorage", "accesstoken.txt");
                Assert.True(File.Exists(token));

                // Signing out deletes that file and returns to login. The reopened menu then hides
                // the sign out row.
                app.Do("menu", "tap incSignOut");
                Assert.StartsWith("activity LoginView", app.Screen);
                Assert.False(File.Exists(token));
                app.Do("menu");
                Assert.Contains("incSignOut TableRow gone", app.Screen);
            }
        }

        [Fact]
        public void DeleteAccountSendsThePrefilledRequestToSupport()
        {
            using (var app = new AppSession())
            {
                var email = app.StartLoggedIn();
                // The delete account entry opens the support screen with the delete category
                // already chosen and the user's email filled in.
                app.Do("menu", "tap incDeleteAccount");
                Assert.Contains("SupportSpinner Button \"Delete my account\"", app.Screen);
                Assert.Contains("EmailAddressText EditText \"" + email + "\"", app.Screen);

                app.Do("tap SupportSubmitButton");
                Assert.Contains("Support enquiry submitted successfully", app.Screen);
                // The subject joins a fixed prefix with the chosen category. The prefilled text
                // starts the message body.
                var query = LastRecord(app, "customer-query");
                Assert.Equal(new[] { email, "Riverside Bays - Delete my account" }, new[] { query.To, query.Subject });
                Assert.StartsWith("Provide reason for deletion if required.", query.Text);
            }
        }

        [Fact]
        public void SupportNeedsAnEmailThenSendsTheChosenCategory()
        {
            using (var app = new AppSession())
            {
                // When logged out the email field starts empty, so the first submit is refused.
                app.Start().Do("menu", "tap incSupport", "type SupportText The barrier did not open", "tap SupportSubmitButton");
                Assert.Contains("AlertMessage TextView \"Please enter your email address\"", app.Screen);

                // Item 2 of the category list gives the Complaint subject. The text typed before
                // the alert is kept and sent.
                app.Do("tap AlertButton1", "tap SupportSpinner", "item ListPopupitemsList 2", "type EmailAddressText guest@example.com", "tap SupportSubmitButton");
                Assert.Contains("Support enquiry submitted successfully", app.Screen);
                var query = LastRecord(app, "customer-query");
                Assert.Equal(new[] { "guest@example.com", "Riverside Bays - Complaint" }, new[] { query.To, query.Subject });
                Assert.StartsWith("The barrier did not open", query.Text);
            }
        }

        [Fact]
        public void FaqOpensFromSupportAndClosesBackToIt()
        {
            using (var app = new AppSession())
            {
                // FAQ opens as its own activity, and closing it goes back to the support screen.
                app.Start().Do("menu", "tap incSupport", "tap FAQButton");
                Assert.StartsWith("activity FAQView", app.Screen);
                Assert.Contains("FAQWebView WebView url=https://mobile.parkingapp.example/app/faq/default.htm", app.Screen);

                app.Do("tap CloseFAQButton");
                Assert.StartsWith("activity SupportView", app.Screen);
            }
        }

        [Fact]
        public void AboutShowsTheBundledPageOfflineAndOffersLinksOpenAppScreens()
        {
            using (var app = new AppSession())
            {
                // While offline, the About page is loaded from the bundled asset instead of the
                // web.
                app.Start().Do("offline", "menu", "tap incAboutLorvonia");
                Assert.Contains("AboutLorvoniaWebView WebView url=file:///android_asset/mobonabout.html", app.Screen);

                // back leaves About. Once online again, Offers opens the generic web view on the
                // remote offers page.
                app.Do("back", "online", "menu", "tap incOffers");
                Assert.StartsWith("activity GenericWebView \"Special offers\"", app.Screen);
                Assert.Contains("url=https://mobile.parkingvendor.example/Offers?clientid=4", app.Screen);

                // A link ending in lorvonia_5 inside that web view switches the app to the support
                // screen.
                app.Do("web GenericWebView http://x/lorvonia_5");
                Assert.StartsWith("activity SupportView", app.Screen);
            }
        }

        /// <summary>
        /// Raising the version in the configuration for channel 1 with no client id makes the
        /// started app show the update screen. The session is returned still open, for the caller's
        /// using block.
        /// </summary>
        private static AppSession StartWithNewerVersion()
        {
            var app = new AppSession();
            lock (app.Server.State.Gate)
            {
                app.Server.State.Configurations.Find(c => c.ChannelId == 1 && c.ClientId == null).Attributes["AppVersion"]["Version"] = "2.0";
            }

            return app.Start();
        }

        [Fact]
        public void UpdateScreenOpensTheDownloadPageOrSkipsToLogin()
        {
            // Download hands the download page to an external intent instead of opening a screen
            // in the app.
            using (var app = StartWithNewerVersion().Do("tap DownloadButton"))
            {
                Assert.Contains(Android.Stubs.Device.ExternalIntents, i => i.Contains("https://mobile.parkingapp.example/app/downloads/android.htm"));
            }

            // A second, separate session checks that Skip goes on to the login screen.
            using (var app = StartWithNewerVersion().Do("tap SkipButton"))
            {
                Assert.StartsWith("activity LoginView", app.Screen);
            }
        }
    }
}
