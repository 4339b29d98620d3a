// Stand-in: the small Mono.Android namespaces the app touches: Android (Manifest permission names),
// Android.OS (bundle, build version, binder), Android.Util, Android.Text, Android.Graphics (colours and
// bitmaps read from files), Android.Graphics.Drawables and Android.Net (Uri).
using System;
using System.IO;

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string Internet = "android.permission.INTERNET";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string AccessNetworkState = "android.permission.ACCESS_NETWORK_STATE";
            public const string AccessWifiState = "android.permission.ACCESS_WIFI_STATE";
            public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
        }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }

    public enum BuildVersionCodes
    {
        Tiramisu = 33,
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>The device runs API level 33.</summary>
            public static BuildVersionCodes SdkInt
            {
                get { return BuildVersionCodes.Tiramisu; }
            }
        }
    }

    public interface IBinder
    {
    }

    public class Binder : Java.Lang.Object, IBinder
    {
    }
}

namespace Android.Util
{
    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
        Pt = 3,
    }

    public interface IAttributeSet
    {
    }
}

namespace Android.Text
{
    public class AfterTextChangedEventArgs : EventArgs
    {
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb)
        {
            Argb = argb;
        }

        public int Argb { get; private set; }

        public byte A { get { return (byte)((Argb >> 24) & 0xFF); } }

        public byte R { get { return (byte)((Argb >> 16) & 0xFF); } }

        public byte G { get { return (byte)((Argb >> 8) & 0xFF); } }

        public byte B { get { return (byte)(Argb & 0xFF); } }

        public override string ToString()
        {
            return string.Format("#{0:X8}", Argb);
        }
    }

    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(string path)
        {
            Path = path;
        }

        /// <summary>The file the bitmap was read from.</summary>
        public string Path { get; private set; }
    }

    public static class BitmapFactory
    {
        /// <summary>Null when there is no such file, as on Android.</summary>
        public static Bitmap DecodeFile(string pathName)
        {
            // Any existing file gives a bitmap here, even one that is not an image, while Android
            // also returns null when it cannot decode the file.
            return pathName != null && File.Exists(pathName) ? new Bitmap(pathName) : null;
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal Drawable(int resourceId)
        {
            ResourceId = resourceId;
        }

        /// <summary>The drawable resource it was made from.</summary>
        public int ResourceId { get; private set; }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string _uri;

        private Uri(string uri)
        {
            _uri = uri;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public override string ToString()
        {
            return _uri;
        }
    }
}
