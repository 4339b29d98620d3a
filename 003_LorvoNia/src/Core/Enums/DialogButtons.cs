/*
 * Two dialog buttons numbered from one; zero matches neither of them.
 */
namespace Lorvonia.Core.Enums
{
    public enum DialogButtons
    {
        Ok = 1,
        Cancel = 2
    }
}
