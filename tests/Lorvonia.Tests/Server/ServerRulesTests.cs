/*
 * Calls Core's UserManagementService directly against the in-process server to check token refresh
 * and error handling. xUnit builds a new instance, and so a new ServerSession with its own server,
 * for each test and disposes it afterwards. AdvanceServerClock moves the server's clock forward
 * under State.Gate so issued tokens expire without waiting.
 */
using System;
using System.Linq;
using Lorvonia.Core.Services;
using Lorvonia.Core.ViewModels;
using Xunit;

namespace Lorvonia.Tests.Server
{
    /// <summary>Core's own services against the replacement server: the rules the jobs rest on.</summary>
    public sealed class ServerRulesTests : IDisposable
    {
        private readonly ServerSession _s = new ServerSession();
        private readonly UserManagementService _users = new UserManagementService();

        public void Dispose() => _s.Dispose();

        /// <summary>
        /// Read afresh on each use, so after a refresh it returns the rotated token the service
        /// stored in the profile.
        /// </summary>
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

            // Lifetime plus one minute puts the first access token just past expiry, so the call
            // below succeeds only if the service refreshes and retries.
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
            // The failed refresh signs the user out: the login screen is requested, the stored
            // access token is cleared and its file deleted.
            Assert.Equal(typeof(LoginViewModel), _s.Views.Requests.Last().ViewModelType);
            Assert.Equal("", _s.Profile.AccessToken);
            Assert.False(_s.Files.Files.ContainsKey("accesstoken.txt"));
        }

        [Fact]
        public void ServerErrorsAreShownAsTheirMessageWithoutSigningOut()
        {
            _s.SignUp();

            var permit = _users.AddPermit(Token, "RES1001", "9999", "Home", 4);
            Assert.Equal("Add permit error: The permit reference or PIN is incorrect.", permit.Result);
            // No navigation was requested, so an ordinary server error leaves the user signed in.
            Assert.Empty(_s.Views.Requests);
        }
    }
}
