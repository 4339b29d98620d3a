/*
 * A response listing ConcisedTransactionDetails, with a TotalRowCount stored apart from the list
 * rather than counted from it.
 */
namespace LorvoNia.Common.DomainEntities.Parking
{
    using System.Collections.Generic;

    using Lorvonia.Core.Comms;

    public class ParkingTransactions : SuccessResponse
    {
        public IEnumerable<ConcisedTransactionDetails> Transactions { get; set; }

        public int TotalRowCount { get; set; }
    }
}
