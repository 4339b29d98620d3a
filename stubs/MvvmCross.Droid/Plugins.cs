// Stand-in: the MvvmCross 3.5 File and DownloadCache plug-in loaders the app bootstraps
// (Cirrious.MvvmCross.Plugins.File / .DownloadCache). Nothing in the app uses the plug-ins themselves, so
// loading only marks them loaded.
using Cirrious.CrossCore.Plugins;

namespace Cirrious.MvvmCross.Plugins.File
{
    public class PluginLoader : IMvxPluginLoader
    {
        public static bool IsLoaded { get; private set; }

        public void EnsureLoaded()
        {
            IsLoaded = true;
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.DownloadCache
{
    public class PluginLoader : IMvxPluginLoader
    {
        public static bool IsLoaded { get; private set; }

        public void EnsureLoaded()
        {
            IsLoaded = true;
        }
    }
}
