using Android.App;
using Lorvonia.Core.Interfaces;

namespace Lorvonia.AppAndroid.UiHelpers
{
	/// <summary>
	/// One progress dialog at a time, over the activity that was on top when it was shown.
	/// </summary>
	public class BusyIndicator : IBusyIndicator
	{
		private ProgressDialog _dialog;
		private Activity _activity;

		public void DisplayBusy(string message)
		{
			var activity = TopActivity.Get();
			activity.RunOnUiThread(() => {
				Dismiss();
				_activity = activity;
				_dialog = ProgressDialog.Show(activity, string.Empty, message);
			});
		}

		public void HideBusy()
		{
			var activity = _activity;
			if (activity != null)
			{
				activity.RunOnUiThread(Dismiss);
			}
		}

		private void Dismiss()
		{
			if (_dialog != null)
			{
				_dialog.Dismiss();
				_dialog = null;
			}
		}
	}
}
