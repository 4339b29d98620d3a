// Stand-in: Android.Views, Android.Views.Animations and Android.Views.InputMethods of Mono.Android: views
// that keep their state (id, visibility, size and place, layout params) and raise their events, view groups,
// windows, menus, the layout inflater (the host builds layouts), animations (run to their end at once) and
// the soft keyboard.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Stubs;
using Android.Views.Animations;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    [Flags]
    public enum GravityFlags
    {
        Left = 3,
        Center = 17,
        Top = 48,
    }

    public enum WindowFeatures
    {
        NoTitle = 1,
    }

    [Flags]
    public enum WindowManagerFlags
    {
        DimBehind = 2,
    }

    [Flags]
    public enum SoftInput
    {
        StateAlwaysHidden = 3,
    }

    public interface IViewParent
    {
    }

    public class View : Java.Lang.Object
    {
        private ViewGroup.LayoutParams _layoutParameters;

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }

        public int Id { get; set; }

        public ViewStates Visibility { get; set; }

        public bool Selected { get; set; }

        public bool HasFocus { get; private set; }

        public Color? BackgroundColor { get; private set; }

        public IViewParent Parent { get; internal set; }

        public ViewGroup.LayoutParams LayoutParameters
        {
            get { return _layoutParameters ?? (_layoutParameters = new ViewGroup.MarginLayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)); }
            set { _layoutParameters = value; }
        }

        public int Left { get; private set; }

        public int Top { get; private set; }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public int MeasuredWidth { get; private set; }

        public int MeasuredHeight { get; private set; }

        public IBinder WindowToken
        {
            // Every view gives the same binder here, attached or not, while Android gives the
            // token of the view's own window, or null when the view is not attached.
            get { return WindowBinder; }
        }

        private static readonly Binder WindowBinder = new Binder();

        public event EventHandler Click;

        /// <summary>A tap: raises Click; false when nothing listens.</summary>
        public bool PerformClick()
        {
            var click = Click;
            if (click == null)
            {
                return false;
            }

            click(this, EventArgs.Empty);
            return true;
        }

        public void SetBackgroundColor(Color color)
        {
            BackgroundColor = color;
        }

        /// <summary>Places the view in its parent.</summary>
        public void Layout(int l, int t, int r, int b)
        {
            Left = l;
            Top = t;
            Width = r - l;
            Height = b - t;
            OnLayout(true, l, t, r, b);
        }

        /// <summary>A view group places its children; here each fills its parent.</summary>
        protected virtual void OnLayout(bool changed, int l, int t, int r, int b)
        {
        }

        /// <summary>Runs the action on the UI queue, after what is already there (such as the first layout pass).</summary>
        public bool Post(Action action)
        {
            Device.Post(action);
            return true;
        }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The measure specs are ignored here. A positive layout-param size is taken as is,
            // else the size of the last layout, so MatchParent and WrapContent give the current
            // Width and Height. Android works the size out from the specs.
            MeasuredWidth = LayoutParameters.Width > 0 ? LayoutParameters.Width : Width;
            MeasuredHeight = LayoutParameters.Height > 0 ? LayoutParameters.Height : Height;
        }

        /// <summary>
        /// Does nothing here, while Android schedules a new layout pass.
        /// </summary>
        public void RequestLayout()
        {
        }

        /// <summary>
        /// Does nothing here, while Android schedules a redraw.
        /// </summary>
        public void Invalidate()
        {
        }

        public void RefreshDrawableState()
        {
        }

        public bool RequestFocus()
        {
            // Always succeeds here and leaves any other view's HasFocus set. Android returns false
            // for a view that cannot take focus, and moves focus away from the view that had it.
            HasFocus = true;
            return true;
        }

        public void ClearFocus()
        {
            HasFocus = false;
        }

        public void GetLocationInWindow(int[] location)
        {
            int x = 0, y = 0;
            for (View view = this; view != null; view = view.Parent as View)
            {
                x += view.Left;
                y += view.Top;
            }

            location[0] = x;
            location[1] = y;
        }

        public void GetLocationOnScreen(int[] location)
        {
            // The same as the location in the window here, while Android adds the window's offset
            // on the screen.
            GetLocationInWindow(location);
        }

        /// <summary>The animation runs to its end at once.</summary>
        public void StartAnimation(Animation animation)
        {
            var parent = Parent as View;
            animation.Initialize(Width, Height, parent == null ? 0 : parent.Width, parent == null ? 0 : parent.Height);
            animation.ApplyAtEnd();
        }

        public View FindViewById(int id)
        {
            return FindViewTraversal(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return Id == id ? this : null;
        }

        public class LayoutChangeEventArgs : EventArgs
        {
        }
    }

    public class ViewGroup : View, IViewParent
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount
        {
            get { return _children.Count; }
        }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < _children.Count ? _children[index] : null;
        }

        public void AddView(View child)
        {
            // A child that already has a parent is moved here, while Android throws
            // IllegalStateException until it is removed from its old parent.
            var oldParent = child.Parent as ViewGroup;
            if (oldParent != null)
            {
                oldParent.RemoveView(child);
            }

            _children.Add(child);
            child.Parent = this;
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            foreach (var child in _children.ToArray())
            {
                child.Layout(0, 0, r - l, b - t);
            }
        }

        public void RemoveView(View child)
        {
            if (_children.Remove(child))
            {
                child.Parent = null;
            }
        }

        public void RemoveAllViews()
        {
            foreach (var child in _children)
            {
                child.Parent = null;
            }

            _children.Clear();
        }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
            {
                return this;
            }

            foreach (var child in _children)
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public int BottomMargin { get; set; }
        }
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent)
        {
        }

        public int X { get; set; }

        public int Y { get; set; }

        public int WindowAnimations { get; set; }

        public GravityFlags Gravity { get; set; }

        public WindowManagerFlags Flags { get; set; }

        public SoftInput SoftInputMode { get; set; }
    }

    /// <summary>The window of an activity or a dialog: its attributes and the content it holds.</summary>
    public class Window : Java.Lang.Object
    {
        private readonly WindowManagerLayoutParams _attributes = new WindowManagerLayoutParams();

        public Window(Context context)
        {
            Context = context;
            DecorView = new FrameLayout(context);
        }

        public Context Context { get; private set; }

        /// <summary>The root of the window's view tree; the content is its only child.</summary>
        public View DecorView { get; private set; }

        public WindowManagerLayoutParams Attributes
        {
            get { return _attributes; }
        }

        public void SetContentView(View view)
        {
            var decor = (ViewGroup)DecorView;
            decor.RemoveAllViews();
            if (view != null)
            {
                decor.AddView(view);
                // The first layout pass runs after the current UI message, as the window's traversal does.
                Device.Post(() => decor.Layout(0, 0, Device.DisplayWidth, Device.DisplayHeight));
            }
        }

        public View FindViewById(int id)
        {
            return DecorView.FindViewById(id);
        }

        public void SetSoftInputMode(SoftInput mode)
        {
            _attributes.SoftInputMode = mode;
        }

        public void SetGravity(GravityFlags gravity)
        {
            _attributes.Gravity = gravity;
        }

        public void ClearFlags(WindowManagerFlags flags)
        {
            _attributes.Flags &= ~flags;
        }
    }

    /// <summary>Makes the view tree of a layout resource (Device.InflateLayout reads the app's layout files).</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        public LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var inflate = Device.InflateLayout;
            var view = inflate == null ? null : inflate(Context, resource, root);
            // When no layout comes back, an empty FrameLayout stands in here, while Android throws
            // Resources.NotFoundException for a layout it cannot find.
            if (view == null)
            {
                view = new FrameLayout(Context);
            }

            if (root != null && attachToRoot)
            {
                if (view != root)
                {
                    root.AddView(view);
                }

                return root;
            }

            return view;
        }
    }

    public interface IMenuItem
    {
        int ItemId { get; }

        string TitleFormatted { get; }
    }

    public interface IMenu
    {
        IMenuItem Add(int groupId, int itemId, int order, string title);

        IMenuItem FindItem(int id);

        IMenuItem GetItem(int index);

        int Size();

        void Clear();
    }

    /// <summary>Fills a menu from a menu resource (Device.InflateMenu reads the app's menu files).</summary>
    public class MenuInflater : Java.Lang.Object
    {
        private readonly Context _context;

        public MenuInflater(Context context)
        {
            _context = context;
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            var inflate = Device.InflateMenu;
            if (inflate != null)
            {
                inflate(_context, menuRes, menu);
            }
        }
    }
}

namespace Android.Views.Animations
{
    public class Transformation : Java.Lang.Object
    {
    }

    public class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }

        public virtual void Initialize(int width, int height, int parentWidth, int parentHeight)
        {
        }

        public virtual bool WillChangeBounds()
        {
            return false;
        }

        protected virtual void ApplyTransformation(float interpolatedTime, Transformation t)
        {
        }

        internal void ApplyAtEnd()
        {
            ApplyTransformation(1f, new Transformation());
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
        None = 0,
    }

    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            return true;
        }
    }
}
