/*
 * Extends SuccessResponse with a single boolean Result for the archive call.
 */
using Lorvonia.Core.Comms;

namespace Lorvonia.Core.Models.Permit
{
    public class ArchivePermitResult : SuccessResponse
    {
        public bool Result { get; set; }
    }
}
