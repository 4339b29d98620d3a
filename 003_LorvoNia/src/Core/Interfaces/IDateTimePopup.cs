/*
 * Shows separate date and time pickers, each starting from a given DateTime. Unlike the alert
 * popup, the DateTimePopupResult handler has no default and must be supplied.
 */
using System;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.Interfaces
{
    public interface IDateTimePopup
    {
        void DisplayDate(IMvxViewModel viewModel, DateTime defaultDate, EventHandler<DateTimePopupResult> e);
        void DisplayTime(IMvxViewModel viewModel, DateTime defaultTime, EventHandler<DateTimePopupResult> e);
    }   
}
