/*
 * Posts, checks and clears the app's local notifications through NotificationManagerCompat. Each
 * call gets its context from TopActivity.Get(), so an activity must be on top. LocalNotification
 * posts at once, and notifyTime only sets the time that is shown.
 */
using System;
using AndroidX.Core.App;
using Lorvonia.Core.Interfaces;

namespace Lorvonia.AppAndroid.UiHelpers
{
	/// <summary>
	/// Local notifications on the device, in the app's one notification channel.
	/// </summary>
	public class Notifications : INotifications
	{
		private const string ChannelId = "lorvonia_bookings";

		public string EnableNotificationsMessage
		{
			get { return "Notifications are turned off for this app. Turn them on in your phone's settings to receive booking reminders."; }
		}

		public void RequestLocalPermissions()
		{
			var activity = TopActivity.Get();
			activity.RunOnUiThread(() => activity.RequestPermissions(new[] { Android.Manifest.Permission.PostNotifications }, 0));
		}

		public bool AreLocalNotificationsEnabled()
		{
			return NotificationManagerCompat.From(TopActivity.Get()).AreNotificationsEnabled();
		}

		/// <summary>
		/// The notification carries notifyTime as its time; repeat is not used on Android.
		/// </summary>
		public void LocalNotification(int notificationId, string title, string description, string returningData, DateTime notifyTime, int repeat = 0)
		{
			var activity = TopActivity.Get();
			// SetWhen wants Unix milliseconds; a Local or Unspecified notifyTime is read as local
			// time.
			var notification = new NotificationCompat.Builder(activity, ChannelId)
				.SetContentTitle(title)
				.SetContentText(description)
				.SetWhen(new DateTimeOffset(notifyTime).ToUnixTimeMilliseconds())
				.Build();
			// Reusing a notificationId replaces the notification already shown with that id.
			NotificationManagerCompat.From(activity).Notify(notificationId, notification);
		}

		public void ClearAll()
		{
			// Cancels every notification the app has posted.
			NotificationManagerCompat.From(TopActivity.Get()).CancelAll();
		}
	}
}
