// Stand-in: Android's resource inflation (no real library): builds view trees from the app's layout XML
// files (Resources/layout/<name>.axml, <name> being the constant's name in the app's Resource.Layout) and
// fills menus from Resources/menu/<name>.xml. Element names are widget class names; ids (@+id/x) are the
// app's Resource.Id constants; text, hint, visibility and checked are read; other attributes are kept on the
// view for the binding layer. Drawables and other art are not drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Stubs
{
    /// <summary>The attributes of one layout element, by local name (the XML namespace prefix is dropped).</summary>
    public sealed class LayoutAttributes : IAttributeSet
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>(StringComparer.Ordinal);

        internal LayoutAttributes(XElement element)
        {
            ElementName = element.Name.LocalName;
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                _values[attribute.Name.LocalName] = attribute.Value;
            }
        }

        /// <summary>The element's name as written in the layout (a widget class name).</summary>
        public string ElementName { get; private set; }

        /// <summary>The layout file the element came from.</summary>
        public string LayoutName { get; internal set; }

        public string GetAttributeValue(string name)
        {
            string value;
            return _values.TryGetValue(name, out value) ? value : null;
        }

        internal void Set(string name, string value)
        {
            _values[name] = value;
        }
    }

    public static class Layouts
    {
        private const int FirstGeneratedId = 0x01000000;

        private static readonly object Lock = new object();
        private static readonly ConditionalWeakTable<View, LayoutAttributes> AttributesByView = new ConditionalWeakTable<View, LayoutAttributes>();
        private static readonly Dictionary<string, int> GeneratedIds = new Dictionary<string, int>(StringComparer.Ordinal);
        private static readonly Dictionary<int, string> GeneratedNames = new Dictionary<int, string>();
        private static readonly Dictionary<string, Type> ViewTypes = new Dictionary<string, Type>(StringComparer.Ordinal);
        private static Assembly _resourcesAssembly;
        private static Dictionary<string, Dictionary<int, string>> _namesByClass;
        private static Dictionary<string, Dictionary<string, int>> _valuesByClass;
        private static string _resourcesDirectory;
        private static Dictionary<string, string> _values;

        /// <summary>The layout attributes of an inflated view, or null for a view made in code.</summary>
        public static LayoutAttributes AttributesOf(View view)
        {
            LayoutAttributes attributes;
            return view != null && AttributesByView.TryGetValue(view, out attributes) ? attributes : null;
        }

        /// <summary>The id of that name: the app's Resource.Id constant, or one given out here for ids the app does not name.</summary>
        public static int IdOf(string name)
        {
            var value = ResourceValue("Id", name);
            if (value != 0)
            {
                return value;
            }

            lock (Lock)
            {
                int id;
                if (!GeneratedIds.TryGetValue(name, out id))
                {
                    // Names missing from Resource.Id get ids counted up from 0x01000000 in
                    // first-asked order. For example, the first unknown name gets 0x01000000 and
                    // the second 0x01000001. So these ids hold only for this process.
                    id = FirstGeneratedId + GeneratedIds.Count;
                    GeneratedIds[name] = id;
                    GeneratedNames[id] = name;
                }

                return id;
            }
        }

        /// <summary>The name of a view id, or null.</summary>
        public static string IdName(int id)
        {
            var name = ResourceName("Id", id);
            if (name != null)
            {
                return name;
            }

            lock (Lock)
            {
                return GeneratedNames.TryGetValue(id, out name) ? name : null;
            }
        }

        /// <summary>The name of a constant of the app's Resource.&lt;resourceClass&gt; (Layout, Menu, Drawable...), or null.</summary>
        public static string ResourceName(string resourceClass, int value)
        {
            Dictionary<int, string> names;
            LoadResourceClasses();
            lock (Lock)
            {
                return _namesByClass.TryGetValue(resourceClass, out names) && names.TryGetValue(value, out var name) ? name : null;
            }
        }

        /// <summary>The value of a constant of the app's Resource.&lt;resourceClass&gt;, or 0.</summary>
        public static int ResourceValue(string resourceClass, string name)
        {
            Dictionary<string, int> values;
            LoadResourceClasses();
            lock (Lock)
            {
                return name != null && _valuesByClass.TryGetValue(resourceClass, out values) && values.TryGetValue(name, out var value) ? value : 0;
            }
        }

        /// <summary>The text of a value resource of that kind (string, color) in Resources/values/*.xml, or null.</summary>
        public static string Value(string kind, string name)
        {
            lock (Lock)
            {
                if (_values == null)
                {
                    _values = new Dictionary<string, string>(StringComparer.Ordinal);
                    // Only the unqualified values folder is read, so every string or color has one
                    // text. Android picks among values-<qualifier> folders by the device
                    // configuration.
                    var values = Path.Combine(ResourcesDirectory, "values");
                    if (Directory.Exists(values))
                    {
                        foreach (var file in Directory.GetFiles(values, "*.xml"))
                        {
                            foreach (var element in XDocument.Load(file).Root.Elements())
                            {
                                var key = (string)element.Attribute("name");
                                if (key != null)
                                {
                                    _values[element.Name.LocalName + "/" + key] = element.Value;
                                }
                            }
                        }
                    }
                }

                string text;
                return _values.TryGetValue(kind + "/" + name, out text) ? text : null;
            }
        }

        /// <summary>The folder that holds layout/, menu/ and values/.</summary>
        public static string ResourcesDirectory
        {
            get
            {
                if (Device.ResourcesDirectory != null)
                {
                    return Device.ResourcesDirectory;
                }

                lock (Lock)
                {
                    return _resourcesDirectory ?? (_resourcesDirectory = FindResourcesDirectory());
                }
            }
        }

        /// <summary>Device.InflateLayout: the view tree of the layout with that Resource.Layout id.</summary>
        public static View Inflate(Context context, int layoutId, ViewGroup root)
        {
            var name = ResourceName("Layout", layoutId);
            if (name == null)
            {
                throw new InvalidOperationException(string.Format("No Resource.Layout constant has the value {0}.", layoutId));
            }

            return Inflate(context, name, root);
        }

        /// <summary>The view tree of the layout file of that name; the root is not attached to the given parent.</summary>
        public static View Inflate(Context context, string layoutName, ViewGroup root)
        {
            var document = XDocument.Load(FindFile("layout", layoutName));
            var element = document.Root;
            if (element.Name.LocalName == "merge")
            {
                if (root == null)
                {
                    // Android refuses a merge layout without a parent too, but throws
                    // InflateException rather than InvalidOperationException.
                    throw new InvalidOperationException("A <merge> layout needs a parent: " + layoutName);
                }

                InflateChildren(context, element, root, layoutName);
                return root;
            }

            // For a non-merge layout the new root view is added to root whenever root is non-null,
            // and the view itself is returned. Android's inflate(int, ViewGroup) also attaches it
            // in that case, but returns the parent instead.
            return InflateElement(context, element, root, layoutName);
        }

        /// <summary>Device.InflateMenu: adds the items of the menu file of that Resource.Menu id.</summary>
        public static void InflateMenu(Context context, int menuId, IMenu menu)
        {
            var name = ResourceName("Menu", menuId);
            if (name == null)
            {
                throw new InvalidOperationException(string.Format("No Resource.Menu constant has the value {0}.", menuId));
            }

            var order = 0;
            // Items are collected from anywhere in the file, including nested submenus and groups.
            // Each goes into the one flat menu with group 0, its position as its order, and only
            // its id and title. Android builds submenus and also reads group, orderInCategory,
            // icon and the other item attributes.
            foreach (var item in XDocument.Load(FindFile("menu", name)).Descendants().Where(e => e.Name.LocalName == "item"))
            {
                var attributes = new LayoutAttributes(item);
                var id = ParseId(attributes.GetAttributeValue("id"));
                menu.Add(0, id, order++, ResolveText(attributes.GetAttributeValue("title")));
            }
        }

        /// <summary>Plain text, or the value of an @string/ resource (its name when the app has no such string).</summary>
        public static string ResolveText(string text)
        {
            if (text == null)
            {
                return null;
            }

            var slash = text.IndexOf('/');
            if (text.StartsWith("@", StringComparison.Ordinal) && text.Contains("string/") && slash > 0)
            {
                var name = text.Substring(slash + 1);
                return Value("string", name) ?? name;
            }

            return text.StartsWith("\\@", StringComparison.Ordinal) ? text.Substring(1) : text;
        }

        /// <summary>The name in a reference such as @layout/row or @+id/x.</summary>
        public static string ReferenceName(string reference)
        {
            if (string.IsNullOrEmpty(reference))
            {
                return null;
            }

            var slash = reference.IndexOf('/');
            return slash < 0 ? reference : reference.Substring(slash + 1);
        }

        private static View InflateElement(Context context, XElement element, ViewGroup parent, string layoutName)
        {
            var name = element.Name.LocalName;
            if (name == "include")
            {
                var included = Inflate(context, ReferenceName((string)element.Attributes().FirstOrDefault(a => a.Name.LocalName == "layout")), parent);
                if (included == parent)
                {
                    return null;
                }

                // Only the id and visibility written on the include tag are applied to the
                // included view. Android also lets the tag's layout_* attributes override the
                // included root's layout parameters.
                var includeAttributes = new LayoutAttributes(element);
                var includeId = includeAttributes.GetAttributeValue("id");
                if (includeId != null)
                {
                    included.Id = ParseId(includeId);
                }

                ApplyVisibility(included, includeAttributes.GetAttributeValue("visibility"));
                if (parent != null)
                {
                    parent.AddView(included);
                }

                return included;
            }

            if (name == "requestFocus")
            {
                // A requestFocus element is dropped and nothing takes focus. On Android it makes
                // its parent view request focus.
                return null;
            }

            var attributes = new LayoutAttributes(element) { LayoutName = layoutName };
            var activity = context as Activity;
            var view = activity == null ? null : activity.OnCreateView(parent, name, context, attributes);
            if (view == null)
            {
                view = CreateView(name, context, attributes);
            }

            AttributesByView.AddOrUpdate(view, attributes);
            var id = attributes.GetAttributeValue("id");
            if (id != null)
            {
                view.Id = ParseId(id);
            }

            var textView = view as TextView;
            if (textView != null)
            {
                var text = attributes.GetAttributeValue("text");
                if (text != null)
                {
                    textView.Text = ResolveText(text);
                }

                var hint = attributes.GetAttributeValue("hint");
                if (hint != null)
                {
                    textView.Hint = ResolveText(hint);
                }
            }

            var compound = view as CompoundButton;
            if (compound != null && attributes.GetAttributeValue("checked") == "true")
            {
                compound.Checked = true;
            }

            ApplyVisibility(view, attributes.GetAttributeValue("visibility"));
            if (parent != null)
            {
                parent.AddView(view);
            }

            var group = view as ViewGroup;
            if (group != null)
            {
                InflateChildren(context, element, group, layoutName);
            }

            return view;
        }

        private static void InflateChildren(Context context, XElement element, ViewGroup parent, string layoutName)
        {
            foreach (var child in element.Elements())
            {
                InflateElement(context, child, parent, layoutName);
            }
        }

        private static void ApplyVisibility(View view, string visibility)
        {
            switch (visibility)
            {
                case "gone":
                    view.Visibility = ViewStates.Gone;
                    break;
                case "invisible":
                    view.Visibility = ViewStates.Invisible;
                    break;
                case "visible":
                    view.Visibility = ViewStates.Visible;
                    break;
            }
        }

        private static int ParseId(string reference)
        {
            var name = ReferenceName(reference);
            return name == null ? 0 : IdOf(name);
        }

        /// <summary>
        /// The widget of that element name (a dotted name counts by its last part): a View class of that name with
        /// a (Context, IAttributeSet) or (Context) constructor, Android's own widgets first; otherwise a plain frame.
        /// </summary>
        private static View CreateView(string elementName, Context context, LayoutAttributes attributes)
        {
            var simpleName = elementName.Substring(elementName.LastIndexOf('.') + 1);
            var type = FindViewType(simpleName);
            if (type == null)
            {
                // An element naming no known view class becomes an empty FrameLayout. Its children
                // are still inflated into it because it is a ViewGroup. Android fails the
                // inflation with an InflateException instead.
                return new FrameLayout(context);
            }

            var withAttributes = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            if (withAttributes != null)
            {
                return (View)withAttributes.Invoke(new object[] { context, attributes });
            }

            // This fallback is only reached for classes FindViewType accepted, which requires a
            // (Context) constructor when there is no (Context, IAttributeSet) one. Android's
            // inflater calls only the two-argument constructor.
            return (View)type.GetConstructor(new[] { typeof(Context) }).Invoke(new object[] { context });
        }

        private static Type FindViewType(string simpleName)
        {
            lock (Lock)
            {
                Type type;
                if (ViewTypes.TryGetValue(simpleName, out type))
                {
                    return type;
                }

                var own = typeof(View).Assembly;
                var candidates = new[] { own }.Concat(AppDomain.CurrentDomain.GetAssemblies().Where(a => a != own && !a.IsDynamic));
                foreach (var assembly in candidates)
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

                    type = types.FirstOrDefault(t => t.Name == simpleName && t.IsPublic && !t.IsAbstract && typeof(View).IsAssignableFrom(t)
                        && (t.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) }) != null || t.GetConstructor(new[] { typeof(Context) }) != null)
                        && (assembly != own || t.Namespace == "Android.Widget" || t.Namespace == "Android.Views" || t.Namespace == "Android.Webkit"));
                    if (type != null)
                    {
                        break;
                    }
                }

                ViewTypes[simpleName] = type;
                return type;
            }
        }

        private static void LoadResourceClasses()
        {
            var assembly = Device.AppAssembly;
            lock (Lock)
            {
                if (_namesByClass != null && _resourcesAssembly == assembly)
                {
                    return;
                }

                _resourcesAssembly = assembly;
                _namesByClass = new Dictionary<string, Dictionary<int, string>>();
                _valuesByClass = new Dictionary<string, Dictionary<string, int>>();
                var resource = assembly == null ? null : assembly.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
                if (resource == null)
                {
                    return;
                }

                foreach (var nested in resource.GetNestedTypes())
                {
                    var names = new Dictionary<int, string>();
                    var values = new Dictionary<string, int>(StringComparer.Ordinal);
                    foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    {
                        var value = (int)field.GetValue(null);
                        values[field.Name] = value;
                        if (!names.ContainsKey(value))
                        {
                            names[value] = field.Name;
                        }
                    }

                    _namesByClass[nested.Name] = names;
                    _valuesByClass[nested.Name] = values;
                }
            }
        }

        private static string FindFile(string kind, string name)
        {
            var directory = Path.Combine(ResourcesDirectory, kind);
            if (Directory.Exists(directory))
            {
                foreach (var extension in new[] { ".axml", ".xml" })
                {
                    var path = Path.Combine(directory, name + extension);
                    if (File.Exists(path))
                    {
                        return path;
                    }
                }

                // When neither name.axml nor name.xml exists, any file whose name matches without
                // extension and ignoring case is accepted. Android resource names are matched
                // exactly.
                var match = Directory.GetFiles(directory).FirstOrDefault(f =>
                    string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase));
                if (match != null)
                {
                    return match;
                }
            }

            throw new FileNotFoundException(string.Format("No {0} file {1}.axml in {2}", kind, name, directory));
        }

        /// <summary>Resources/ next to the program, else the Resources/ of the app's project (a folder holding &lt;AppAssembly&gt;.csproj) above it or the working folder.</summary>
        private static string FindResourcesDirectory()
        {
            var local = Path.Combine(AppContext.BaseDirectory, "Resources");
            if (Directory.Exists(Path.Combine(local, "layout")))
            {
                return local;
            }

            var project = (Device.AppAssembly == null ? "Lorvonia.AppAndroid" : Device.AppAssembly.GetName().Name) + ".csproj";
            foreach (var start in new[] { AppContext.BaseDirectory, Environment.CurrentDirectory })
            {
                for (var directory = new DirectoryInfo(start); directory != null; directory = directory.Parent)
                {
                    foreach (var candidate in new[] { directory }.Concat(SafeSubdirectories(directory)))
                    {
                        if (File.Exists(Path.Combine(candidate.FullName, project)) && Directory.Exists(Path.Combine(candidate.FullName, "Resources")))
                        {
                            return Path.Combine(candidate.FullName, "Resources");
                        }
                    }
                }
            }

            return local;
        }

        private static IEnumerable<DirectoryInfo> SafeSubdirectories(DirectoryInfo directory)
        {
            try
            {
                return directory.GetDirectories();
            }
            catch (Exception)
            {
                return Enumerable.Empty<DirectoryInfo>();
            }
        }
    }
}
