/*
 * Shows a card entry dialog for a view model. CardValidationResult appears twice, as the value of
 * the returned task and as the handler's event argument.
 */
using System;
using System.Threading.Tasks;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.Interfaces
{
    public interface ICardEntryDialog
    {
        Task<CardValidationResult> DisplayCardEntryDialog(IMvxViewModel viewModel, EventHandler<CardValidationResult> e);
    }
}
