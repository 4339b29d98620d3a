/*
 * Empty subclass whose generic base hands the download cache PluginLoader to MvvmCross plugin
 * loading.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.DownloadCache;

namespace Lorvonia.AppAndroid.Bootstrap
{
    public class DownloadCachePluginBootstrap
        : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
