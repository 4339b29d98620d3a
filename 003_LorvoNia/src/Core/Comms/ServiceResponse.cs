/*
 * Abstract base for both outcomes the communication methods return, success or failure.
 */
namespace Lorvonia.Core.Comms
{
	public abstract class ServiceResponse
	{
		public string responsecontent;

		protected ServiceResponse()
		{
		}
	}
}
