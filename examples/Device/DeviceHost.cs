// The device host: runs the stand-in's UI loop on a thread of its own, starts the app's launcher activity
// the way Android does (its splash then runs the app's Setup and the app start), and passes a user's input
// to the app: taps, typing, list rows, the action-bar menu, back, link taps in a web view, location fixes,
// barcode scans and photos. After each command it waits until the app is done and can print the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Stubs;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Cirrious.CrossCore.IoC;
using Cirrious.MvvmCross.Binding.Droid.Binders;
using StubDevice = Android.Stubs.Device;

namespace Lorvonia.Host
{
    /// <summary>A command the screen cannot carry out (no such view, not a list, row out of range...).</summary>
    public class DeviceCommandException : Exception
    {
        public DeviceCommandException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// One device with the app on it. The device state is process-wide, so one host runs at a time; Dispose
    /// ends the app and resets the device.
    /// </summary>
    public sealed class DeviceHost : IDisposable
    {
        private readonly Assembly _appAssembly;
        private UiLoop _loop;
        private Thread _thread;
        private int _toastsShown;
        private int _intentsShown;
        private int _crashesShown;
        private int _warningsLogged;

        public DeviceHost(Assembly appAssembly = null)
        {
            _appAssembly = appAssembly ?? Assembly.Load("Lorvonia.AppAndroid");
        }

        /// <summary>How long Wait waits for the app to settle.</summary>
        public TimeSpan WaitTimeout { get; set; } = TimeSpan.FromSeconds(30);

        /// <summary>How long the app must stay quiet before Wait counts it as done.</summary>
        public TimeSpan SettleTime { get; set; } = TimeSpan.FromMilliseconds(50);

        /// <summary>Where crashes (with stack traces) and binding warnings are written; null for nowhere.</summary>
        public TextWriter Log { get; set; }

        /// <summary>
        /// Pool threads busy before the app started (a test runner keeps some); Wait counts the pool as idle at or
        /// below it. Measured by Start unless set.
        /// </summary>
        public int? PoolBaseline { get; set; }

        /// <summary>False when the last Wait ran out of time.</summary>
        public bool LastWaitCompleted { get; private set; } = true;

        public Activity TopActivity
        {
            get { return ActivityStack.Top; }
        }

        /// <summary>The dialogs shown over the top activity (those of activities below it are hidden with them), oldest first.</summary>
        public IList<Dialog> Dialogs
        {
            get
            {
                var top = ActivityStack.Top;
                lock (StubDevice.OpenDialogs)
                {
                    return StubDevice.OpenDialogs.Where(d => d.OwnerActivity == null || d.OwnerActivity == top).ToList();
                }
            }
        }

        /// <summary>Exceptions that reached the UI loop since Start (the app would have crashed).</summary>
        public IList<Exception> Crashes
        {
            get
            {
                lock (StubDevice.Crashes)
                {
                    return StubDevice.Crashes.ToList();
                }
            }
        }

        /// <summary>Resets the device, starts the UI thread and the app's launcher activity, then waits.</summary>
        public void Start()
        {
            if (_loop != null)
            {
                throw new InvalidOperationException("The host has started already.");
            }

            ResetDevice();
            PoolBaseline = PoolBaseline ?? MeasurePoolBaseline();
            StubDevice.Crashed += OnCrashed;
            StubDevice.AppAssembly = _appAssembly;
            var launcher = ActivityStack.FindMainLauncher(_appAssembly);
            if (launcher == null)
            {
                throw new InvalidOperationException("No activity marked [Activity(MainLauncher = true)] in " + _appAssembly.GetName().Name);
            }

            _loop = new UiLoop();
            var ready = new ManualResetEventSlim();
            _thread = new Thread(() =>
            {
                _loop.Post(ready.Set);
                _loop.Run();
            });
            _thread.IsBackground = true;
            _thread.Name = "UI";
            _thread.Start();
            ready.Wait();
            _loop.Post(() => ActivityStack.Start(null, new Intent((Context)null, launcher)));
            Wait();
        }

        /// <summary>
        /// Waits until the UI queue is empty, no async void method started on the UI thread is pending, and no
        /// more pool threads are busy or queued than before the app started (PoolBaseline), all holding for
        /// SettleTime; false when WaitTimeout passes first.
        /// </summary>
        public bool Wait()
        {
            var loop = RequireLoop();
            var deadline = DateTime.UtcNow + WaitTimeout;
            DateTime? quietSince = null;
            while (DateTime.UtcNow < deadline)
            {
                if (loop.IsIdle && BusyPoolThreads() <= PoolBaseline.GetValueOrDefault())
                {
                    quietSince = quietSince ?? DateTime.UtcNow;
                    if (DateTime.UtcNow - quietSince.Value >= SettleTime)
                    {
                        LastWaitCompleted = true;
                        LogNews();
                        return true;
                    }
                }
                else
                {
                    quietSince = null;
                }

                Thread.Sleep(5);
            }

            LastWaitCompleted = false;
            LogNews();
            return false;
        }

        /// <summary>Runs the function on the UI thread and returns its result.</summary>
        public T OnUi<T>(Func<T> function)
        {
            return RequireLoop().Invoke(function);
        }

        public void OnUi(Action action)
        {
            OnUi<object>(() =>
            {
                action();
                return null;
            });
        }

        /// <summary>The view with that id name (or path a/b: b inside a), the top dialog first, then the top activity.</summary>
        public T FindView<T>(string id) where T : View
        {
            return OnUi(() =>
            {
                var view = Find(id);
                var typed = view as T;
                if (typed == null)
                {
                    throw new DeviceCommandException(string.Format("{0} is a {1}, not a {2}", id, view.GetType().Name, typeof(T).Name));
                }

                return typed;
            });
        }

        /// <summary>A tap: on an item of the open popup menu, a dialog's button, or a view (PerformClick).</summary>
        public void Tap(string id)
        {
            OnUi(() =>
            {
                var popup = StubDevice.OpenPopupMenu;
                if (popup != null)
                {
                    for (var i = 0; i < popup.Menu.Size(); i++)
                    {
                        var item = popup.Menu.GetItem(i);
                        if (Layouts.IdName(item.ItemId) == id)
                        {
                            AsApp(() => popup.PerformMenuItemClick(item.ItemId));
                            return;
                        }
                    }
                }

                var dialog = TopDialog();
                var picker = dialog as PickerDialog;
                if (picker != null && (id == "ok" || id == "cancel"))
                {
                    AsApp(id == "ok" ? (Action)picker.Ok : picker.Cancel);
                    return;
                }

                var alert = dialog as AlertDialog;
                if (alert != null && (id == "button1" || id == "button2"))
                {
                    var button = alert.GetButton(id == "button1" ? (int)DialogButtonType.Positive : (int)DialogButtonType.Negative);
                    if (button != null)
                    {
                        AsApp(() => button.PerformClick());
                        return;
                    }
                }

                var view = Find(id);
                AsApp(() => Click(view));
            });
            Wait();
        }

        /// <summary>A tap on a view without a click listener lands on the first shown view inside it that has one.</summary>
        private static bool Click(View view)
        {
            if (view.PerformClick())
            {
                return true;
            }

            var group = view as ViewGroup;
            if (group == null)
            {
                return false;
            }

            for (var i = 0; i < group.ChildCount; i++)
            {
                var child = group.GetChildAt(i);
                if (child.Visibility == ViewStates.Visible && Click(child))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>Typing into a text field: its text becomes the given text. In an open date or time picker it sets the value.</summary>
        public void Type(string id, string text)
        {
            OnUi(() =>
            {
                var picker = TopDialog() as PickerDialog;
                if (picker != null)
                {
                    AsApp(() => picker.SetValue(text));
                    return;
                }

                var field = Find(id) as TextView;
                if (field == null)
                {
                    throw new DeviceCommandException(id + " is not a text field");
                }

                AsApp(() =>
                {
                    field.RequestFocus();
                    field.Text = text;
                });
            });
            Wait();
        }

        /// <summary>A tap on row n (from 0) of a list.</summary>
        public void Item(string id, int row)
        {
            OnUi(() =>
            {
                var list = Find(id) as ListView;
                if (list == null)
                {
                    throw new DeviceCommandException(id + " is not a list");
                }

                if (list.Adapter == null || row < 0 || row >= list.Adapter.Count)
                {
                    throw new DeviceCommandException(string.Format("{0} has no row {1} ({2} rows)", id, row, list.Count));
                }

                AsApp(() => list.PerformItemClick(list.Adapter.GetView(row, null, list), row, list.Adapter.GetItemId(row)));
            });
            Wait();
        }

        /// <summary>The action bar's menu item: the top activity makes its options menu, then its first item is selected.</summary>
        public void Menu()
        {
            OnUi(() =>
            {
                var activity = RequireActivity();
                var menu = new StubMenu();
                var shown = false;
                AsApp(() => shown = activity.OnCreateOptionsMenu(menu));
                if (!shown || menu.Size() == 0)
                {
                    throw new DeviceCommandException(activity.GetType().Name + " has no menu");
                }

                AsApp(() => activity.OnOptionsItemSelected(menu.GetItem(0)));
            });
            Wait();
        }

        /// <summary>The back key: closes the popup menu or the top dialog (a progress dialog stays), else the top activity's OnBackPressed.</summary>
        public void Back()
        {
            OnUi(() =>
            {
                var popup = StubDevice.OpenPopupMenu;
                if (popup != null)
                {
                    AsApp(popup.Dismiss);
                    return;
                }

                var dialog = TopDialog();
                if (dialog is ProgressDialog)
                {
                    return;
                }

                if (dialog != null)
                {
                    var picker = dialog as PickerDialog;
                    AsApp(picker != null ? (Action)picker.Cancel : dialog.Dismiss);
                    return;
                }

                var activity = RequireActivity();
                AsApp(activity.OnBackPressed);
            });
            Wait();
        }

        /// <summary>The page in that web view navigates to the address, as a link tap would (the client may take it over).</summary>
        public void Web(string id, string url)
        {
            OnUi(() =>
            {
                var web = Find(id) as WebView;
                if (web == null)
                {
                    throw new DeviceCommandException(id + " is not a web view");
                }

                AsApp(() => web.NavigateByLink(url));
            });
            Wait();
        }

        /// <summary>The device gets a location fix.</summary>
        public void Gps(double latitude, double longitude)
        {
            RequireLoop();
            StubDevice.SetLocation(latitude, longitude);
            Wait();
        }

        /// <summary>The camera's next barcode scan reads this text.</summary>
        public void Scan(string text)
        {
            StubDevice.NextScan = text;
            Wait();
        }

        /// <summary>The camera's next photo is this file.</summary>
        public void Photo(string file)
        {
            StubDevice.NextPhoto = Path.GetFullPath(file);
            Wait();
        }

        /// <summary>
        /// Runs one command line (screen, tap, type, item, menu, back, web, gps, scan, photo, offline, online, wait) and returns the
        /// screen after it, preceded by an "error:" line when the command could not be carried out; null for quit.
        /// </summary>
        public string Execute(string line)
        {
            var words = (line ?? string.Empty).Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return Screen();
            }

            string error = null;
            try
            {
                switch (words[0])
                {
                    case "quit":
                        return null;
                    case "screen":
                        break;
                    case "wait":
                        Wait();
                        break;
                    case "tap":
                        Tap(Argument(words, 1));
                        break;
                    case "type":
                        Type(Argument(words, 1), words.Length > 2 ? words[2] : string.Empty);
                        break;
                    case "item":
                        Item(Argument(words, 1), int.Parse(Argument(words, 2), CultureInfo.InvariantCulture));
                        break;
                    case "menu":
                        Menu();
                        break;
                    case "back":
                        Back();
                        break;
                    case "web":
                        Web(Argument(words, 1), Argument(words, 2));
                        break;
                    case "gps":
                        Gps(double.Parse(Argument(words, 1), CultureInfo.InvariantCulture), double.Parse(Argument(words, 2), CultureInfo.InvariantCulture));
                        break;
                    case "scan":
                        Scan(line.Trim().Substring(4).Trim());
                        break;
                    case "photo":
                        Photo(line.Trim().Substring(5).Trim());
                        break;
                    case "offline":
                    case "online":
                        StubDevice.IsConnected = words[0] == "online";
                        break;
                    default:
                        throw new DeviceCommandException("unknown command " + words[0]);
                }
            }
            catch (Exception e) when (e is DeviceCommandException || e is FormatException)
            {
                error = "error: " + e.Message;
                Wait();
            }

            var screen = Screen();
            return error == null ? screen : error + Environment.NewLine + screen;
        }

        /// <summary>
        /// The screen as text: the top activity (class and title) and each view with an id in layout order (id,
        /// kind, text or check state, visibility when not visible, list rows, map markers); each dialog over it the same way;
        /// the open popup menu; then the toasts, intents for other apps and crashes since the last screen.
        /// </summary>
        public string Screen()
        {
            var text = OnUi(() =>
            {
                var screen = new StringBuilder();
                var activity = ActivityStack.Top;
                if (activity == null)
                {
                    screen.AppendLine("activity (none)");
                }
                else
                {
                    screen.AppendLine("activity " + activity.GetType().Name + " " + Quote(activity.Title));
                    PrintTree(screen, activity.Window.DecorView, "  ");
                }

                foreach (var dialog in Dialogs)
                {
                    screen.AppendLine("dialog " + dialog.GetType().Name + " " + Quote(dialog.Title));
                    var message = dialog.GetType().GetProperty("Message");
                    if (message != null && message.PropertyType == typeof(string))
                    {
                        screen.AppendLine("  message " + Quote((string)message.GetValue(dialog)));
                    }

                    var alert = dialog as AlertDialog;
                    if (alert != null)
                    {
                        PrintAlertButton(screen, alert, DialogButtonType.Positive, "button1");
                        PrintAlertButton(screen, alert, DialogButtonType.Negative, "button2");
                    }

                    PrintTree(screen, dialog.Window.DecorView, "  ");
                }

                var popup = StubDevice.OpenPopupMenu;
                if (popup != null)
                {
                    var row = popup.Anchor == null ? null : popup.Anchor.BackgroundColor;
                    screen.AppendLine("popup" + (row == null ? string.Empty : " row background=" + row));
                    for (var i = 0; i < popup.Menu.Size(); i++)
                    {
                        var item = popup.Menu.GetItem(i);
                        screen.AppendLine("  " + (Layouts.IdName(item.ItemId) ?? item.ItemId.ToString(CultureInfo.InvariantCulture)) + " " + Quote(item.TitleFormatted));
                    }
                }

                return screen.ToString();
            });

            var news = new StringBuilder(text);
            lock (StubDevice.Toasts)
            {
                foreach (var toast in StubDevice.Toasts.Skip(_toastsShown))
                {
                    news.AppendLine("toast " + Quote(toast));
                }

                _toastsShown = StubDevice.Toasts.Count;
            }

            lock (StubDevice.ExternalIntents)
            {
                foreach (var intent in StubDevice.ExternalIntents.Skip(_intentsShown))
                {
                    news.AppendLine("external " + intent);
                }

                _intentsShown = StubDevice.ExternalIntents.Count;
            }

            var crashes = Crashes;
            foreach (var crash in crashes.Skip(_crashesShown))
            {
                news.AppendLine("crash " + crash.GetType().FullName + ": " + OneLine(crash.Message));
            }

            _crashesShown = crashes.Count;
            if (!LastWaitCompleted)
            {
                news.AppendLine(string.Format(CultureInfo.InvariantCulture, "busy (still working after {0:0} s)", WaitTimeout.TotalSeconds));
            }

            return news.ToString();
        }

        /// <summary>Ends the app (its activities are destroyed), stops the UI thread and resets the device.</summary>
        public void Dispose()
        {
            if (_loop == null)
            {
                return;
            }

            try
            {
                _loop.Invoke<object>(() =>
                {
                    ActivityStack.Clear();
                    return null;
                });
            }
            catch (Exception e)
            {
                StubDevice.ReportCrash(e);
            }

            LogNews();
            _loop.Stop();
            _thread.Join(TimeSpan.FromSeconds(5));
            _loop = null;
            StubDevice.Crashed -= OnCrashed;
            ResetDevice();
        }

        private void OnCrashed(Exception exception)
        {
            var log = Log;
            if (log != null)
            {
                lock (log)
                {
                    log.WriteLine("crash: " + exception);
                }
            }
        }

        private static void ResetDevice()
        {
            MvxSimpleIoCContainer.Initialize();
            ActivityStack.Clear();
            lock (StubDevice.OpenDialogs)
            {
                StubDevice.OpenDialogs.Clear();
            }

            lock (StubDevice.Toasts)
            {
                StubDevice.Toasts.Clear();
            }

            lock (StubDevice.ExternalIntents)
            {
                StubDevice.ExternalIntents.Clear();
            }

            lock (StubDevice.Crashes)
            {
                StubDevice.Crashes.Clear();
            }

            lock (MvxLayoutBinder.Warnings)
            {
                MvxLayoutBinder.Warnings.Clear();
            }

            StubDevice.OpenPopupMenu = null;
            StubDevice.NextScan = null;
            StubDevice.NextPhoto = null;
            StubDevice.ClearLocation();
            StubDevice.IsConnected = true;
        }

        /// <summary>Pool threads running work other than the caller's, plus queued work items.</summary>
        private static int BusyPoolThreads()
        {
            int maxWorkers, maxPorts, freeWorkers, freePorts;
            ThreadPool.GetMaxThreads(out maxWorkers, out maxPorts);
            ThreadPool.GetAvailableThreads(out freeWorkers, out freePorts);
            var busy = maxWorkers - freeWorkers - (Thread.CurrentThread.IsThreadPoolThread ? 1 : 0);
            return Math.Max(0, busy) + (int)ThreadPool.PendingWorkItemCount;
        }

        private static int MeasurePoolBaseline()
        {
            var baseline = int.MaxValue;
            for (var i = 0; i < 5; i++)
            {
                baseline = Math.Min(baseline, BusyPoolThreads());
                Thread.Sleep(5);
            }

            return baseline;
        }

        private static string Argument(string[] words, int index)
        {
            if (words.Length <= index)
            {
                throw new DeviceCommandException(words[0] + " needs more arguments");
            }

            return words[index];
        }

        private static string Quote(object value)
        {
            var text = value == null ? string.Empty : value.ToString();
            return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n") + "\"";
        }

        private static string OneLine(string text)
        {
            return (text ?? string.Empty).Replace("\r", " ").Replace("\n", " ");
        }

        /// <summary>App code run by a command: an exception from it is the app crashing, not a failed command.</summary>
        private static void AsApp(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                StubDevice.ReportCrash(e);
            }
        }

        private UiLoop RequireLoop()
        {
            var loop = _loop;
            if (loop == null)
            {
                throw new InvalidOperationException("The host has not started.");
            }

            return loop;
        }

        private static Activity RequireActivity()
        {
            var activity = ActivityStack.Top;
            if (activity == null)
            {
                throw new DeviceCommandException("no activity is shown");
            }

            return activity;
        }

        private Dialog TopDialog()
        {
            return Dialogs.LastOrDefault();
        }

        /// <summary>The first shown view with that id name (a/b: b inside a), in the top dialog, then in the top activity.</summary>
        private View Find(string id)
        {
            var roots = new List<View>();
            var dialog = TopDialog();
            if (dialog != null)
            {
                roots.Add(dialog.Window.DecorView);
            }

            var activity = ActivityStack.Top;
            if (activity != null)
            {
                roots.Add(activity.Window.DecorView);
            }

            View hidden = null;
            foreach (var root in roots)
            {
                foreach (var view in FindAll(root, id.Split('/'), 0))
                {
                    if (IsShown(view))
                    {
                        return view;
                    }

                    hidden = hidden ?? view;
                }
            }

            if (hidden != null)
            {
                throw new DeviceCommandException(id + " is not visible");
            }

            throw new DeviceCommandException("no view " + id + " on the screen");
        }

        private static IEnumerable<View> FindAll(View root, string[] path, int index)
        {
            foreach (var view in Descendants(root, true))
            {
                if (Layouts.IdName(view.Id) != path[index])
                {
                    continue;
                }

                if (index == path.Length - 1)
                {
                    yield return view;
                }
                else
                {
                    foreach (var inner in FindAll(view, path, index + 1))
                    {
                        yield return inner;
                    }
                }
            }
        }

        /// <summary>The view and everything under it in layout order; list rows come after the list when asked for.</summary>
        private static IEnumerable<View> Descendants(View view, bool withRows)
        {
            yield return view;
            var group = view as ViewGroup;
            if (group != null)
            {
                for (var i = 0; i < group.ChildCount; i++)
                {
                    foreach (var inner in Descendants(group.GetChildAt(i), withRows))
                    {
                        yield return inner;
                    }
                }
            }

            var list = view as ListView;
            if (withRows && list != null && list.Adapter != null)
            {
                for (var row = 0; row < list.Adapter.Count; row++)
                {
                    foreach (var inner in Descendants(list.Adapter.GetView(row, null, list), true))
                    {
                        yield return inner;
                    }
                }
            }
        }

        private static bool IsShown(View view)
        {
            return Visibility(view) == ViewStates.Visible;
        }

        /// <summary>What the user sees: gone or invisible when the view or a parent is.</summary>
        private static ViewStates Visibility(View view)
        {
            var state = ViewStates.Visible;
            for (var v = view; v != null; v = v.Parent as View)
            {
                if (v.Visibility == ViewStates.Gone)
                {
                    return ViewStates.Gone;
                }

                if (v.Visibility == ViewStates.Invisible)
                {
                    state = ViewStates.Invisible;
                }
            }

            return state;
        }

        private static void PrintAlertButton(StringBuilder screen, AlertDialog alert, DialogButtonType which, string name)
        {
            var button = alert.GetButton((int)which);
            if (button != null)
            {
                screen.AppendLine("  " + name + " Button " + Quote(button.Text));
            }
        }

        /// <summary>Each view with an id, in layout order; what is inside a gone or invisible view is left out.</summary>
        private static void PrintTree(StringBuilder screen, View view, string indent)
        {
            var name = Layouts.IdName(view.Id);
            if (name != null && view.Id != 0)
            {
                screen.AppendLine(indent + Describe(view, name));
            }

            if (Visibility(view) != ViewStates.Visible)
            {
                return;
            }

            PrintRows(screen, view as ListView, indent + "  ");
            PrintMarkers(screen, view as Android.Gms.Maps.MapView, indent + "  ");
            var group = view as ViewGroup;
            for (var i = 0; group != null && i < group.ChildCount; i++)
            {
                PrintTree(screen, group.GetChildAt(i), indent);
            }
        }

        private static string Describe(View view, string name)
        {
            var line = new StringBuilder(name + " " + view.GetType().Name);
            var textView = view as TextView;
            if (textView != null)
            {
                line.Append(" " + Quote(textView.Text));
                if (textView is EditText && string.IsNullOrEmpty(textView.Text) && !string.IsNullOrEmpty(textView.Hint))
                {
                    line.Append(" hint=" + Quote(textView.Hint));
                }
            }

            var compound = view as CompoundButton;
            if (compound != null)
            {
                line.Append(compound.Checked ? " checked" : " unchecked");
            }

            var image = view as ImageView;
            if (image != null && image.ImageResource != 0)
            {
                line.Append(" image=" + (Layouts.ResourceName("Drawable", image.ImageResource) ?? image.ImageResource.ToString(CultureInfo.InvariantCulture)));
            }

            var web = view as WebView;
            if (web != null && web.Url != null)
            {
                line.Append(" url=" + web.Url);
            }

            var list = view as ListView;
            if (list != null)
            {
                line.Append(" rows=" + list.Count.ToString(CultureInfo.InvariantCulture));
            }

            var visibility = Visibility(view);
            if (visibility != ViewStates.Visible)
            {
                line.Append(" " + visibility.ToString().ToLowerInvariant());
            }

            return line.ToString();
        }

        /// <summary>Each row: [n], a * when checked, then the texts of its shown text views (id=text when the view has an id).</summary>
        private static void PrintRows(StringBuilder screen, ListView list, string indent)
        {
            if (list == null || list.Adapter == null)
            {
                return;
            }

            for (var row = 0; row < list.Adapter.Count; row++)
            {
                var line = new StringBuilder(indent + "[" + row.ToString(CultureInfo.InvariantCulture) + "]" + (list.IsItemChecked(row) ? "*" : string.Empty));
                foreach (var view in Descendants(list.Adapter.GetView(row, null, list), true))
                {
                    var textView = view as TextView;
                    if (textView == null || Visibility(view) != ViewStates.Visible)
                    {
                        continue;
                    }

                    var name = Layouts.IdName(view.Id);
                    line.Append(" " + (name == null || view.Id == 0 ? string.Empty : name + "=") + Quote(textView.Text));
                    var compound = view as CompoundButton;
                    if (compound != null)
                    {
                        line.Append(compound.Checked ? "(checked)" : "(unchecked)");
                    }
                }

                screen.AppendLine(line.ToString());
            }
        }

        /// <summary>Each marker of a map: [n], a * when its info window is open, then its title, snippet and position.</summary>
        private static void PrintMarkers(StringBuilder screen, Android.Gms.Maps.MapView view, string indent)
        {
            // The map view keeps its map to itself (the app gets it through GetMapAsync).
            var map = view == null ? null : (Android.Gms.Maps.GoogleMap)typeof(Android.Gms.Maps.MapView)
                .GetProperty("Map", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            for (var i = 0; map != null && i < map.Markers.Count; i++)
            {
                var marker = map.Markers[i];
                screen.AppendLine(indent + "[" + i.ToString(CultureInfo.InvariantCulture) + "]" + (marker.IsInfoWindowShown ? "*" : string.Empty) + " "
                                  + Quote(marker.Title) + " " + Quote(marker.Snippet) + " " + marker.Position);
            }
        }

        private void LogNews()
        {
            var log = Log;
            if (log == null)
            {
                return;
            }

            lock (MvxLayoutBinder.Warnings)
            {
                foreach (var warning in MvxLayoutBinder.Warnings.Skip(_warningsLogged))
                {
                    log.WriteLine("binding: " + warning);
                }

                _warningsLogged = MvxLayoutBinder.Warnings.Count;
            }
        }
    }
}
