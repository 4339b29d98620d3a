/*
 * Success outcome with no members of its own; an empty reply body comes back as a bare instance.
 */
namespace Lorvonia.Core.Comms
{
	public class SuccessResponse : ServiceResponse
	{
	}
}
