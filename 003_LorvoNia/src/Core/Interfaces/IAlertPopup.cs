/*
 * Displays an alert built by an AlertPopupBuilder; the AlertPopupResult handler is optional and
 * null by default.
 */
using System;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.Interfaces
{
    public interface IAlertPopup
    {
        void DisplayAlert(IMvxViewModel viewModel, AlertPopupBuilder alertPoupBuilder, EventHandler<AlertPopupResult> e = null);
    }
}
