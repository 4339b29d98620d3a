// Stand-in: Android.App of Mono.Android (activities with their lifecycle, the application, dialogs and the
// alert dialog builder). Android.Stubs.ActivityStack drives the lifecycle through the Perform* calls, as
// Android's own activity thread would; nothing here draws.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Stubs;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public string Icon { get; set; }

        public ScreenOrientation ScreenOrientation { get; set; }

        /// <summary>The activity the launcher starts.</summary>
        public bool MainLauncher { get; set; }

        /// <summary>The activity leaves the back stack once another one starts over it.</summary>
        public bool NoHistory { get; set; }
    }

    /// <summary>The one application object of the process.</summary>
    public class Application : Context
    {
        private static readonly object InstanceLock = new object();
        private static Application _instance;

        internal static Application Instance
        {
            get
            {
                lock (InstanceLock)
                {
                    return _instance ?? (_instance = new Application());
                }
            }
        }

        public override Context ApplicationContext
        {
            get { return this; }
        }
    }

    public class Activity : Context
    {
        private Window _window;

        public Activity()
        {
            if (Device.AppAssembly == null)
            {
                Device.AppAssembly = GetType().Assembly;
            }
        }

        /// <summary>The intent that started this activity.</summary>
        public Intent Intent { get; set; }

        public string Title { get; set; }

        public Window Window
        {
            get { return _window ?? (_window = new Window(this)); }
        }

        public Application Application
        {
            get { return Application.Instance; }
        }

        public LayoutInflater LayoutInflater
        {
            get { return new LayoutInflater(this); }
        }

        public MenuInflater MenuInflater
        {
            get { return new MenuInflater(this); }
        }

        public bool IsFinishing { get; private set; }

        public bool IsDestroyed { get; private set; }

        /// <summary>
        /// Every lifecycle hook here is an empty virtual method, so an override that skips the base
        /// call goes unnoticed. Android throws SuperNotCalledException when an activity's onCreate,
        /// onStart, onResume, onPause, onStop or onDestroy does not call through to the base.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        public virtual void OnWindowFocusChanged(bool hasFocus)
        {
        }

        /// <summary>Asked for each view a layout inflates; null lets the inflater make it.</summary>
        public virtual View OnCreateView(View parent, string name, Context context, IAttributeSet attrs)
        {
            return null;
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual void SetContentView(int layoutResID)
        {
            SetContentView(LayoutInflater.Inflate(layoutResID, null, false));
        }

        public virtual void SetContentView(View view)
        {
            Window.SetContentView(view);
        }

        public View FindViewById(int id)
        {
            return Window.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        /// <summary>Runs now when on the UI thread, otherwise queues it there.</summary>
        public void RunOnUiThread(Action action)
        {
            Device.RunOnUiThread(action);
        }

        /// <summary>
        /// The body is empty and both animation ids are ignored. Android's
        /// overridePendingTransition sets the enter and exit animations for the next activity
        /// transition.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
        }

        /// <summary>Every permission is held on this device, so the answer (all granted) comes on the UI queue.</summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            var granted = new Permission[permissions.Length];
            for (int i = 0; i < granted.Length; i++)
            {
                granted[i] = CheckSelfPermission(permissions[i]);
            }

            Device.Post(() => OnRequestPermissionsResult(requestCode, permissions, granted));
        }

        public bool ShouldShowRequestPermissionRationale(string permission)
        {
            // This returns false for any permission. Android returns true when the user has denied
            // the permission before without choosing not to be asked again.
            return false;
        }

        public virtual void Finish()
        {
            if (IsFinishing)
            {
                return;
            }

            IsFinishing = true;
            ActivityStack.Finish(this);
        }

        // The host's calls into the lifecycle.
        public void PerformCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
        }

        public void PerformStart()
        {
            OnStart();
        }

        public void PerformResume()
        {
            OnResume();
        }

        public void PerformPause()
        {
            OnPause();
        }

        public void PerformStop()
        {
            OnStop();
        }

        public void PerformDestroy()
        {
            IsDestroyed = true;
            OnDestroy();
        }

        public void PerformWindowFocusChanged(bool hasFocus)
        {
            OnWindowFocusChanged(hasFocus);
        }
    }

    public class Dialog : Java.Lang.Object
    {
        private bool _created;

        public Dialog(Context context)
        {
            Context = context;
            Window = new Window(context);
            OwnerActivity = context as Activity;
        }

        public Context Context { get; private set; }

        /// <summary>The activity the dialog belongs to (the one it was made with); it closes with it.</summary>
        public Activity OwnerActivity { get; set; }

        public Window Window { get; private set; }

        public bool IsShowing { get; private set; }

        public string Title { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public bool RequestWindowFeature(WindowFeatures featureId)
        {
            // This returns true for any feature and changes nothing. Android applies the feature,
            // returns whether it is supported and throws if content has already been added to the
            // window.
            return true;
        }

        public void SetTitle(string title)
        {
            Title = title;
        }

        public virtual void SetContentView(int layoutResID)
        {
            SetContentView(new LayoutInflater(Context).Inflate(layoutResID, null, false));
        }

        public virtual void SetContentView(View view)
        {
            Window.SetContentView(view);
        }

        public View FindViewById(int id)
        {
            return Window.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        /// <summary>The first show creates the dialog; it then sits over the top activity until dismissed.</summary>
        public void Show()
        {
            if (!_created)
            {
                _created = true;
                OnCreate(null);
            }

            if (!IsShowing)
            {
                IsShowing = true;
                lock (Device.OpenDialogs)
                {
                    Device.OpenDialogs.Add(this);
                }
            }
        }

        public void Dismiss()
        {
            if (IsShowing)
            {
                IsShowing = false;
                lock (Device.OpenDialogs)
                {
                    Device.OpenDialogs.Remove(this);
                }
            }
        }
    }

    public class AlertDialog : Dialog
    {
        private readonly Dictionary<int, Button> _buttons = new Dictionary<int, Button>();

        protected AlertDialog(Context context) : base(context)
        {
        }

        public string Message { get; private set; }

        /// <summary>The button for DialogButtonType.Positive or Negative, or null when the dialog has none.</summary>
        public Button GetButton(int whichButton)
        {
            Button button;
            return _buttons.TryGetValue(whichButton, out button) ? button : null;
        }

        private void AddButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            var button = new Button(Context) { Text = text };
            button.Click += (s, e) =>
            {
                if (handler != null)
                {
                    handler(this, new DialogClickEventArgs((int)which));
                }

                Dismiss();
            };
            _buttons[(int)which] = button;
        }

        public class Builder : Java.Lang.Object
        {
            private readonly Context _context;
            private string _title;
            private string _message;
            private string _positiveText;
            private string _negativeText;
            private EventHandler<DialogClickEventArgs> _positive;
            private EventHandler<DialogClickEventArgs> _negative;

            public Builder(Context context)
            {
                _context = context;
            }

            public Builder SetTitle(string title)
            {
                _title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                _message = message;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _positiveText = text;
                _positive = handler;
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _negativeText = text;
                _negative = handler;
                return this;
            }

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(_context);
                dialog.SetTitle(_title);
                dialog.Message = _message;
                if (_positiveText != null)
                {
                    dialog.AddButton(DialogButtonType.Positive, _positiveText, _positive);
                }

                if (_negativeText != null)
                {
                    dialog.AddButton(DialogButtonType.Negative, _negativeText, _negative);
                }

                return dialog;
            }
        }
    }
}
