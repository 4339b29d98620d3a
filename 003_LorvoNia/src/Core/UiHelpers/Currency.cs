namespace Lorvonia.Core.UiHelpers
{
    /// <summary>
    /// One entry of the Currencies list; a price's CurrencyId is its position, counting from 1.
    /// </summary>
    public class Currency
    {
        public int CurrencyId { get; set; }
        public string Name { get; set; }
        public string Symbol { get; set; }
    }
}
