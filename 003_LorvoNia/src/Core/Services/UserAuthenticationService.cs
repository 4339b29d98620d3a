/*
 * Signs a user in with a username and password, or renews the session with a refresh token, by
 * posting a form through a new CommunicationService. On a success response, both tokens are
 * written to local storage files and returned in an AuthenticationSuccessful. Any other response
 * becomes an AuthenticationFailure with a formatted message. The two methods share no state.
 */
using System;
using Cirrious.CrossCore;
using Lorvonia.Core.API;
using Lorvonia.Core.Comms;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Models;
using Lorvonia.Core.Utilities;

namespace Lorvonia.Core.Services
{
   public class UserAuthenticationService : IUserAuthenticationService
	{
		public AuthenticationResult Authenticate(string username, string password)
		{
			// Empty or null credentials fail here, before any network call is made.
			if (string.IsNullOrEmpty (username))
				return new AuthenticationFailure ("Please enter your mobile number or email address");
			if (string.IsNullOrEmpty (password))
				return new AuthenticationFailure ("Please enter your password");

			var communicationService = new CommunicationService ();
			var postData = new LoginForm {Username = username, Password = password};
			var request = communicationService.PostAsync<Token, LoginForm> (EndPoint.Login, postData, null, false);

			if (request is SuccessResponse) {
				var successResponse = request as Token;
				// Storage errors are swallowed, so a failed file write still returns the tokens to
				// the caller.
				try {
					Mvx.Resolve<ILocalStorage> ().CreateFileWithData ("accesstoken.txt", successResponse.access_token);
					Mvx.Resolve<ILocalStorage> ().CreateFileWithData ("refreshtoken.txt", successResponse.refresh_token);
				} catch (Exception) {
					
				}
				return new AuthenticationSuccessful (successResponse.access_token, successResponse.refresh_token);
			}

			// Any response that is not a SuccessResponse is reported as a failure under the "Login
			// error" heading.
			var failureResponse = request as FailureResponse;
			return new AuthenticationFailure (Extensions.FormatServiceResultMessage ("Login error", failureResponse));
		}

		public AuthenticationResult RefreshToken(string refresh_token)
		{
			var communicationService = new CommunicationService ();
			// No input check is done here, so a null or empty refresh token is still posted.
			var postData = new RefreshTokenForm { refresh_token = refresh_token };
			var request = communicationService.PostAsync<Token, RefreshTokenForm> (EndPoint.Login, postData, null, false);

			if (request is SuccessResponse) {
				var successResponse = request as Token;
				try {
					Mvx.Resolve<ILocalStorage> ().CreateFileWithData ("accesstoken.txt", successResponse.access_token);
					Mvx.Resolve<ILocalStorage> ().CreateFileWithData ("refreshtoken.txt", successResponse.refresh_token);
				} catch (Exception) {

				}
				return new AuthenticationSuccessful (successResponse.access_token, successResponse.refresh_token);
			}

			var failureResponse = request as FailureResponse;
			return new AuthenticationFailure (Extensions.FormatServiceResultMessage ("Refresh token error", failureResponse));
		}
	}
}
