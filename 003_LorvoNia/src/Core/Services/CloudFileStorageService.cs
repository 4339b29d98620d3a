/*
 * Uploads a byte array with JSON metadata to a remote storage service and returns the file name
 * the service reports back. UploadFile first calls Authenticate, which gets a bearer token through
 * an OAuth2 client-credentials form post. It then builds a client with that token through
 * GetHttpClient and posts a multipart form to the Storage path. Both endpoint addresses come from
 * environment variables when they are set and from built-in defaults otherwise. Each call blocks
 * on its HTTP tasks, and every failure in UploadFile ends in a null return rather than an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.Comms;

namespace Lorvonia.Core.Services
{
    /// <summary>
    /// Metadata sent as the JSON "metadata" part of an upload. UploadFile overwrites
    /// fileSizeInBytes and uses fileName as the name of the file part.
    /// </summary>
    public class CloudFileStorageMetaData
    {
        public string fileName { get; set; }
		public string fileExtension { get; set; }
        public int fileSizeInBytes { get; set; }
        public string fileMimeType { get; set; }
    }

	public class CloudFileStorageService : ICloudFileStorageService
	{
		/// <summary>
		/// Returns a new client on every call, and the caller disposes it. The base address is the
		/// storage URL environment variable or a default. Responses are requested as JSON and the
		/// Expect: 100-continue header is set. The Authorization header is added only for a
		/// non-null token.
		/// </summary>
		private HttpClient GetHttpClient(string token = null)
        {
			HttpClient httpClient = new HttpClient();
			httpClient.BaseAddress = new Uri(Environment.GetEnvironmentVariable("LORVONIA_STORAGE_URL") ?? "https://api.parkingvendor.example/StorageService/");
			httpClient.DefaultRequestHeaders.Accept.Clear();
			httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
			httpClient.DefaultRequestHeaders.Add(HttpRequestHeader.Expect.ToString(), "100-continue");
            if (token != null)
            {
			    httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }
			return httpClient;
        }

        /// <summary>
        /// Requests a token with the client-credentials grant and returns its access_token. It
        /// returns an empty string when the status is not a success or the body fails to
        /// deserialize. It returns null when the request itself throws. UploadFile treats the empty
        /// and null cases alike.
        /// </summary>
        private string Authenticate()
        {
            string bearer = "";

            try
            {
                using (var client = new HttpClient())
                {
                    var keyValues = new List<KeyValuePair<string, string>>();
                    keyValues.Add(new KeyValuePair<string, string>("grant_type", "client_credentials"));
                    keyValues.Add(new KeyValuePair<string, string>("client_id", "<client-id>"));
                    keyValues.Add(new KeyValuePair<string, string>("client_secret", "<client-secret>"));
                    keyValues.Add(new KeyValuePair<string, string>("resource", "<resource-id>"));

                    var request = new FormUrlEncodedContent(keyValues);
                    var response = client.PostAsync(Environment.GetEnvironmentVariable("LORVONIA_STORAGE_TOKEN_URL") ?? "https://login.microsoftonline.com/<tenant-id>/oauth2/token",
                                                    request).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        string content = response.Content.ReadAsStringAsync().Result;

                        try
                        {
                            Token t = JsonConvert.DeserializeObject<Token>(content);
                            bearer = t.access_token;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch
            {
                bearer = null;
            }

            return bearer;
        }


		public string UploadFile(byte[] file, CloudFileStorageMetaData metaData)
		{
			string fileName = null;
			try
			{
                string bearer = Authenticate();
                if (string.IsNullOrEmpty(bearer))
                {
                    // Failed to authenticate
                    return (null);
                }

				// The client and its token live only for this upload. fileSizeInBytes is
				// overwritten on the caller's own object before the metadata is serialized, so the
				// sent size always equals file.Length.
				using (HttpClient httpClient = GetHttpClient(bearer))
				{
					// Create request

					metaData.fileSizeInBytes = file.Length; // Ensure this property is set correctly

					// Create a multi-part content to pass data AND the file
					MultipartFormDataContent form = new MultipartFormDataContent();

					// Meta data
					form.Add(new StringContent(JsonConvert.SerializeObject(metaData)), "metadata");

					// Add file 1
					form.Add(new ByteArrayContent(file), "file", metaData.fileName);


					HttpResponseMessage response = httpClient.PostAsync("Storage", form).Result; // Need to use result or file ends up empty


					// A non-success status skips this block, so fileName stays null.
					if (response.IsSuccessStatusCode)
					{
						var content = response.Content.ReadAsStringAsync().Result;
						JObject j = JObject.Parse(content);
                        // If the body has no fileName field, the JObject indexer yields null and
                        // ToString throws. The catch below turns that into a null return.
                        fileName = j["fileName"].ToString();
                    }
				}
			}
			catch
			{
				fileName = null;
			}

			return (fileName);
		}
    }
}
