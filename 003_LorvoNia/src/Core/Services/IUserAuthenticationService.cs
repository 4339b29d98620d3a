/*
 * Signs in with a username and password, or refreshes with a refresh token; both return
 * AuthenticationResult.
 */
using Lorvonia.Core.API;

namespace Lorvonia.Core.Services
{
    public interface IUserAuthenticationService
    {
        AuthenticationResult Authenticate(string username, string password);

        AuthenticationResult RefreshToken(string refresh_token);
    }
}
