// Stand-in: Android.Widget of Mono.Android: text views and fields that keep their text (and raise
// AfterTextChanged), buttons, check boxes, switches and radio buttons, images, layouts, lists with adapters,
// choice modes and item clicks, spinners, popup menus and toasts (kept for the host to read).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Stubs;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        private string _text = string.Empty;

        public TextView(Context context) : base(context)
        {
        }

        /// <summary>Setting a different text raises AfterTextChanged, as typing does.</summary>
        public string Text
        {
            get { return _text; }
            set
            {
                var text = value ?? string.Empty;
                // Text that is the same as before raises nothing here, unlike Android, where every
                // setText call reaches the text watchers.
                if (text == _text)
                {
                    return;
                }

                _text = text;
                var changed = AfterTextChanged;
                if (changed != null)
                {
                    changed(this, new AfterTextChangedEventArgs());
                }
            }
        }

        public string Hint { get; set; }

        public GravityFlags Gravity { get; set; }

        public ComplexUnitType TextSizeUnit { get; private set; }

        public float TextSize { get; private set; }

        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public void SetTextSize(ComplexUnitType unit, float size)
        {
            // TextSize keeps the number in the unit given, so 14 sp reads back as 14, unlike
            // Android, where getTextSize gives pixels.
            TextSizeUnit = unit;
            TextSize = size;
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public class CompoundButton : Button
    {
        private bool _checked;

        public CompoundButton(Context context) : base(context)
        {
            Click += (s, e) => Toggle();
        }

        /// <summary>What a tap does to the check mark.</summary>
        public virtual void Toggle()
        {
            Checked = !Checked;
        }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (value == _checked)
                {
                    return;
                }

                _checked = value;
                var changed = CheckedChange;
                if (changed != null)
                {
                    changed(this, new CheckedChangeEventArgs(value));
                }
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; private set; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context)
        {
        }
    }

    /// <summary>A tap checks it (never unchecks it) and unchecks the other radio buttons of its group.</summary>
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }

        /// <summary>
        /// Here only a tap unchecks the other radio buttons of the group, so setting Checked to
        /// true directly leaves them checked, unlike Android, where the RadioGroup unchecks the one
        /// checked before.
        /// </summary>
        public override void Toggle()
        {
            if (Checked)
            {
                return;
            }

            var group = Parent as RadioGroup;
            if (group != null)
            {
                for (var i = 0; i < group.ChildCount; i++)
                {
                    var other = group.GetChildAt(i) as RadioButton;
                    if (other != null && other != this)
                    {
                        other.Checked = false;
                    }
                }
            }

            Checked = true;
        }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context)
        {
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
        }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context)
        {
        }
    }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        /// <summary>The drawable resource shown (0 for none).</summary>
        public int ImageResource { get; private set; }

        public Drawable Drawable { get; private set; }

        public Bitmap Bitmap { get; private set; }

        public void SetImageResource(int resId)
        {
            ImageResource = resId;
            Drawable = null;
            Bitmap = null;
        }

        public void SetImageDrawable(Drawable drawable)
        {
            Drawable = drawable;
            ImageResource = drawable == null ? 0 : drawable.ResourceId;
            Bitmap = null;
        }

        public void SetImageBitmap(Bitmap bm)
        {
            Bitmap = bm;
            Drawable = null;
            ImageResource = 0;
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context)
        {
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context)
        {
        }
    }

    public interface IListAdapter
    {
        int Count { get; }

        Java.Lang.Object GetItem(int position);

        long GetItemId(int position);

        View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context)
        {
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        /// <summary>A tap on a row: raises ItemClick; false when nothing listens.</summary>
        public virtual bool PerformItemClick(View view, int position, long id)
        {
            var click = ItemClick;
            if (click == null)
            {
                return false;
            }

            click(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; private set; }

            public View View { get; private set; }

            public int Position { get; private set; }

            public long Id { get; private set; }
        }
    }

    public enum ChoiceMode
    {
        None = 0,
        Single = 1,
        Multiple = 2,
    }

    public class ListView : AdapterView
    {
        private readonly HashSet<int> _checked = new HashSet<int>();

        public ListView(Context context) : base(context)
        {
        }

        public IListAdapter Adapter { get; set; }

        public ChoiceMode ChoiceMode { get; set; }

        public int DividerHeight { get; set; }

        public int Count
        {
            get { return Adapter == null ? 0 : Adapter.Count; }
        }

        /// <summary>The checked row in single choice mode, or -1.</summary>
        public int CheckedItemPosition
        {
            get
            {
                if (ChoiceMode != ChoiceMode.Single)
                {
                    return -1;
                }

                foreach (var position in _checked)
                {
                    return position;
                }

                return -1;
            }
        }

        public bool IsItemChecked(int position)
        {
            return _checked.Contains(position);
        }

        public void SetItemChecked(int position, bool value)
        {
            if (ChoiceMode == ChoiceMode.None)
            {
                return;
            }

            if (ChoiceMode == ChoiceMode.Single && value)
            {
                _checked.Clear();
            }

            if (value)
            {
                _checked.Add(position);
            }
            else
            {
                _checked.Remove(position);
            }
        }

        /// <summary>The row is checked (single) or toggled (multiple) before ItemClick is raised, as on Android.</summary>
        public override bool PerformItemClick(View view, int position, long id)
        {
            if (ChoiceMode == ChoiceMode.Single)
            {
                SetItemChecked(position, true);
            }
            else if (ChoiceMode == ChoiceMode.Multiple)
            {
                SetItemChecked(position, !IsItemChecked(position));
            }

            return base.PerformItemClick(view, position, id);
        }
    }

    public class PopupMenu : Java.Lang.Object
    {
        private readonly Context _context;

        public PopupMenu(Context context, View anchor)
        {
            _context = context;
            Anchor = anchor;
            Menu = new StubMenu();
        }

        public View Anchor { get; private set; }

        public IMenu Menu { get; private set; }

        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        public event EventHandler<DismissEventArgs> DismissEvent;

        public void Inflate(int menuRes)
        {
            new MenuInflater(_context).Inflate(menuRes, Menu);
        }

        public void Show()
        {
            Device.OpenPopupMenu = this;
        }

        public void Dismiss()
        {
            if (Device.OpenPopupMenu == this)
            {
                Device.OpenPopupMenu = null;
            }

            var dismissed = DismissEvent;
            if (dismissed != null)
            {
                dismissed(this, new DismissEventArgs(Menu));
            }
        }

        /// <summary>A tap on the item with that id: raises MenuItemClick, then the menu closes.</summary>
        public bool PerformMenuItemClick(int itemId)
        {
            var item = Menu.FindItem(itemId);
            if (item == null)
            {
                return false;
            }

            var click = MenuItemClick;
            if (click != null)
            {
                click(this, new MenuItemClickEventArgs(item));
            }

            Dismiss();
            return true;
        }

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(IMenuItem item)
            {
                Item = item;
            }

            public IMenuItem Item { get; private set; }

            public bool Handled { get; set; }
        }

        public class DismissEventArgs : EventArgs
        {
            public DismissEventArgs(IMenu menu)
            {
                Menu = menu;
            }

            public IMenu Menu { get; private set; }
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public class Toast : Java.Lang.Object
    {
        private Toast(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            // The context and duration are ignored and nothing is drawn, while on Android the
            // duration sets how long the toast stays on screen.
            return new Toast(text);
        }

        /// <summary>The host reads shown toasts from Device.Toasts.</summary>
        public void Show()
        {
            lock (Device.Toasts)
            {
                Device.Toasts.Add(Text);
            }
        }
    }
}
