/*
 * LoginForm carries credentials with a preset password grant_type, and Token extends
 * SuccessResponse with the fields returned for a token.
 */
using System;
using Lorvonia.Core.Comms;
using Newtonsoft.Json;

namespace Lorvonia.Core.Models
{
    public class LoginForm
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string grant_type = "password";
    }

    public class Token : SuccessResponse
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
        public string refresh_token { get; set; }
        public string userName { get; set; }
        /// <summary>
        /// The JSON keys begin with a dot, which cannot start a C# name. These attributes map them,
        /// and a missing key leaves the nullable value null.
        /// </summary>
        [JsonProperty(".issued")]
        public DateTime? issued { get; set; }
        [JsonProperty(".expires")]
        public DateTime? expires { get; set; }
    }
}
