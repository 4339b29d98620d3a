/*
 * Shows a busy indicator with a message, and hides it again.
 */
namespace Lorvonia.Core.Interfaces
{
    public interface IBusyIndicator
    {
        void DisplayBusy(string message);
        void HideBusy();
    }
}
