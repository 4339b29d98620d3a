// Stand-in: the Android progress, date and time dialogs the app's platform helpers open. The host reads
// the message on the screen, and sets a picked value with SetValue then taps OK (or cancels).
using System;
using Android.Content;

namespace Android.App
{
    public class ProgressDialog : Dialog
    {
        public ProgressDialog(Context context) : base(context)
        {
        }

        public string Message { get; private set; }

        public static ProgressDialog Show(Context context, string title, string message)
        {
            var dialog = new ProgressDialog(context) { Message = message };
            // An empty title takes the message here, while Android leaves the dialog untitled.
            dialog.SetTitle(string.IsNullOrEmpty(title) ? message : title);
            dialog.Show();
            return dialog;
        }
    }

    /// <summary>A picker: OK reports the value shown, Cancel raises CancelEvent; either closes it.</summary>
    public abstract class PickerDialog : Dialog
    {
        protected PickerDialog(Context context) : base(context)
        {
        }

        public event EventHandler CancelEvent;

        /// <summary>The value the user has picked, as the host typed it.</summary>
        public abstract void SetValue(string value);

        public abstract void Ok();

        public void Cancel()
        {
            Dismiss();
            var cancel = CancelEvent;
            if (cancel != null)
            {
                cancel(this, EventArgs.Empty);
            }
        }
    }

    public class DatePickerDialog : PickerDialog
    {
        private readonly EventHandler<DateSetEventArgs> _callBack;
        private DateTime _date;

        /// <summary>monthOfYear counts from 0, as on Android.</summary>
        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            _callBack = callBack;
            _date = new DateTime(year, monthOfYear + 1, dayOfMonth);
            SetTitle(_date.ToString("yyyy-MM-dd"));
        }

        public override void SetValue(string value)
        {
            _date = DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture).Date;
            SetTitle(_date.ToString("yyyy-MM-dd"));
        }

        public override void Ok()
        {
            Dismiss();
            _callBack(this, new DateSetEventArgs(_date));
        }

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(DateTime date)
            {
                Date = date;
            }

            public DateTime Date { get; private set; }
        }
    }

    public class TimePickerDialog : PickerDialog
    {
        private readonly EventHandler<TimeSetEventArgs> _callBack;
        private TimeSpan _time;

        public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            _callBack = callBack;
            // is24HourView is ignored, and the title always shows hh:mm on a 24-hour clock, while
            // Android shows a 12-hour clock when it is false.
            _time = new TimeSpan(hourOfDay, minute, 0);
            SetTitle(_time.ToString(@"hh\:mm"));
        }

        public override void SetValue(string value)
        {
            _time = TimeSpan.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            SetTitle(_time.ToString(@"hh\:mm"));
        }

        public override void Ok()
        {
            Dismiss();
            _callBack(this, new TimeSetEventArgs(_time.Hours, _time.Minutes));
        }

        public class TimeSetEventArgs : EventArgs
        {
            public TimeSetEventArgs(int hourOfDay, int minute)
            {
                HourOfDay = hourOfDay;
                Minute = minute;
            }

            public int HourOfDay { get; private set; }

            public int Minute { get; private set; }
        }
    }
}
