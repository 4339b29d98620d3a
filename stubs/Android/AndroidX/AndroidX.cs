// Stand-in: the AndroidX members the app calls: AndroidX.Core.Content.ContextCompat (colours, drawables)
// and AndroidX.Fragment.App (fragment activity, fragment manager and transactions that put a fragment's
// view into its container at once).
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static int GetColor(Context context, int id)
        {
            return context.Resources.GetColor(id);
        }

        public static Drawable GetDrawable(Context context, int id)
        {
            // Any id gives a drawable here, with no lookup, while on Android an unknown id throws
            // Resources.NotFoundException.
            return new Drawable(id);
        }
    }
}

namespace AndroidX.Fragment.App
{
    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }

        public View View { get; internal set; }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }
    }

    public class FragmentActivity : Activity
    {
        private FragmentManager _fragmentManager;

        public FragmentManager SupportFragmentManager
        {
            get { return _fragmentManager ?? (_fragmentManager = new FragmentManager(this)); }
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal FragmentManager(FragmentActivity activity)
        {
            Activity = activity;
        }

        internal FragmentActivity Activity { get; private set; }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentManager _manager;
        private int _containerViewId;
        private Fragment _fragment;

        internal FragmentTransaction(FragmentManager manager)
        {
            _manager = manager;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            _containerViewId = containerViewId;
            _fragment = fragment;
            return this;
        }

        /// <summary>Runs the transaction now: the container then holds just the fragment's view.</summary>
        public int Commit()
        {
            if (_fragment == null)
            {
                return 0;
            }

            var activity = _manager.Activity;
            var container = activity.FindViewById(_containerViewId) as ViewGroup;
            _fragment.Activity = activity;
            var view = _fragment.OnCreateView(activity.LayoutInflater, container, null);
            _fragment.View = view;
            if (container != null)
            {
                container.RemoveAllViews();
                if (view != null)
                {
                    container.AddView(view);
                }
            }

            // The transaction runs at once and returns 0, while AndroidX commits later on the main
            // thread and returns a negative number for a transaction not added to the back stack.
            return 0;
        }
    }
}
