/*
 * Three alert text sizes numbered one to three, from smallest to largest.
 */
namespace Lorvonia.Core.Enums
{
    public enum AlertTextSizes
    {
        Small = 1,
        Standard = 2,
        Large = 3
    }
}
