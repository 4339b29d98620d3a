using System;
using System.Collections.Generic;
using System.Linq;
using Lorvonia.Core.Comms;

namespace Lorvonia.Core.Utilities
{
    /// <summary>
    /// Builds request addresses and the text shown to the user for a failed service call.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// The context comes first, then the server's message (or its error when there is no
        /// message). An empty context gives the message alone.
        /// </summary>
        public static string FormatServiceResultMessage(string context, FailureResponse failureResponse)
        {
            var message = failureResponse == null ? null : failureResponse.Message;
            if (string.IsNullOrEmpty(message))
            {
                message = failureResponse == null || string.IsNullOrEmpty(failureResponse.Error) ? "Unexpected error." : failureResponse.Error;
            }

            return string.IsNullOrEmpty(context) ? message : string.Format("{0}: {1}", context, message);
        }

        /// <summary>
        /// Gives "?name=value&amp;..." with each value escaped, or an empty string for no parameters.
        /// </summary>
        public static string BuildUrlParameters(Dictionary<string, string> parameters)
        {
            if (parameters == null || parameters.Count == 0)
            {
                return string.Empty;
            }

            return "?" + string.Join("&", parameters.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value ?? string.Empty)));
        }

        /// <summary>
        /// The same form as the URL parameters; callers send one or the other.
        /// </summary>
        public static string BuildQueryString(Dictionary<string, string> queryString)
        {
            return BuildUrlParameters(queryString);
        }
    }
}
