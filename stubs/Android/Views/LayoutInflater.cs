// Stand-in of Android's LayoutInflater: reads Resources/layout/NAME.xml from the app folder and builds the view tree by class name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        public const string AndroidNamespace = "http://schemas.android.com/apk/res/android";

        public interface IFactory : Android.Runtime.IJavaObject
        {
            View OnCreateView(string name, Context context, IAttributeSet attrs);
        }

        private static readonly string[] WidgetNamespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };
        private static readonly Dictionary<string, Type> TypeCache = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        public LayoutInflater(Context context) { Context = context; }

        public Context Context { get; private set; }
        public IFactory Factory { get; set; }

        public static LayoutInflater From(Context context) { return new LayoutInflater(context); }
        public static LayoutInflater FromContext(Context context) { return From(context); }
        public virtual LayoutInflater CloneInContext(Context newContext) { return new LayoutInflater(newContext) { Factory = Factory }; }

        public View Inflate(int resource, ViewGroup root) { return Inflate(resource, root, root != null); }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var element = Load(resource);
            if (element.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                    throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                InflateChildren(element, root);
                return root;
            }
            var view = CreateView(element, root);
            if (view is ViewGroup)
                InflateChildren(element, (ViewGroup)view);
            view.FinishInflate();
            if (root != null)
                view.LayoutParameters = root.GenerateLayoutParams(view.Attributes);
            if (root != null && attachToRoot)
            {
                root.AddView(view, view.LayoutParameters);
                return root;
            }
            return view;
        }

        /// <summary>
        /// Reads plain XML text from the app folder by entry name; Android reads compiled binary
        /// XML from the package resources.
        /// </summary>
        private XElement Load(int resource)
        {
            var name = Context.Resources.GetResourceEntryName(resource);
            var path = System.IO.Path.Combine(HostDevice.AppDirectory ?? string.Empty, "Resources", "layout", name + ".xml");
            if (!File.Exists(path))
                throw new InflateException("Binary XML file: layout " + name + " not found at " + path);
            return XDocument.Load(path).Root;
        }

        private void InflateChildren(XElement parentElement, ViewGroup parent)
        {
            foreach (var element in parentElement.Elements())
            {
                if (element.Name.LocalName == "include")
                {
                    var layout = (string)element.Attribute("layout");
                    var id = Context.Resources.GetIdentifier(layout.Substring(layout.IndexOf('/') + 1), "layout", Context.PackageName);
                    if (Load(id).Name.LocalName == "merge")
                    {
                        Inflate(id, parent, true);
                        continue;
                    }
                    // Only android:id from the include tag is applied here. Android also applies
                    // the include tag's layout_* attributes and its visibility to the included
                    // view.
                    var included = Inflate(id, parent, false);
                    var includeAttrs = new XmlAttributeSet(element);
                    var includeId = ResolveId(Context, includeAttrs.GetAttributeValue(AndroidNamespace, "id"));
                    if (includeId != 0)
                        included.Id = includeId;
                    parent.AddView(included);
                    continue;
                }
                // Skipped in this stub; Android makes the enclosing view request focus.
                if (element.Name.LocalName == "requestFocus")
                    continue;
                var view = CreateView(element, parent);
                if (view is ViewGroup)
                    InflateChildren(element, (ViewGroup)view);
                parent.AddView(view, parent.GenerateLayoutParams(view.Attributes));
                // FinishInflate runs after the view is added to its parent. Android calls
                // onFinishInflate once a view's own children are inflated, before the view is
                // added.
                view.FinishInflate();
            }
        }

        private View CreateView(XElement element, ViewGroup parent)
        {
            var name = element.Name.LocalName;
            if (name == "view")
                name = (string)element.Attribute("class");
            var attrs = new XmlAttributeSet(element);
            View view = null;
            if (Factory != null)
                view = Factory.OnCreateView(name, Context, attrs);
            if (view == null)
            {
                var type = FindViewType(name);
                if (type == null)
                    throw new InflateException("Binary XML file: error inflating class " + name);
                var ctor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Context), typeof(IAttributeSet) }, null);
                if (ctor == null)
                    throw new InflateException("Binary XML file: class " + name + " has no (Context, IAttributeSet) constructor");
                try
                {
                    view = (View)ctor.Invoke(new object[] { Context, attrs });
                }
                catch (TargetInvocationException e)
                {
                    throw new InflateException("Binary XML file: error inflating class " + name, e.InnerException);
                }
            }
            ApplyAttributes(view, attrs);
            return view;
        }

        private void ApplyAttributes(View view, XmlAttributeSet attrs)
        {
            var id = ResolveId(Context, attrs.GetAttributeValue(AndroidNamespace, "id"));
            if (id != 0)
                view.Id = id;
            var tag = attrs.GetAttributeValue(AndroidNamespace, "tag");
            if (tag != null)
                view.Tag = new Java.Lang.String(ResolveString(Context, tag));
            switch (attrs.GetAttributeValue(AndroidNamespace, "visibility"))
            {
                case "gone": view.Visibility = ViewStates.Gone; break;
                case "invisible": view.Visibility = ViewStates.Invisible; break;
            }
            if (attrs.GetAttributeValue(AndroidNamespace, "enabled") == "false")
                view.Enabled = false;
            if (attrs.GetAttributeValue(AndroidNamespace, "clickable") == "true")
                view.Clickable = true;
        }

        public static int ResolveId(Context context, string value)
        {
            if (string.IsNullOrEmpty(value) || !value.StartsWith("@"))
                return 0;
            var name = value.Substring(value.IndexOf('/') + 1);
            // Framework ids such as @android:id/... give 0 in this stub, so no id is set; Android
            // resolves them to the platform's ids.
            if (value.StartsWith("@android:"))
                return 0;
            return context.Resources.GetIdentifier(name, "id", context.PackageName);
        }

        public static string ResolveString(Context context, string value)
        {
            if (value != null && value.StartsWith("@string/"))
            {
                var id = context.Resources.GetIdentifier(value.Substring(8), "string", context.PackageName);
                return id == 0 ? value : context.Resources.GetString(id);
            }
            return value;
        }

        public static Type FindViewType(string name)
        {
            lock (TypeCache)
            {
                Type found;
                if (TypeCache.TryGetValue(name, out found))
                    return found;
                var candidates = name.Contains('.') ? new[] { name } : WidgetNamespaces.Select(ns => ns + name).ToArray();
                foreach (var candidate in candidates)
                {
                    foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        // Type names match without regard to case here, and so do cache keys;
                        // Android matches class names case-sensitively.
                        found = assembly.GetType(candidate, false, true);
                        if (found != null && typeof(View).IsAssignableFrom(found))
                            break;
                        found = null;
                    }
                    if (found != null)
                        break;
                }
                TypeCache[name] = found;
                return found;
            }
        }
    }

    public class InflateException : Exception
    {
        public InflateException(string message) : base(message) { }
        public InflateException(string message, Exception inner) : base(message, inner) { }
    }
}

namespace Android.Util
{
    public interface IAttributeSet : Android.Runtime.IJavaObject
    {
        int AttributeCount { get; }
        string GetAttributeName(int index);
        string GetAttributeValue(int index);
        string GetAttributeValue(string namespaceURI, string name);
    }

    public sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        private readonly List<System.Xml.Linq.XAttribute> _attributes;

        public XmlAttributeSet(System.Xml.Linq.XElement element)
        {
            Element = element;
            _attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToList();
        }

        public System.Xml.Linq.XElement Element { get; private set; }
        public int AttributeCount { get { return _attributes.Count; } }
        public string GetAttributeName(int index) { return _attributes[index].Name.LocalName; }
        public string GetAttributeValue(int index) { return _attributes[index].Value; }

        public string GetAttributeValue(string namespaceURI, string name)
        {
            var a = _attributes.FirstOrDefault(x => x.Name.LocalName == name && (namespaceURI == null || x.Name.NamespaceName == namespaceURI));
            if (a == null && namespaceURI != null && namespaceURI != Android.Views.LayoutInflater.AndroidNamespace)
                a = _attributes.FirstOrDefault(x => x.Name.LocalName == name && x.Name.NamespaceName != string.Empty && x.Name.NamespaceName != Android.Views.LayoutInflater.AndroidNamespace);
            return a == null ? null : a.Value;
        }

        public string GetAttributeValue(string name) { return GetAttributeValue(null, name); }
    }
}
