/*
 * Four alert kinds numbered from one, so a default zero matches none of them.
 */
namespace Lorvonia.Core.Enums
{
    public enum AlertTypes
    {
        Success = 1,
        Error = 2,
        Info = 3,
        Question = 4
    }
}
