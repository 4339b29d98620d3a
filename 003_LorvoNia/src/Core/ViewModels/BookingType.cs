/*
 * Pairs a rate type id with a name; the constructor sets both, and both remain publicly settable
 * afterwards.
 */
namespace Lorvonia.Core.ViewModels
{
    public class BookingType
    {
        public int RateTypeId { get; set; }
        public string Name { get; set; }

        public BookingType(int rateTypeId, string name)
        {
            RateTypeId = rateTypeId;
            Name = name;
        }
    }
}
