/*
 * Wraps a list of ConcisedLocationDetails in one response. Each element is itself also a
 * SuccessResponse.
 */
namespace LorvoNia.Common.DomainEntities.Parking
{
    using System.Collections.Generic;

    using Lorvonia.Core.Comms;

    public class ConcisedLocationDetailsModel : SuccessResponse
    {
        public List<ConcisedLocationDetails> ConcisedLocationDetails { get; set; }
    }
}
