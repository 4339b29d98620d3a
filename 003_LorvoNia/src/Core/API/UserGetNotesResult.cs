/*
 * Outcome of a notes request: success flag, result message and a Notes payload.
 */
using LorvoNia.Common.DomainEntities;

namespace Lorvonia.Core.API
{
	public class UserGetNotesResult
	{
		/// <summary>
		/// Leaves every member at its default value.
		/// </summary>
		public UserGetNotesResult()
		{
		}

		public UserGetNotesResult(bool success, string result, Notes notes)
		{
			Success = success;
			Result = result;
			Notes = notes;
		}

		public bool Success { get; set; }

		public string Result { get; set; }

		public Notes Notes { get; set; }
	}
}
