/*
 * Shows a list built by a ListPopupBuilder and reports through a ListPopupResult handler;
 * selection is single unless multiSelect is true.
 */
using System;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.Interfaces
{
    public interface IListPopup
    {
        void DisplayListPopup(IMvxViewModel viewModel, ListPopupBuilder listPopupBuilder, EventHandler<ListPopupResult> e, bool multiSelect = false);
    }
}
