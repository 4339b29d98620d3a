/*
 * Reports whether a connection is available, as a plain true or false.
 */
namespace Lorvonia.Core.Interfaces
{
    public interface IDetectInternet
    {
        bool IsConnected();
    }
}
