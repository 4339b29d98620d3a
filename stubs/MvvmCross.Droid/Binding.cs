// Stand-in: small working replacement of the MvvmCross 3.5 Android binding layer (Cirrious.MvvmCross.Binding.Droid):
// the `local:MvxBind` attributes of an inflated layout bound to a data context (the activity's view model, or a
// list row's item), the bound list view and its adapter (rows inflated from `local:MvxItemTemplate`).
// Binding text: `Target Path[, Converter=Name[, ConverterParameter=Value]][; Target2 Path2 ...]`; targets Text
// (two-way on EditText), Click, ItemsSource, ItemClick, Checked (two-way), else any settable
// property of the view of that name. Paths may be dotted; `.` or an empty path is the data context itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using Android.Content;
using Android.Stubs;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore.Converters;
using Cirrious.MvvmCross.Binding.Droid.Views;

namespace Cirrious.MvvmCross.Binding.Droid.Binders
{
    /// <summary>One `Target Path, Converter=Name` clause of an MvxBind attribute.</summary>
    public sealed class MvxBindingDescription
    {
        public string Target { get; set; }

        public string Path { get; set; }

        public string Converter { get; set; }

        public string ConverterParameter { get; set; }

        public static IList<MvxBindingDescription> Parse(string text)
        {
            var descriptions = new List<MvxBindingDescription>();
            foreach (var clause in text.Split(';').Select(c => c.Trim()).Where(c => c.Length > 0))
            {
                var space = clause.IndexOfAny(new[] { ' ', '\t', '\r', '\n' });
                var description = new MvxBindingDescription { Target = space < 0 ? clause : clause.Substring(0, space) };
                var parts = (space < 0 ? string.Empty : clause.Substring(space + 1)).Split(',').Select(p => p.Trim()).ToList();
                description.Path = parts[0];
                foreach (var part in parts.Skip(1))
                {
                    var equals = part.IndexOf('=');
                    if (equals < 0)
                    {
                        continue;
                    }

                    var key = part.Substring(0, equals).Trim();
                    var value = part.Substring(equals + 1).Trim().Trim('\'', '"');
                    // Parts other than Converter and ConverterParameter are skipped without a
                    // warning. So options such as Mode or FallbackValue, which MvvmCross's own
                    // binding parser honours, have no effect in this stub.
                    if (key == "Converter")
                    {
                        description.Converter = value;
                    }
                    else if (key == "ConverterParameter")
                    {
                        description.ConverterParameter = value;
                    }
                }

                var pathEquals = description.Path.IndexOf('=');
                if (pathEquals > 0)
                {
                    description.Path = description.Path.Substring(pathEquals + 1).Trim();
                }

                descriptions.Add(description);
            }

            return descriptions;
        }
    }

    /// <summary>Binds the MvxBind attributes of a view tree to a data context.</summary>
    public static class MvxLayoutBinder
    {
        private static readonly Dictionary<string, IMvxValueConverter> Converters = new Dictionary<string, IMvxValueConverter>();

        /// <summary>Bindings that could not be made or updated (unknown target, path or converter), for the host to show.</summary>
        public static readonly List<string> Warnings = new List<string>();

        /// <summary>Binds every view of the tree that has an MvxBind attribute; disposing the result ends the bindings.</summary>
        public static IDisposable Bind(View root, object dataContext)
        {
            var bindings = new BindingSet();
            Walk(root, view =>
            {
                var attributes = Layouts.AttributesOf(view);
                var text = attributes == null ? null : attributes.GetAttributeValue("MvxBind");
                if (string.IsNullOrWhiteSpace(text))
                {
                    return;
                }

                foreach (var description in MvxBindingDescription.Parse(text))
                {
                    try
                    {
                        bindings.Add(new ViewBinding(view, description, dataContext));
                    }
                    catch (Exception e) when (!(e is TargetInvocationException))
                    {
                        Warn(string.Format("{0}: cannot bind '{1} {2}': {3}", Describe(view), description.Target, description.Path, e.Message));
                    }
                }
            });
            return bindings;
        }

        internal static void Warn(string message)
        {
            lock (Warnings)
            {
                Warnings.Add(message);
            }
        }

        internal static string Describe(View view)
        {
            var attributes = Layouts.AttributesOf(view);
            var name = Layouts.IdName(view.Id) ?? view.GetType().Name;
            return attributes != null && attributes.LayoutName != null ? attributes.LayoutName + "/" + name : name;
        }

        /// <summary>The converter named Name: the class NameValueConverter (or NameConverter, or Name), the data context's assembly first.</summary>
        internal static IMvxValueConverter FindConverter(string name, object dataContext)
        {
            lock (Converters)
            {
                IMvxValueConverter converter;
                if (Converters.TryGetValue(name, out converter))
                {
                    return converter;
                }

                var assemblies = new List<Assembly>();
                if (dataContext != null)
                {
                    assemblies.Add(dataContext.GetType().Assembly);
                }

                assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && !assemblies.Contains(a)));
                foreach (var candidate in new[] { name + "ValueConverter", name + "Converter", name })
                {
                    foreach (var assembly in assemblies)
                    {
                        Type[] types;
                        try
                        {
                            types = assembly.GetTypes();
                        }
                        catch (ReflectionTypeLoadException e)
                        {
                            types = e.Types.Where(t => t != null).ToArray();
                        }

                        var type = types.FirstOrDefault(t => t.Name == candidate && !t.IsAbstract && typeof(IMvxValueConverter).IsAssignableFrom(t));
                        if (type != null)
                        {
                            converter = (IMvxValueConverter)Activator.CreateInstance(type);
                            Converters[name] = converter;
                            return converter;
                        }
                    }
                }

                throw new InvalidOperationException("no value converter " + name);
            }
        }

        private static void Walk(View view, Action<View> visit)
        {
            visit(view);
            var group = view as ViewGroup;
            if (group == null)
            {
                return;
            }

            for (var i = 0; i < group.ChildCount; i++)
            {
                Walk(group.GetChildAt(i), visit);
            }
        }

        private sealed class BindingSet : IDisposable
        {
            private readonly List<IDisposable> _bindings = new List<IDisposable>();

            public void Add(IDisposable binding)
            {
                _bindings.Add(binding);
            }

            public void Dispose()
            {
                foreach (var binding in _bindings)
                {
                    binding.Dispose();
                }

                _bindings.Clear();
            }
        }
    }

    /// <summary>Follows a dotted property path from a source, telling of each change on any object along it.</summary>
    internal sealed class MvxPathObserver : IDisposable
    {
        private readonly object _source;
        private readonly string[] _parts;
        private readonly Action _changed;
        private readonly List<KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>> _subscriptions =
            new List<KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>>();
        private bool _disposed;

        public MvxPathObserver(object source, string path, Action changed)
        {
            _source = source;
            _parts = string.IsNullOrEmpty(path) || path == "." ? new string[0] : path.Split('.').Select(p => p.Trim()).ToArray();
            _changed = changed;
            Subscribe();
        }

        public bool TryGetValue(out object value)
        {
            value = _source;
            foreach (var part in _parts)
            {
                if (value == null)
                {
                    return false;
                }

                var property = FindProperty(value.GetType(), part);
                if (property == null || property.GetIndexParameters().Length > 0)
                {
                    throw new InvalidOperationException(string.Format("no property {0} on {1}", part, value.GetType().Name));
                }

                value = property.GetValue(value);
            }

            return true;
        }

        /// <summary>Sets the last property of the path, converting the value to its type; false when that cannot be done.</summary>
        public bool TrySetValue(object value)
        {
            if (_parts.Length == 0)
            {
                return false;
            }

            object owner = _source;
            for (var i = 0; i < _parts.Length - 1 && owner != null; i++)
            {
                var step = FindProperty(owner.GetType(), _parts[i]);
                owner = step == null ? null : step.GetValue(owner);
            }

            var property = owner == null ? null : FindProperty(owner.GetType(), _parts[_parts.Length - 1]);
            if (property == null || !property.CanWrite || property.SetMethod == null || !property.SetMethod.IsPublic)
            {
                return false;
            }

            object converted;
            if (!MvxTargetValues.TryConvert(value, property.PropertyType, out converted))
            {
                return false;
            }

            property.SetValue(owner, converted);
            return true;
        }

        public void Dispose()
        {
            _disposed = true;
            Unsubscribe();
        }

        internal static PropertyInfo FindProperty(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var property = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null)
                {
                    return property;
                }
            }

            return type.GetInterfaces().Select(i => i.GetProperty(name)).FirstOrDefault(p => p != null);
        }

        private void Subscribe()
        {
            Unsubscribe();
            object current = _source;
            for (var i = 0; i < _parts.Length && current != null; i++)
            {
                var notifier = current as INotifyPropertyChanged;
                if (notifier != null)
                {
                    var part = _parts[i];
                    PropertyChangedEventHandler handler = (s, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == part)
                        {
                            Device.RunOnUiThread(OnChanged);
                        }
                    };
                    notifier.PropertyChanged += handler;
                    _subscriptions.Add(new KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>(notifier, handler));
                }

                if (i < _parts.Length - 1)
                {
                    var property = FindProperty(current.GetType(), _parts[i]);
                    current = property == null ? null : property.GetValue(current);
                }
            }
        }

        private void OnChanged()
        {
            if (_disposed)
            {
                return;
            }

            Subscribe();
            _changed();
        }

        private void Unsubscribe()
        {
            foreach (var subscription in _subscriptions)
            {
                subscription.Key.PropertyChanged -= subscription.Value;
            }

            _subscriptions.Clear();
        }
    }

    internal static class MvxTargetValues
    {
        public static bool TryConvert(object value, Type type, out object converted)
        {
            converted = value;
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null)
            {
                converted = null;
                return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
            }

            if (type.IsInstanceOfType(value))
            {
                return true;
            }

            try
            {
                if (underlying == typeof(string))
                {
                    converted = Convert.ToString(value, CultureInfo.CurrentCulture);
                    return true;
                }

                var text = value as string;
                if (text != null && string.IsNullOrWhiteSpace(text) && type != underlying)
                {
                    converted = null;
                    return true;
                }

                if (underlying.IsEnum)
                {
                    converted = text != null ? Enum.Parse(underlying, text, true) : Enum.ToObject(underlying, value);
                    return true;
                }

                converted = Convert.ChangeType(value, underlying, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
            {
                return false;
            }
        }
    }

    /// <summary>One target of one view bound to a path of the data context.</summary>
    internal sealed class ViewBinding : IDisposable
    {
        private readonly View _view;
        private readonly MvxBindingDescription _description;
        private readonly object _dataContext;
        private readonly IMvxValueConverter _converter;
        private readonly MvxPathObserver _observer;
        private readonly List<Action> _detach = new List<Action>();
        private bool _updatingTarget;

        public ViewBinding(View view, MvxBindingDescription description, object dataContext)
        {
            _view = view;
            _description = description;
            _dataContext = dataContext;
            _converter = description.Converter == null ? null : MvxLayoutBinder.FindConverter(description.Converter, dataContext);

            switch (description.Target)
            {
                case "Click":
                    EventHandler click = (s, e) => Execute(null);
                    view.Click += click;
                    _detach.Add(() => view.Click -= click);
                    _observer = new MvxPathObserver(dataContext, description.Path, () => { });
                    CheckPath();
                    return;
                case "ItemClick":
                    var list = RequireView<AdapterView>();
                    EventHandler<AdapterView.ItemClickEventArgs> itemClick = (s, e) => Execute(ItemAt(list, e.Position));
                    list.ItemClick += itemClick;
                    _detach.Add(() => list.ItemClick -= itemClick);
                    _observer = new MvxPathObserver(dataContext, description.Path, () => { });
                    CheckPath();
                    return;
            }

            _observer = new MvxPathObserver(dataContext, description.Path, UpdateTarget);
            var edit = view as EditText;
            // Text is bound two-way only when no converter is named, and this stub never calls
            // ConvertBack. MvvmCross pushes edits back through the converter's ConvertBack, so a
            // converted Text binding on an EditText is one-way here only.
            if (description.Target == "Text" && edit != null && _converter == null)
            {
                EventHandler<Android.Text.AfterTextChangedEventArgs> changed = (s, e) => UpdateSource(edit.Text);
                edit.AfterTextChanged += changed;
                _detach.Add(() => edit.AfterTextChanged -= changed);
            }

            var compound = view as CompoundButton;
            // As with Text, Checked is two-way only without a converter, because this stub has no
            // ConvertBack path back to the source.
            if (description.Target == "Checked" && compound != null && _converter == null)
            {
                EventHandler<CompoundButton.CheckedChangeEventArgs> changed = (s, e) => UpdateSource(compound.Checked);
                compound.CheckedChange += changed;
                _detach.Add(() => compound.CheckedChange -= changed);
            }

            UpdateTarget();
        }

        public void Dispose()
        {
            _observer.Dispose();
            foreach (var detach in _detach)
            {
                detach();
            }

            _detach.Clear();
        }

        private T RequireView<T>() where T : View
        {
            var view = _view as T;
            if (view == null)
            {
                throw new InvalidOperationException(string.Format("{0} needs a {1}, not a {2}", _description.Target, typeof(T).Name, _view.GetType().Name));
            }

            return view;
        }

        private static object ItemAt(AdapterView list, int position)
        {
            var listView = list as ListView;
            var adapter = listView == null ? null : listView.Adapter as MvxAdapter;
            return adapter == null ? null : adapter.GetRawItem(position);
        }

        private bool CheckPath()
        {
            try
            {
                object value;
                _observer.TryGetValue(out value);
                return true;
            }
            catch (InvalidOperationException e)
            {
                MvxLayoutBinder.Warn(string.Format("{0}: {1} {2}: {3}", MvxLayoutBinder.Describe(_view), _description.Target, _description.Path, e.Message));
                return false;
            }
        }

        private void Execute(object parameter)
        {
            object value;
            if (!CheckPath() || !_observer.TryGetValue(out value))
            {
                return;
            }

            var command = value as ICommand;
            if (command == null)
            {
                MvxLayoutBinder.Warn(string.Format("{0}: {1} {2} is not a command", MvxLayoutBinder.Describe(_view), _description.Target, _description.Path));
                return;
            }

            if (command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }

        private void UpdateSource(object value)
        {
            if (_updatingTarget)
            {
                return;
            }

            if (!_observer.TrySetValue(value))
            {
                MvxLayoutBinder.Warn(string.Format("{0}: cannot set {1} from {2}", MvxLayoutBinder.Describe(_view), _description.Path, _description.Target));
            }
        }

        private void UpdateTarget()
        {
            object value;
            try
            {
                if (!_observer.TryGetValue(out value))
                {
                    value = null;
                }
            }
            catch (InvalidOperationException e)
            {
                MvxLayoutBinder.Warn(string.Format("{0}: {1} {2}: {3}", MvxLayoutBinder.Describe(_view), _description.Target, _description.Path, e.Message));
                return;
            }

            if (_converter != null)
            {
                value = _converter.Convert(value, typeof(object), _description.ConverterParameter, CultureInfo.CurrentUICulture);
                if (value == MvxBindingConstant.UnsetValue)
                {
                    return;
                }
            }

            _updatingTarget = true;
            try
            {
                SetTarget(value);
            }
            finally
            {
                _updatingTarget = false;
            }
        }

        private void SetTarget(object value)
        {
            switch (_description.Target)
            {
                case "Text":
                    var textView = _view as TextView;
                    if (textView != null)
                    {
                        textView.Text = value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
                        return;
                    }

                    break;
                case "Checked":
                    var compound = _view as CompoundButton;
                    if (compound != null)
                    {
                        compound.Checked = value is bool && (bool)value;
                        return;
                    }

                    break;
                case "ItemsSource":
                    var listView = RequireView<ListView>();
                    var adapter = listView.Adapter as MvxAdapter;
                    if (adapter == null)
                    {
                        var attributes = Layouts.AttributesOf(listView);
                        adapter = new MvxAdapter(_view.Context)
                        {
                            ItemTemplateName = Layouts.ReferenceName(attributes == null ? null : attributes.GetAttributeValue("MvxItemTemplate")),
                        };
                        listView.Adapter = adapter;
                    }

                    adapter.ItemsSource = value as IEnumerable;
                    return;
            }

            var property = MvxPathObserver.FindProperty(_view.GetType(), _description.Target);
            object converted;
            if (property != null && property.CanWrite && MvxTargetValues.TryConvert(value, property.PropertyType, out converted))
            {
                property.SetValue(_view, converted);
                return;
            }

            MvxLayoutBinder.Warn(string.Format("{0}: no target {1} on {2}", MvxLayoutBinder.Describe(_view), _description.Target, _view.GetType().Name));
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Droid.Views
{
    using Cirrious.MvvmCross.Binding.Droid.Binders;

    /// <summary>The rows of a bound list: one row a item, inflated from the item template and bound to the item.</summary>
    public class MvxAdapter : BaseAdapter
    {
        private readonly Context _context;
        private readonly List<object> _items = new List<object>();
        private readonly List<View> _rows = new List<View>();
        private readonly List<IDisposable> _rowBindings = new List<IDisposable>();
        private IEnumerable _itemsSource;

        public MvxAdapter(Context context)
        {
            _context = context;
        }

        /// <summary>The row layout's name (from MvxItemTemplate="@layout/name"); without one a row is a text view showing the item.</summary>
        public string ItemTemplateName { get; set; }

        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                if (ReferenceEquals(value, _itemsSource))
                {
                    return;
                }

                var oldNotifier = _itemsSource as INotifyCollectionChanged;
                if (oldNotifier != null)
                {
                    oldNotifier.CollectionChanged -= OnCollectionChanged;
                }

                _itemsSource = value;
                var notifier = value as INotifyCollectionChanged;
                if (notifier != null)
                {
                    notifier.CollectionChanged += OnCollectionChanged;
                }

                Refresh();
            }
        }

        public override int Count
        {
            get { return _items.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // This stub returns null for every position, unlike MvvmCross's adapter, which wraps
            // the item in a Java object. Code that needs the item must use GetRawItem, as ItemAt
            // in the binder does.
            return null;
        }

        /// <summary>The item of the row at that position.</summary>
        public object GetRawItem(int position)
        {
            return position >= 0 && position < _items.Count ? _items[position] : null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // This stub ignores convertView and parent and returns the row built ahead of time in
            // Refresh. MvvmCross's adapter instead inflates rows lazily here and reuses
            // convertView.
            return _rows[position];
        }

        /// <summary>Builds the rows again from the items (after the collection changed).</summary>
        public void Refresh()
        {
            // This stub disposes and rebuilds every row on each change and never calls
            // NotifyDataSetChanged. MvvmCross's adapter raises NotifyDataSetChanged when its items
            // source is set or its collection changes.
            foreach (var binding in _rowBindings)
            {
                binding.Dispose();
            }

            _rowBindings.Clear();
            _rows.Clear();
            _items.Clear();
            if (_itemsSource != null)
            {
                _items.AddRange(_itemsSource.Cast<object>());
            }

            foreach (var item in _items)
            {
                View row;
                if (string.IsNullOrEmpty(ItemTemplateName))
                {
                    row = new TextView(_context) { Text = item == null ? string.Empty : item.ToString() };
                }
                else
                {
                    row = Layouts.Inflate(_context, ItemTemplateName, null);
                    _rowBindings.Add(MvxLayoutBinder.Bind(row, item));
                }

                _rows.Add(row);
            }
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Device.RunOnUiThread(Refresh);
        }
    }

    /// <summary>A list bound to a collection (ItemsSource), its rows made from MvxItemTemplate.</summary>
    public class MvxListView : ListView
    {
        /// <summary>
        /// The attribute set is read only for MvxItemTemplate and is not handed to the ListView
        /// base constructor, as it is in MvvmCross's MvxListView. That class also exposes
        /// ItemsSource and ItemClick properties. This stub has neither: the binder handles those
        /// targets itself, and it accepts ItemsSource on any ListView.
        /// </summary>
        public MvxListView(Context context, IAttributeSet attrs) : base(context)
        {
            var attributes = attrs as LayoutAttributes;
            Adapter = new MvxAdapter(context)
            {
                ItemTemplateName = Layouts.ReferenceName(attributes == null ? null : attributes.GetAttributeValue("MvxItemTemplate")),
            };
        }

        public MvxListView(Context context) : this(context, null)
        {
        }
    }
}
