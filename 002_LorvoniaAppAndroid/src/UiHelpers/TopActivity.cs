/*
 * Returns the Android activity that is currently on top, taken from the MvvmCross top-activity
 * service resolved through Mvx. It throws MvxException when no activity is set and never returns
 * null.
 */
using Android.App;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore.Exceptions;

namespace Lorvonia.AppAndroid.UiHelpers
{
    public static class TopActivity
    {
        public static Activity Get()
        {
            var topActivityService = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();
            var activity = topActivityService.Activity;
            if (activity == null)
            {
                throw new MvxException("Cannot get current top activity");
            }

            return activity;
        }
    }
}
