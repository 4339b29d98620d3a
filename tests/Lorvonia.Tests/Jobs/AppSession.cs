using System;
using System.IO;
using Cirrious.CrossCore.IoC;
using Lorvonia.Host;
using LorvoniaApi;
using Xunit;

namespace Lorvonia.Tests.Jobs
{
    /// <summary>
    /// The replacement server on a free loopback port and the app started on a fresh device against it,
    /// through the launcher that examples/Device uses.
    /// </summary>
    public sealed class AppSession : IDisposable
    {
        private readonly string _data = Path.Combine(Path.GetTempPath(), "lorvonia-test-" + Guid.NewGuid().ToString("N"));

        public AppSession()
        {
            Server = LorvoniaApiServer.Start();
            Server.SetEnvironment();
            Directory.CreateDirectory(_data);
            Environment.SetEnvironmentVariable("LORVONIA_DATA", _data);
            // A fresh container makes the splash run the app's Setup again.
            MvxSimpleIoCContainer.Initialize();
            Device = new DeviceHost();
        }

        public RunningApi Server { get; }

        public DeviceHost Device { get; }

        public string Screen { get; private set; }

        /// <summary>Starts the app and taps through Initialise.</summary>
        public AppSession Start()
        {
            Device.Start();
            return Do("tap ContinueButton");
        }

        /// <summary>Runs each command line as the device example does and keeps the last screen.</summary>
        public AppSession Do(params string[] lines)
        {
            foreach (var line in lines)
            {
                Screen = Device.Execute(line);
                Assert.True(Device.LastWaitCompleted, "the app did not settle after: " + line + Environment.NewLine + Screen);
                Assert.False(Screen.StartsWith("error:"), Screen);
            }

            Assert.Empty(Device.Crashes);
            return this;
        }

        /// <summary>Registers a new user on the server (as the Sign up screen would); returns the email.</summary>
        public string RegisterUser(string password = "Passw0rd")
        {
            var email = "user" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";
            var body = "{\"Email\":\"" + email + "\",\"PhoneNumber\":\"4477009" + new Random().Next(10000, 99999) + "\",\"Password\":\"" + password +
                       "\",\"ConfirmPassword\":\"" + password + "\",\"ClientId\":4,\"UserSettings\":[{\"TypeId\":1000,\"Value\":\"True\"}]}";
            using (var client = new System.Net.Http.HttpClient())
            {
                var response = client.PostAsync(Server.ApiUrl + "Account/Register", new System.Net.Http.StringContent(body, System.Text.Encoding.UTF8, "application/json")).Result;
                Assert.True(response.IsSuccessStatusCode, response.Content.ReadAsStringAsync().Result);
            }

            return email;
        }

        /// <summary>Starts the app and logs a new user in through the Login screen; returns the email.</summary>
        public string StartLoggedIn()
        {
            var email = RegisterUser();
            Start().Do("type UsernameText " + email, "type PasswordText Passw0rd", "tap LoginButton");
            Assert.StartsWith("activity LorvoniaParkingView", Screen);
            return email;
        }

        /// <summary>Signs up a new user through the Sign up screen; returns the email.</summary>
        public string SignUp(string password = "Passw0rd")
        {
            var email = "user" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";
            Do("tap SignUpButton", "type MobileNumberText 447700" + new Random().Next(100000, 999999), "type EmailAddressText " + email,
               "type PasswordText " + password, "type RepeatPasswordText " + password, "tap TermsAcceptedCheck", "tap SignUpButton");
            return email;
        }

        public void Dispose()
        {
            Device.Dispose();
            Server.Dispose();
            try
            {
                Directory.Delete(_data, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
