/*
 * Error reply model: HTTP status, error and message text, plus a ModelState whose Errors list
 * holds one joined string per model-state entry.
 */
using System.Collections.Generic;
using System.Net;

namespace Lorvonia.Core.Comms
{
	public class FailureResponse : ServiceResponse
	{
		public HttpStatusCode HttpStatusCode { get; set; }

		public string Error { get; set; }

		public string Message { get; set; }

		public ModelState ModelState { get; set; }
	}

	public class ModelState
	{
		public List<string> Errors { get; set; }
	}
}
