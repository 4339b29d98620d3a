/*
 * Exposes two read-only commands, RemoveCommand and SelectedCommand, for implementers to supply.
 */
using System.Windows.Input;

namespace Lorvonia.Core.UiHelpers
{
    public interface IRemove
    {
        ICommand RemoveCommand { get; }
        ICommand SelectedCommand { get; }
    }
}
