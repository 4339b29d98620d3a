// Stand-in: the device behind the Android stand-in (no real library): the knobs the host (examples/Device,
// tests) sets and the state it reads: the UI thread, layout and menu inflation, open dialogs, toasts, intents
// for other apps, crashes, location, display, network, the camera's next scan and photo, and the geocoding
// table.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Stubs
{
    public static class Device
    {
        /// <summary>Set by the host that runs the UI loop: puts an action on the UI queue.</summary>
        public static Action<Action> PostToUiThread { get; set; }

        /// <summary>Set by the host: true when the calling thread is the UI thread.</summary>
        public static Func<bool> IsUiThread { get; set; }

        /// <summary>Queues the action (inline when no host loop is set).</summary>
        public static void Post(Action action)
        {
            var post = PostToUiThread;
            if (post == null)
            {
                action();
            }
            else
            {
                post(action);
            }
        }

        /// <summary>Runs the action now on the UI thread, or queues it from any other thread.</summary>
        public static void RunOnUiThread(Action action)
        {
            var isUi = IsUiThread;
            if (PostToUiThread == null || (isUi != null && isUi()))
            {
                action();
            }
            else
            {
                PostToUiThread(action);
            }
        }

        /// <summary>The app's assembly (its Resource class and activities); the first activity made sets it.</summary>
        public static Assembly AppAssembly { get; set; }

        /// <summary>Builds the view tree of a layout resource (by default from the app's layout files).</summary>
        public static Func<Context, int, ViewGroup, View> InflateLayout { get; set; } = Layouts.Inflate;

        /// <summary>Fills a menu from a menu resource (by default from the app's menu files).</summary>
        public static Action<Context, int, IMenu> InflateMenu { get; set; } = Layouts.InflateMenu;

        /// <summary>The app's Resources folder (layout/, menu/, values/); found next to the program or in the app's project when null.</summary>
        public static string ResourcesDirectory { get; set; }

        /// <summary>Intents that went to other apps (the browser, the store): action and data.</summary>
        public static readonly List<string> ExternalIntents = new List<string>();

        /// <summary>Exceptions that reached the UI loop (the app would have crashed), oldest first.</summary>
        public static readonly List<Exception> Crashes = new List<Exception>();

        /// <summary>Raised when an exception reaches the UI loop.</summary>
        public static event Action<Exception> Crashed;

        public static void ReportCrash(Exception exception)
        {
            lock (Crashes)
            {
                Crashes.Add(exception);
            }

            var crashed = Crashed;
            if (crashed != null)
            {
                crashed(exception);
            }
        }

        /// <summary>Dialogs being shown, oldest first.</summary>
        public static readonly List<Dialog> OpenDialogs = new List<Dialog>();

        /// <summary>The popup menu being shown, if any.</summary>
        public static Android.Widget.PopupMenu OpenPopupMenu { get; set; }

        /// <summary>Every toast shown, oldest first; the host may clear it.</summary>
        public static readonly List<string> Toasts = new List<string>();

        public static string PackageName { get; set; } = "com.lorvonia.app";

        public static string VersionName { get; set; } = "1.0";

        public static bool IsConnected { get; set; } = true;

        public static int DisplayWidth { get; set; } = 1080;

        public static int DisplayHeight { get; set; } = 1920;

        public static float Density { get; set; } = 1f;

        private static readonly object LocationLock = new object();
        private static double? _latitude;
        private static double? _longitude;

        /// <summary>Raised (on the caller's thread) when the host moves the device.</summary>
        public static event Action<double, double> LocationChanged;

        /// <summary>The device's position, or false when there has been no fix yet.</summary>
        public static bool TryGetLocation(out double latitude, out double longitude)
        {
            lock (LocationLock)
            {
                latitude = _latitude ?? 0;
                longitude = _longitude ?? 0;
                return _latitude.HasValue;
            }
        }

        public static void SetLocation(double latitude, double longitude)
        {
            lock (LocationLock)
            {
                _latitude = latitude;
                _longitude = longitude;
            }

            var changed = LocationChanged;
            if (changed != null)
            {
                changed(latitude, longitude);
            }
        }

        public static void ClearLocation()
        {
            lock (LocationLock)
            {
                _latitude = null;
                _longitude = null;
            }
        }

        /// <summary>The text of the camera's next barcode scan; taken by the scan, null means cancelled.</summary>
        public static string NextScan { get; set; }

        /// <summary>The file of the camera's next photo; taken by the camera, null means cancelled.</summary>
        public static string NextPhoto { get; set; }

        /// <summary>Places geocoding knows, by name (case-insensitive).</summary>
        public static readonly Dictionary<string, KeyValuePair<double, double>> Places =
            new Dictionary<string, KeyValuePair<double, double>>(StringComparer.OrdinalIgnoreCase)
            {
                { "London", new KeyValuePair<double, double>(51.5074, -0.1278) },
                { "Southend-on-Sea", new KeyValuePair<double, double>(51.5459, 0.7077) },
                { "Southend", new KeyValuePair<double, double>(51.5459, 0.7077) },
                { "Chelmsford", new KeyValuePair<double, double>(51.7356, 0.4685) },
                { "Colchester", new KeyValuePair<double, double>(51.8959, 0.8919) },
                { "Cambridge", new KeyValuePair<double, double>(52.2053, 0.1218) },
                { "Manchester", new KeyValuePair<double, double>(53.4808, -2.2426) },
                { "Edinburgh", new KeyValuePair<double, double>(55.9533, -3.1883) },
            };
    }
}

namespace Android.Stubs
{
    using Android.Views;

    /// <summary>A plain menu (the action bar's or a popup's) that keeps its items.</summary>
    public class StubMenu : IMenu
    {
        private readonly List<IMenuItem> _items = new List<IMenuItem>();

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new StubMenuItem(itemId, title);
            _items.Add(item);
            return item;
        }

        public IMenuItem FindItem(int id)
        {
            return _items.Find(i => i.ItemId == id);
        }

        public IMenuItem GetItem(int index)
        {
            return _items[index];
        }

        public int Size()
        {
            return _items.Count;
        }

        public void Clear()
        {
            _items.Clear();
        }

        private sealed class StubMenuItem : IMenuItem
        {
            public StubMenuItem(int itemId, string title)
            {
                ItemId = itemId;
                TitleFormatted = title;
            }

            public int ItemId { get; private set; }

            public string TitleFormatted { get; private set; }
        }
    }
}
