// Stand-in: small working replacement of the MvvmCross 3.5 Android platform members the app calls: the
// current top activity (Cirrious.CrossCore.Droid.Platform) and the Android setup with its activity lifetime
// monitor (Cirrious.MvvmCross.Droid.Platform).
using System.Collections.Generic;
using System.Reflection;
using Android.App;
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore.IoC;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.CrossCore.Droid.Platform
{
    public interface IMvxAndroidCurrentTopActivity
    {
        Activity Activity { get; }
    }
}

namespace Cirrious.MvvmCross.Droid.Platform
{
    /// <summary>Keeps the live Mvx activities; the top one is the last created or resumed that is not destroyed.</summary>
    public class MvxAndroidLifetimeMonitor : IMvxAndroidActivityLifetimeListener, IMvxAndroidCurrentTopActivity
    {
        private readonly List<Activity> _live = new List<Activity>();

        /// <summary>The top of the device's activity stack; without one, the last Mvx activity created or resumed.</summary>
        public Activity Activity
        {
            get
            {
                var top = Android.Stubs.ActivityStack.Top;
                if (top != null)
                {
                    return top;
                }

                lock (_live)
                {
                    return _live.Count == 0 ? null : _live[_live.Count - 1];
                }
            }
        }

        public void OnCreate(Activity activity)
        {
            MoveToTop(activity);
        }

        public void OnResume(Activity activity)
        {
            MoveToTop(activity);
        }

        public void OnDestroy(Activity activity)
        {
            lock (_live)
            {
                _live.Remove(activity);
            }
        }

        private void MoveToTop(Activity activity)
        {
            lock (_live)
            {
                _live.Remove(activity);
                _live.Add(activity);
            }
        }
    }

    /// <summary>
    /// Starts the app: a fresh container, the app (CreateApp) registered as MvxApplication, the view model
    /// loader, presenter, view dispatcher and top activity; then InitializeLastChance for the app's platform
    /// services, the bootstrap actions of the setup's assembly, and the app's Initialize.
    /// </summary>
    public abstract class MvxAndroidSetup
    {
        protected MvxAndroidSetup(Context applicationContext)
        {
            ApplicationContext = applicationContext;
        }

        protected Context ApplicationContext { get; private set; }

        public virtual void Initialize()
        {
            MvxSimpleIoCContainer.Initialize();

            var app = CreateApp();
            Mvx.RegisterSingleton<MvxApplication>(app);
            Mvx.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());

            var presenter = CreateViewPresenter();
            Mvx.RegisterSingleton<IMvxAndroidViewPresenter>(presenter);
            var dispatcher = new MvxAndroidViewDispatcher(presenter);
            Mvx.RegisterSingleton<IMvxViewDispatcher>(dispatcher);
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(dispatcher);

            var lifetime = new MvxAndroidLifetimeMonitor();
            Mvx.RegisterSingleton<IMvxAndroidActivityLifetimeListener>(lifetime);
            Mvx.RegisterSingleton<IMvxAndroidCurrentTopActivity>(lifetime);

            InitializeLastChance();
            new MvxBootstrapRunner().Run(GetType().Assembly);
            app.Initialize();
        }

        protected abstract MvxApplication CreateApp();

        protected virtual IMvxAndroidViewPresenter CreateViewPresenter()
        {
            return new MvxAndroidViewPresenter(ApplicationContext, GetViewAssemblies());
        }

        /// <summary>Where the activities are: the setup's (the app's) assembly.</summary>
        protected virtual Assembly[] GetViewAssemblies()
        {
            return new[] { GetType().Assembly };
        }

        /// <summary>The app's setup registers its platform services here.</summary>
        protected virtual void InitializeLastChance()
        {
        }
    }
}
