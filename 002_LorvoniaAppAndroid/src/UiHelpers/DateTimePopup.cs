/*
 * Shows the platform date or time picker on the UI thread of the current top activity and passes
 * the outcome to the caller's handler as a DateTimePopupResult, raised from either the picker's
 * set callback or its cancel event. The view model argument is not used here.
 */
using System;
using Android.App;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.AppAndroid.UiHelpers
{
	/// <summary>
	/// The platform date and time pickers; cancelling reports DateTimeSet false.
	/// </summary>
	public class DateTimePopup : IDateTimePopup
	{
		public void DisplayDate(IMvxViewModel viewModel, DateTime defaultDate, EventHandler<DateTimePopupResult> e)
		{
			var activity = TopActivity.Get();
			activity.RunOnUiThread(() => {
				// Android months count from 0.
				var dialog = new DatePickerDialog(activity, (sender, args) => e(this, new DateTimePopupResult { DateTimeSet = true, SelectedDateTime = args.Date }),
					defaultDate.Year, defaultDate.Month - 1, defaultDate.Day);
				dialog.CancelEvent += (sender, args) => e(this, new DateTimePopupResult { DateTimeSet = false, SelectedDateTime = defaultDate });
				dialog.Show();
			});
		}

		public void DisplayTime(IMvxViewModel viewModel, DateTime defaultTime, EventHandler<DateTimePopupResult> e)
		{
			var activity = TopActivity.Get();
			activity.RunOnUiThread(() => {
				// The picked hour and minute are added to midnight of the default's day, so a
				// default of 14:05 and a pick of 09:30 give 09:30 on that same day; true asks for
				// a 24-hour clock.
				var dialog = new TimePickerDialog(activity, (sender, args) => e(this, new DateTimePopupResult { DateTimeSet = true, SelectedDateTime = defaultTime.Date.AddHours(args.HourOfDay).AddMinutes(args.Minute) }),
					defaultTime.Hour, defaultTime.Minute, true);
				dialog.CancelEvent += (sender, args) => e(this, new DateTimePopupResult { DateTimeSet = false, SelectedDateTime = defaultTime });
				dialog.Show();
			});
		}
	}
}
