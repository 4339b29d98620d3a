using System;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.AppAndroid.Views;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.AppAndroid.UiHelpers
{
	/// <summary>
	/// Shows the pick list dialog over the current top activity.
	/// </summary>
	public class ListPopup : IListPopup
	{
		public void DisplayListPopup(IMvxViewModel viewModel, ListPopupBuilder listPopupBuilder, EventHandler<ListPopupResult> e, bool multiSelect = false)
		{
			var activity = TopActivity.Get();
			activity.RunOnUiThread(() => new ListPopupDialog(activity, listPopupBuilder, e, multiSelect).Show());
		}
	}
}
