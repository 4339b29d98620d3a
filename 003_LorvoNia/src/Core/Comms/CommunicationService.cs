/*
 * Sends requests to the remote API and turns each reply into a ServiceResponse: a deserialised or
 * empty SuccessResponse, or a FailureResponse built from the error body. Get, PostAsJsonAsync and
 * PostAsync share one flow: check connectivity, send with the caller's bearer token, and on a 401
 * ask TryRefreshToken for a new token and retry once. A successful refresh writes both new tokens
 * into the shared user profile store. A 401 still left after that signs the user out through
 * IPresenter. Each call waits on .Result, so it blocks the calling thread.
 */
using Cirrious.CrossCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Lorvonia.Core.API;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Models;
using Lorvonia.Core.Services;
using Lorvonia.Core.Utilities;
using Newtonsoft.Json;
using System.Text;

namespace Lorvonia.Core.Comms
{
	public class CommunicationService : ServiceBase, ICommunicationService
	{
		public CommunicationService()
		{
		}

		#region Private

		/// <summary>
		/// Resolved on each call; when it reports no connection, the public methods return a
		/// FailureResponse without sending anything.
		/// </summary>
		private bool IsConnected()
		{
			var internet = Mvx.Resolve<IDetectInternet>();
			return internet.IsConnected();
		}

		/// <summary>
		/// Returns the new access token, or null when the result is not AuthenticationSuccessful or
		/// anything throws, including the casts to the concrete store and service types.
		/// </summary>
		private string TryRefreshToken()
		{
			string result = null;

			try
			{
				var userProfile = (UserProfileStore)Mvx.GetSingleton<IUserProfileStore>();
				var userAuth = (UserAuthenticationService)Mvx.Resolve<IUserAuthenticationService>();
				var authResult = userAuth.RefreshToken(userProfile.RefreshToken);
				if (authResult is AuthenticationSuccessful)
				{
					// Both tokens are replaced in the shared store, so later readers of
					// AccessToken get the refreshed one.
					userProfile.AccessToken = ((AuthenticationSuccessful)authResult).Token;
					userProfile.RefreshToken = ((AuthenticationSuccessful)authResult).RefreshToken;
					result = userProfile.AccessToken;
				}
			}
			catch (Exception)
			{
				result = null;
			}

			return result;
		}

		#endregion

		#region ICommunicationService implementation

		/// <summary>
		/// T is the expected success type; it must derive from SuccessResponse, since the as cast
		/// below yields null otherwise.
		/// </summary>
		public ServiceResponse Get<T>(EndPoint endPoint, Dictionary<string, string> queryString,
                                                     Dictionary<string, string> urlParameters, string token)
		{
			if (!IsConnected())
				return new FailureResponse() { Message = "No internet connection found. Please check and try again" };

			// Path, then URL parameters, then query string, concatenated and resolved against the
			// client's base address.
			var url = string.Format("{0}{1}{2}",
			                        GetURL(endPoint),
			                        Extensions.BuildUrlParameters(urlParameters),
			                        Extensions.BuildQueryString(queryString));

			FailureResponse failureResponse = null;

			using (var client = GetHttpClient(token))
			{
				var response = client.GetAsync(url).Result;

				if (response.IsSuccessStatusCode)
				{
					var result = response.Content.ReadAsStringAsync().Result;

					// An empty success body still counts as success and comes back as a bare
					// SuccessResponse.
					if (string.IsNullOrEmpty(result))
					{
						return new SuccessResponse();
					}

					var deserialised = JsonConvert.DeserializeObject<T>(result);
					return deserialised as SuccessResponse;
				}

                failureResponse = BuildFailureResponse(response);
			}

			// Login is excluded so that a rejected sign-in is not answered with a token refresh.
			if (failureResponse.HttpStatusCode == System.Net.HttpStatusCode.Unauthorized && endPoint != EndPoint.Login)
			{
				token = TryRefreshToken();
				// A null token skips the retry; failureResponse keeps its 401 and falls through to
				// sign-out.
				if (token != null)
				{
					// Exactly one retry, repeating the same URL with the refreshed token.
					using (var client = GetHttpClient(token))
					{
						var response = client.GetAsync(url).Result;

						if (response.IsSuccessStatusCode)
						{
							var result = response.Content.ReadAsStringAsync().Result;

							if (string.IsNullOrEmpty(result))
							{
								return new SuccessResponse();
							}

							var deserialised = JsonConvert.DeserializeObject<T>(result);
							return deserialised as SuccessResponse;
						}

						failureResponse = BuildFailureResponse(response);
					}
				}
			}

			// Reached with a 401 when the refresh failed or the retry was rejected too; the
			// server's message is overwritten.
			if (failureResponse.HttpStatusCode == System.Net.HttpStatusCode.Unauthorized)
			{
				var presenter = Mvx.Resolve<IPresenter>();
				presenter.Signout();
				failureResponse.Message = "Session expired. Please login again";
			}

			return failureResponse;
		}

		/// <summary>
		/// Sends data as a JSON body and follows the same refresh and sign-out flow as Get.
		/// </summary>
		public ServiceResponse PostAsJsonAsync<T, TK>(EndPoint endPoint, TK data, string token)
		{
			if (!IsConnected())
				return new FailureResponse() { Message = "No internet connection found. Please check and try again" };

			var json = JsonConvert.SerializeObject(data);
			var content = new StringContent(json, Encoding.UTF8, "application/json");

			FailureResponse failureResponse = null;

			using (var client = GetHttpClient(token))
			{
				var response = client.PostAsync(GetURL(endPoint), content).Result;

				if (response.IsSuccessStatusCode)
				{
					var result = response.Content.ReadAsStringAsync().Result;

					if (string.IsNullOrEmpty(result))
					{
						return new SuccessResponse();
					}

					var deserialised = JsonConvert.DeserializeObject<T>(result);
					return deserialised as SuccessResponse;
				}

				failureResponse = BuildFailureResponse(response);
			}

			// A 401 on a RefreshTokenForm post never starts another refresh, so a rejected refresh
			// request does not trigger yet another one.
			if (failureResponse.HttpStatusCode == System.Net.HttpStatusCode.Unauthorized && data.GetType() != typeof(RefreshTokenForm))
			{
				token = TryRefreshToken();
				if (token != null)
				{
					using (var client = GetHttpClient(token))
					{
						// The retry gets a new StringContent built from the same JSON instead of
						// reusing the content object sent the first time.
						var response = client.PostAsync(GetURL(endPoint), new StringContent(json, Encoding.UTF8, "application/json")).Result;

						if (response.IsSuccessStatusCode)
						{
							var result = response.Content.ReadAsStringAsync().Result;

							if (string.IsNullOrEmpty(result))
							{
								return new SuccessResponse();
							}

							var deserialised = JsonConvert.DeserializeObject<T>(result);
							return deserialised as SuccessResponse;
						}

						failureResponse = BuildFailureResponse(response);
					}
				}
			}

			if (failureResponse.HttpStatusCode == System.Net.HttpStatusCode.Unauthorized)
			{
				var presenter = Mvx.Resolve<IPresenter>();
				presenter.Signout();
				failureResponse.Message = "Session expired. Please login again";
			}

			return failureResponse;
		}

		/// <summary>
		/// Sends data as form fields, and also in the URL when sendDataOnQueryString is true; the
		/// body is form-encoded in both cases.
		/// </summary>
		public ServiceResponse PostAsync<T, TK>(EndPoint endPoint, TK data, string token, bool sendDataOnQueryString)
		{
			if (!IsConnected())
				return new FailureResponse() { Message = "No internet connection found. Please check and try again" };

            string jsonData = null;
            try { jsonData = JsonConvert.SerializeObject(data, Newtonsoft.Json.Formatting.Indented); }
            catch (Exception) { }
			// Flattens data through JSON into string pairs, so data must serialise to a flat
			// object whose values read as strings; nested objects or arrays make this call throw.
			var dictData = JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonData);

			string url = null;

			if (sendDataOnQueryString)
			{
				url = string.Format("{0}{1}", GetURL(endPoint), Extensions.BuildUrlParameters(dictData));
			}
			else
			{
				url = GetURL(endPoint);
			}

			var content = new FormUrlEncodedContent(dictData);

			FailureResponse failureResponse = null;

			using (var client = GetHttpClient(token))
			{
				var response = client.PostAsync(url, content).Result;

				if (response.IsSuccessStatusCode)
				{
					var result = response.Content.ReadAsStringAsync().Result;

					if (string.IsNullOrEmpty(result))
					{
						return new SuccessResponse();
					}

					try
					{
						var deserialised = JsonConvert.DeserializeObject<T>(result);

						// A body that parses but is not a SuccessResponse comes back as a bare
						// SuccessResponse, so its data is dropped.
						if (deserialised is SuccessResponse)
						{
							return deserialised as SuccessResponse;
						}

						return new SuccessResponse();
					}
					catch (Exception)
					{
						// A body that does not parse as T returns null, so callers must check for
						// null as well as for FailureResponse.
						return null;
					}
				}

				failureResponse = BuildFailureResponse(response);
			}

			if (failureResponse.HttpStatusCode == System.Net.HttpStatusCode.Unauthorized && data.GetType() != typeof(RefreshTokenForm))
			{
				token = TryRefreshToken();
				if (token != null)
				{
					using (var client = GetHttpClient(token))
					{
						var response = client.PostAsync(url, new FormUrlEncodedContent(dictData)).Result;

						if (response.IsSuccessStatusCode)
						{
							var result = response.Content.ReadAsStringAsync().Result;

							if (string.IsNullOrEmpty(result))
							{
								return new SuccessResponse();
							}

							try
							{
								var deserialised = JsonConvert.DeserializeObject<T>(result);

								if (deserialised is SuccessResponse)
								{
									return deserialised as SuccessResponse;
								}

								return new SuccessResponse();
							}
							catch (Exception)
							{
								return null;
							}
						}

						failureResponse = BuildFailureResponse(response);
					}
				}
			}

			if (failureResponse.HttpStatusCode == System.Net.HttpStatusCode.Unauthorized)
			{
				var presenter = Mvx.Resolve<IPresenter>();
				presenter.Signout();
				failureResponse.Message = "Session expired. Please login again";
			}

			return failureResponse;
		}

		#endregion

		#region private 


		/// <summary>
		/// Builds a FailureResponse from the error body. If the body is not JSON, the raw text (or
		/// "Unexpected error.") becomes both Message and Error, and the status code is still taken
		/// from the response.
		/// </summary>
		private FailureResponse BuildFailureResponse(HttpResponseMessage response)
		{
			FailureResponse failureResponse;

			// Stays as the message if even reading the body throws.
			var errorJson = "Unexpected error.";
			try
			{
				errorJson = response.Content.ReadAsStringAsync().Result;

				// Template for DeserializeAnonymousType: reads ModelState as arrays of messages
				// per key, and Error_Description, alongside the typed FailureResponse parse.
				var exampleResponse = new
				{
					ModelState = new Dictionary<string, string[]>(),
					Error_Description = ""
				};

				var messageRecord = JsonConvert.DeserializeAnonymousType(errorJson, exampleResponse);

				failureResponse = JsonConvert.DeserializeObject<FailureResponse>(errorJson);
				// An empty body deserialises to null, so this line throws and the catch path
				// builds the response from the empty text.
				failureResponse.HttpStatusCode = response.StatusCode;
				if (failureResponse.ModelState != null)
				{
					// Joins each entry's messages with ". ": {"a":["x","y"],"b":["z"]} gives
					// Errors ["x. y", "z"].
					failureResponse.ModelState.Errors = messageRecord.ModelState.Select(kvp => string.Join(". ", kvp.Value)).ToList();
				}

				// Error_Description is appended to Message, after one space when Message already
				// has text.
				if (!string.IsNullOrEmpty(messageRecord.Error_Description))
				{
					if (!string.IsNullOrEmpty(failureResponse.Message))
					{
						failureResponse.Message += " ";
					}

					failureResponse.Message += messageRecord.Error_Description;
				}

				if (failureResponse.ModelState != null)
				{
					if (!string.IsNullOrEmpty(failureResponse.Message))
					{
						failureResponse.Message += " ";
					}

					// Errors are concatenated with no separator: Message "Invalid." with the
					// Errors above becomes "Invalid. x. yz".
					failureResponse.Message += string.Join("", failureResponse.ModelState.Errors);
				}
			}
			catch
			{
				failureResponse = new FailureResponse();
				failureResponse.Message = errorJson;
				failureResponse.Error = errorJson;
				failureResponse.HttpStatusCode = response.StatusCode;
			}

			return failureResponse;
		}

		#endregion
	}
}
