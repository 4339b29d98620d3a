/*
 * Extends SuccessResponse with the integer id of a user permit.
 */
using Lorvonia.Core.Comms;

namespace Lorvonia.Core.Models.Permit
{
    public class AddPermitResult : SuccessResponse
    {
        public int UserPermitId { get; set; }
    }
}
