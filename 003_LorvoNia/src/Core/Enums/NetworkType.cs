/*
 * Connection kinds, with Unknown at zero as the default value.
 */
namespace Lorvonia.Core.Enums
{
    public enum NetworkType
    {
        Unknown = 0,
        Gprs = 1,
        Wifi = 2
    }
}
