/*
 * Icon kinds numbered from one, with None set to minus one.
 */
namespace Lorvonia.Core.Enums
{
    public enum IconTypes
    {
        None = -1,
        Repeat = 1,
        Delete = 2,
        Visitor = 3
    }
}
