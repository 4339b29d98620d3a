/*
 * Collects UnusedVisitorPermit entries under UnusedCredits in a single response.
 */
using System.Collections.Generic;
using Lorvonia.Core.Comms;

namespace LorvoNia.Common.DomainEntities.Permit
{
    public class UnusedVisitorPermitModel : SuccessResponse
    {
        public List<UnusedVisitorPermit> UnusedCredits { get; set; }
    }
}
