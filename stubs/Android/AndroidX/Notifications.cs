// Stand-in: AndroidX notification compatibility (AndroidX.Core.App) and the notification it builds. The
// device keeps the notifications posted, and notifications are allowed.
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Android.App
{
    public class Notification : Java.Lang.Object
    {
        public string Title { get; internal set; }

        public string Text { get; internal set; }

        /// <summary>Milliseconds since 1970, as on Android.</summary>
        public long When { get; internal set; }
    }
}

namespace AndroidX.Core.App
{
    public class NotificationCompat
    {
        public class Builder
        {
            private readonly Notification _notification = new Notification();

            public Builder(Context context, string channelId)
            {
            }

            public Builder SetContentTitle(string title)
            {
                _notification.Title = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                _notification.Text = text;
                return this;
            }

            public Builder SetWhen(long when)
            {
                _notification.When = when;
                return this;
            }

            public Notification Build()
            {
                // Each call returns the one notification this builder fills, so setters called
                // after Build change what was built, while AndroidX builds a new notification on
                // each call.
                return _notification;
            }
        }
    }

    public class NotificationManagerCompat
    {
        /// <summary>The notifications on the device, by id.</summary>
        public static readonly Dictionary<int, Notification> Posted = new Dictionary<int, Notification>();

        public static NotificationManagerCompat From(Context context)
        {
            return new NotificationManagerCompat();
        }

        public bool AreNotificationsEnabled()
        {
            return true;
        }

        public void Notify(int id, Notification notification)
        {
            lock (Posted)
            {
                Posted[id] = notification;
            }
        }

        public void CancelAll()
        {
            lock (Posted)
            {
                Posted.Clear();
            }
        }
    }
}
