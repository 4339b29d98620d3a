/*
 * Empty subclass whose generic base hands the file PluginLoader to MvvmCross.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.File;

namespace Lorvonia.AppAndroid.Bootstrap
{
    public class FilePluginBootstrap
        : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
