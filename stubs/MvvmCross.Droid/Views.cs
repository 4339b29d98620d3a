// Stand-in: small working replacement of the MvvmCross 3.5 Android view members the app calls
// (Cirrious.MvvmCross.Droid.Views): the Mvx activity that gets its view model when created, the splash
// activity that runs the setup and the app start, the presenter that starts the activity named like a view
// model (FooViewModel -> FooView) and closes the top one, and the view dispatcher on the UI thread. The
// activity binds its layout to the view model (Binding.cs).
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Fragment.App;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore.Exceptions;
using Cirrious.MvvmCross.Binding.Droid.Binders;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Droid.Views
{
    public interface IMvxAndroidView
    {
        IMvxViewModel ViewModel { get; set; }
    }

    public static class MvxActivityViewExtensions
    {
        public static Activity ToActivity(this IMvxAndroidView androidView)
        {
            var activity = androidView as Activity;
            if (activity == null)
            {
                throw new MvxException("ToActivity called on an IMvxAndroidView which is not an Android Activity");
            }

            return activity;
        }
    }

    /// <summary>Told of each Mvx activity's creation, resumption and destruction.</summary>
    public interface IMvxAndroidActivityLifetimeListener
    {
        void OnCreate(Activity activity);

        void OnResume(Activity activity);

        void OnDestroy(Activity activity);
    }

    /// <summary>
    /// An activity bound to a view model. The view model is loaded in OnCreate, so it is there once
    /// base.OnCreate returns: from the request the presenter put in the intent, or else the view model
    /// named like the activity (FooView -> FooViewModel) in the application's assembly.
    /// </summary>
    public abstract class MvxActivity : FragmentActivity, IMvxAndroidView
    {
        private IDisposable _bindings;

        public IMvxViewModel ViewModel { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            var lifetime = Lifetime;
            if (lifetime != null)
            {
                lifetime.OnCreate(this);
            }

            if (ViewModel == null)
            {
                ViewModel = LoadViewModel();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            var lifetime = Lifetime;
            if (lifetime != null)
            {
                lifetime.OnResume(this);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (_bindings != null)
            {
                _bindings.Dispose();
                _bindings = null;
            }

            var lifetime = Lifetime;
            if (lifetime != null)
            {
                lifetime.OnDestroy(this);
            }
        }

        /// <summary>Inflates the layout, then binds its MvxBind attributes to the view model.</summary>
        public override void SetContentView(int layoutResId)
        {
            base.SetContentView(layoutResId);
            if (_bindings != null)
            {
                _bindings.Dispose();
                _bindings = null;
            }

            if (ViewModel != null)
            {
                _bindings = MvxLayoutBinder.Bind(Window.DecorView, ViewModel);
            }
        }

        private static IMvxAndroidActivityLifetimeListener Lifetime
        {
            get { return Mvx.CanResolve<IMvxAndroidActivityLifetimeListener>() ? Mvx.Resolve<IMvxAndroidActivityLifetimeListener>() : null; }
        }

        private IMvxViewModel LoadViewModel()
        {
            if (!Mvx.CanResolve<IMvxViewModelLoader>())
            {
                return null;
            }

            var request = MvxIntentRequests.Take(Intent == null ? null : Intent.GetStringExtra(MvxIntentRequests.ExtraName))
                          ?? RequestByName();
            return request == null ? null : Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(request, null);
        }

        private MvxViewModelRequest RequestByName()
        {
            if (!Mvx.CanResolve<MvxApplication>())
            {
                return null;
            }

            var name = GetType().Name;
            name = (name.EndsWith("View", StringComparison.Ordinal) ? name : name + "View") + "Model";
            var viewModelType = Mvx.Resolve<MvxApplication>().GetType().Assembly.GetTypes()
                .FirstOrDefault(t => t.Name == name && !t.IsAbstract && typeof(IMvxViewModel).IsAssignableFrom(t));
            return viewModelType == null ? null : new MvxViewModelRequest(viewModelType, null, null, null);
        }
    }

    /// <summary>The first activity: runs the app's setup (once per container), then the app start.</summary>
    public abstract class MvxSplashScreenActivity : MvxActivity
    {
        public const int NoContent = 0;

        private readonly int _resourceId;

        protected MvxSplashScreenActivity(int resourceId = NoContent)
        {
            _resourceId = resourceId;
        }

        protected override void OnCreate(Bundle bundle)
        {
            EnsureSetup();
            base.OnCreate(bundle);
            if (_resourceId != NoContent)
            {
                SetContentView(_resourceId);
            }

            TriggerFirstNavigate();
        }

        protected virtual void TriggerFirstNavigate()
        {
            Mvx.Resolve<IMvxAppStart>().Start();
        }

        /// <summary>The app's MvxAndroidSetup subclass (in the splash activity's assembly) runs unless an app is registered.</summary>
        private void EnsureSetup()
        {
            if (Mvx.CanResolve<MvxApplication>())
            {
                return;
            }

            var setupType = GetType().Assembly.GetTypes()
                .FirstOrDefault(t => typeof(MvxAndroidSetup).IsAssignableFrom(t) && !t.IsAbstract);
            if (setupType == null)
            {
                throw new MvxException("No MvxAndroidSetup subclass in {0}", GetType().Assembly.GetName().Name);
            }

            var setup = (MvxAndroidSetup)Activator.CreateInstance(setupType, ApplicationContext);
            setup.Initialize();
        }
    }

    public interface IMvxAndroidViewPresenter
    {
        void Show(MvxViewModelRequest request);

        void ChangePresentation(MvxPresentationHint hint);
    }

    /// <summary>Shows a view model by starting its activity; closes the top activity when it shows the view model to close.</summary>
    public class MvxAndroidViewPresenter : IMvxAndroidViewPresenter
    {
        private readonly Context _applicationContext;
        private readonly Assembly[] _viewAssemblies;

        public MvxAndroidViewPresenter(Context applicationContext, params Assembly[] viewAssemblies)
        {
            _applicationContext = applicationContext;
            _viewAssemblies = viewAssemblies;
        }

        public virtual void Show(MvxViewModelRequest request)
        {
            var viewType = FindViewType(request.ViewModelType);
            if (viewType == null)
            {
                throw new MvxException("View not found for {0}", request.ViewModelType == null ? "(no view model type)" : request.ViewModelType.FullName);
            }

            var context = (Context)TopActivity ?? _applicationContext;
            var intent = new Intent(context, viewType);
            intent.PutExtra(MvxIntentRequests.ExtraName, MvxIntentRequests.Put(request));
            context.StartActivity(intent);
        }

        public virtual void ChangePresentation(MvxPresentationHint hint)
        {
            var close = hint as MvxClosePresentationHint;
            if (close == null)
            {
                return;
            }

            var top = TopActivity;
            var view = top as IMvxAndroidView;
            if (view != null && ReferenceEquals(view.ViewModel, close.ViewModelToClose))
            {
                top.Finish();
            }
        }

        /// <summary>FooViewModel is shown by the activity class FooView, or else Foo.</summary>
        protected virtual Type FindViewType(Type viewModelType)
        {
            if (viewModelType == null || !viewModelType.Name.EndsWith("ViewModel", StringComparison.Ordinal))
            {
                return null;
            }

            var viewName = viewModelType.Name.Substring(0, viewModelType.Name.Length - "Model".Length);
            var activities = _viewAssemblies.SelectMany(a => a.GetTypes()).Where(t => !t.IsAbstract && typeof(Activity).IsAssignableFrom(t)).ToList();
            return activities.FirstOrDefault(t => t.Name == viewName)
                ?? activities.FirstOrDefault(t => t.Name == viewName.Substring(0, viewName.Length - "View".Length));
        }

        private static Activity TopActivity
        {
            get { return Mvx.CanResolve<IMvxAndroidCurrentTopActivity>() ? Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity : null; }
        }
    }

    /// <summary>Runs navigation and other UI work on the UI thread.</summary>
    public class MvxAndroidViewDispatcher : IMvxViewDispatcher
    {
        private readonly IMvxAndroidViewPresenter _presenter;

        public MvxAndroidViewDispatcher(IMvxAndroidViewPresenter presenter)
        {
            _presenter = presenter;
        }

        public bool ShowViewModel(MvxViewModelRequest request)
        {
            return RequestMainThreadAction(() => _presenter.Show(request));
        }

        public bool ChangePresentation(MvxPresentationHint hint)
        {
            return RequestMainThreadAction(() => _presenter.ChangePresentation(hint));
        }

        public bool RequestMainThreadAction(Action action)
        {
            Android.Stubs.Device.RunOnUiThread(action);
            return true;
        }
    }

    /// <summary>The requests in flight between the presenter and the activity it starts, keyed by an intent extra.</summary>
    internal static class MvxIntentRequests
    {
        public const string ExtraName = "MvxLaunchData";

        private static readonly ConcurrentDictionary<string, MvxViewModelRequest> Requests = new ConcurrentDictionary<string, MvxViewModelRequest>();

        public static string Put(MvxViewModelRequest request)
        {
            var key = Guid.NewGuid().ToString("N");
            Requests[key] = request;
            return key;
        }

        public static MvxViewModelRequest Take(string key)
        {
            MvxViewModelRequest request;
            return key != null && Requests.TryRemove(key, out request) ? request : null;
        }
    }
}
