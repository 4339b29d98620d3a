using System;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.AppAndroid.Views;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.AppAndroid.UiHelpers
{
	/// <summary>
	/// Shows the alert dialog over the current top activity.
	/// </summary>
	public class AlertPopup : IAlertPopup
	{
		public void DisplayAlert(IMvxViewModel viewModel, AlertPopupBuilder alertPoupBuilder, EventHandler<AlertPopupResult> e = null)
		{
			var activity = TopActivity.Get();
			activity.RunOnUiThread(() => new AlertPopupDialog(activity, alertPoupBuilder, e).Show());
		}
	}
}
