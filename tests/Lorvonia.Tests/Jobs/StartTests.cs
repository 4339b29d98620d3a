/*
 * Launches the app through AppSession, whose Start returns the session so it can sit in the using
 * statement, and checks the text dump in app.Screen after each step. The cases are a fresh device,
 * a login with a wrong then the right password, and an unreachable server recovered by Retry.
 */
using Xunit;

namespace Lorvonia.Tests.Jobs
{
    /// <summary>The start: splash, Initialise, then the screen the configuration and the session lead to.</summary>
    public class StartTests
    {
        [Fact]
        public void FreshDeviceReachesLoginWithTheLoggedOutMenu()
        {
            using (var app = new AppSession().Start())
            {
                Assert.StartsWith("activity LoginView", app.Screen);

                app.Do("menu");
                // Carriage returns are removed so the newline after TableRow matches; a visible
                // row ends at TableRow, while a hidden one adds gone.
                Assert.Contains("incLogin TableRow\n", app.Screen.Replace("\r", ""));
                Assert.Contains("incSignOut TableRow gone", app.Screen);
            }
        }

        [Fact]
        public void LoginWithTheRightPasswordOpensHomeAndAWrongOneShowsTheServersReason()
        {
            using (var app = new AppSession())
            {
                var email = app.RegisterUser();
                app.Start().Do("type UsernameText " + email, "type PasswordText Wrong1pass", "tap LoginButton");
                Assert.Contains("AlertMessage TextView \"Login error: The user name or password is incorrect.\"", app.Screen);

                app.Do("tap AlertButton1", "type PasswordText Passw0rd", "tap LoginButton");
                Assert.StartsWith("activity LorvoniaParkingView", app.Screen);
            }
        }

        [Fact]
        public void ServerDownShowsRetryAndRetryReachesLoginOnceItIsUp()
        {
            using (var app = new AppSession())
            {
                var url = System.Environment.GetEnvironmentVariable("LORVONIA_API_URL");
                // The original value is saved so it can be restored before Retry; this loopback
                // address makes the start-up call fail, which ends on the alert dialog.
                System.Environment.SetEnvironmentVariable("LORVONIA_API_URL", "http://127.0.0.1:9/core/");
                app.Start();
                Assert.Contains("dialog AlertPopupDialog", app.Screen);

                System.Environment.SetEnvironmentVariable("LORVONIA_API_URL", url);
                app.Do("tap AlertButton1");
                Assert.StartsWith("activity LoginView", app.Screen);
            }
        }
    }
}
