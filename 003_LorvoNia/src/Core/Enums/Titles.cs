/*
 * Personal titles numbered one to nine; Undefined is minus one and zero matches no title.
 */
namespace Lorvonia.Core.Enums
{
    public enum Titles
    {
        Undefined = -1,
        Mr = 1,
        Ms = 2,
        Mrs = 3,
        Dr = 4,
        Miss = 5,
        Prof = 6,
        Rev = 7,
        Cllr = 8,
        Captain = 9
    }
}
