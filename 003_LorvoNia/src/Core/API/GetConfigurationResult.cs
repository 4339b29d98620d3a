/*
 * Outcome of a configuration fetch: success flag, result message and Configuration payload.
 */
using LorvoNia.Common.DomainEntities.Parking;

namespace Lorvonia.Core.API
{
	public class GetConfigurationResult
	{
		/// <summary>
		/// Starts as a failure with Result empty rather than null; Configuration stays null.
		/// </summary>
		public GetConfigurationResult()
		{
			Success = false;
			Result = string.Empty;
		}

		public GetConfigurationResult(bool success, string result, Configuration configuration)
		{
			Success = success;
			Result = result;
			Configuration = configuration;
		}

		public bool Success { get; set; }

		public string Result { get; set; }

		public Configuration Configuration { get; set; }
	}
}
