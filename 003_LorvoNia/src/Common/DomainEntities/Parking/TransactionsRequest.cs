/*
 * Names a column and a sort order for transactions, both as free strings.
 */
namespace LorvoNia.Common.DomainEntities.Parking
{
    public class TransactionsRequest
    {
        public string SortColumn { get; set; }

        public string SortOrder { get; set; }
    }
}
