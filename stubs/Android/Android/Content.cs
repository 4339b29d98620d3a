// Stand-in: Android.Content, Android.Content.PM and Android.Content.Res of Mono.Android (the context,
// intents, dialog clicks, the package manager and resources). Every permission counts as granted; resources
// are the constants of the app's generated Resource class.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Locations;
using Android.Stubs;
using Android.Views.InputMethods;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string LocationService = "location";
        public const string InputMethodService = "input_method";

        public virtual Resources Resources
        {
            get { return Resources.ForAssembly(Device.AppAssembly ?? GetType().Assembly); }
        }

        public virtual string PackageName
        {
            get { return Device.PackageName; }
        }

        public virtual PackageManager PackageManager
        {
            get { return new PackageManager(); }
        }

        public virtual Context ApplicationContext
        {
            get { return Application.Instance; }
        }

        /// <summary>
        /// Only the location and input method services are given here, and any other name gives
        /// null, while Android returns its service for each name it knows.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case LocationService:
                    return LocationManager.Instance;
                case InputMethodService:
                    return new InputMethodManager();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Every permission counts as granted here, while Android returns Denied for a dangerous
        /// permission the user has not granted.
        /// </summary>
        public virtual Permission CheckSelfPermission(string permission)
        {
            return Permission.Granted;
        }

        /// <summary>The activity starts on the UI queue (Android.Stubs.ActivityStack); an intent for another app is recorded.</summary>
        public virtual void StartActivity(Intent intent)
        {
            ActivityStack.Start(this, intent);
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }
    }

    public class Intent : Java.Lang.Object
    {
        private readonly Dictionary<string, string> _extras = new Dictionary<string, string>();

        public Intent()
        {
        }

        public Intent(Context packageContext, Type type)
        {
            ActivityType = type;
        }

        public const string ActionView = "android.intent.action.VIEW";

        /// <summary>An intent for another app, such as the browser or the store, to show the data.</summary>
        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; private set; }

        public Android.Net.Uri Data { get; private set; }

        /// <summary>The activity class the intent starts.</summary>
        public Type ActivityType { get; set; }

        public Intent PutExtra(string name, string value)
        {
            _extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            string value;
            return _extras.TryGetValue(name, out value) ? value : null;
        }
    }

    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2,
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; private set; }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1,
    }

    /// <summary>Granted must be 0: callers compare with (int)Permission.Granted.</summary>
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    [Flags]
    public enum PackageInfoFlags
    {
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }

        public string VersionName { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, global::Android.Content.PM.PackageInfoFlags flags)
        {
            // Any package name gives an info here, with the device's version name, while Android
            // throws NameNotFoundException for a package that is not installed.
            return new PackageInfo { PackageName = packageName, VersionName = Device.VersionName };
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            return GetPackageInfo(packageName, (global::Android.Content.PM.PackageInfoFlags)flags.Value);
        }

        public sealed class PackageInfoFlags : Java.Lang.Object
        {
            private PackageInfoFlags(long value)
            {
                Value = value;
            }

            public long Value { get; private set; }

            public static PackageInfoFlags Of(long value)
            {
                return new PackageInfoFlags(value);
            }
        }
    }
}

namespace Android.Content.Res
{
    /// <summary>The app's resources: the constants of its Resource class (the platform's own resources are absent).</summary>
    public class Resources : Java.Lang.Object
    {
        private static readonly ConcurrentDictionary<Assembly, Resources> ByAssembly = new ConcurrentDictionary<Assembly, Resources>();

        private static readonly Dictionary<string, string> ClassOfType = new Dictionary<string, string>
        {
            { "id", "Id" }, { "layout", "Layout" }, { "drawable", "Drawable" }, { "string", "String" },
            { "dimen", "Dimension" }, { "color", "Color" }, { "style", "Style" }, { "menu", "Menu" },
            { "anim", "Animation" }, { "integer", "Integer" }, { "interpolator", "Interpolator" }, { "mipmap", "Mipmap" },
        };

        private readonly Type _resourceClass;
        private readonly Lazy<Dictionary<int, string>> _names;

        private Resources(Assembly assembly)
        {
            _resourceClass = assembly.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedTypes().Length > 0);
            _names = new Lazy<Dictionary<int, string>>(ReadNames);
        }

        internal static Resources ForAssembly(Assembly assembly)
        {
            return ByAssembly.GetOrAdd(assembly, a => new Resources(a));
        }

        /// <summary>The constant of that name in the app's Resource class; 0 when absent or from another package.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            string className;
            // The android package gives 0 here, while Android looks the name up among the
            // platform's own resources.
            if (_resourceClass == null || defPackage == "android" || name == null || defType == null
                || !ClassOfType.TryGetValue(defType, out className))
            {
                return 0;
            }

            var nested = _resourceClass.GetNestedType(className);
            var field = nested == null ? null : nested.GetField(name, BindingFlags.Public | BindingFlags.Static);
            return field == null ? 0 : (int)field.GetValue(null);
        }

        /// <summary>The name of the resource with that id, or null.</summary>
        public string GetResourceEntryName(int resid)
        {
            // An unknown id gives null here, while Android throws Resources.NotFoundException.
            string name;
            return _names.Value.TryGetValue(resid, out name) ? name : null;
        }

        /// <summary>
        /// Always 0 in this stub, while Android returns the dimension resource's size in pixels.
        /// </summary>
        public int GetDimensionPixelSize(int id)
        {
            return 0;
        }

        /// <summary>The string's text from Resources/values, else the resource's name.</summary>
        public string GetString(int id)
        {
            var name = GetResourceEntryName(id);
            return name == null ? string.Empty : Layouts.Value("string", name) ?? name;
        }

        /// <summary>The colour resource's #RRGGBB or #AARRGGBB from Resources/values as ARGB; black when the app has no such colour.</summary>
        internal int GetColor(int id)
        {
            // An unknown id or colour gives black here, while Android throws
            // Resources.NotFoundException for an id it does not have.
            var hex = (Layouts.Value("color", GetResourceEntryName(id) ?? string.Empty) ?? "#000000").Trim().TrimStart('#');
            return unchecked((int)uint.Parse(hex.Length == 6 ? "FF" + hex : hex, System.Globalization.NumberStyles.HexNumber));
        }

        private Dictionary<int, string> ReadNames()
        {
            var names = new Dictionary<int, string>();
            if (_resourceClass == null)
            {
                return names;
            }

            foreach (var nested in _resourceClass.GetNestedTypes())
            {
                foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    var value = (int)field.GetValue(null);
                    if (!names.ContainsKey(value))
                    {
                        names[value] = field.Name;
                    }
                }
            }

            return names;
        }
    }
}
