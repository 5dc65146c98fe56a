// Stand-in for Android.Views and Android.Widget (Mono.Android): a tree of views that keeps its state; layouts are
// inflated from the app's layout XML (embedded under Resources/layout) through its Resource.Layout/Resource.Id ids.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4 }

    public class View : Java.Lang.Object
    {
        internal readonly List<View> Children = new List<View>();
        internal int Id;
        internal int Background;

        public View(Context context) { }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ViewStates Visibility { get; set; }

        public Java.Lang.Object Tag { get; set; }

        public View FindViewById(int id)
        {
            // A view built without an id has Id 0 here, so looking up 0 finds the first such view,
            // whereas Android views default to NO_ID (-1) and a search for -1 gives null.
            if (Id == id) return this;
            foreach (var child in Children)
                if (child.FindViewById(id) is View found) return found;
            return null;
        }

        public static View Inflate(Context context, int resource, ViewGroup root) => LayoutInflater.From(context).Inflate(resource, root, root != null);

        public void SetBackgroundColor(Android.Graphics.Color color) => Background = color;

        public void SetBackgroundResource(int resid) => Background = resid;
    }

    public abstract class ViewGroup : View
    {
        protected ViewGroup(Context context) : base(context) { }
    }

    internal sealed class Layout : ViewGroup
    {
        internal Layout(Context context) : base(context) { }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        LayoutInflater(Context context) => this.context = context;

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var (assembly, name) = Find("Layout", resource);
            var file = assembly.GetManifestResourceNames().First(n => n.EndsWith("layout/" + name + ".xml") || n.EndsWith("layout." + name + ".xml"));
            XElement xml;
            using (var s = assembly.GetManifestResourceStream(file)) xml = XElement.Load(s);
            // A merge layout is added to root even when attachToRoot is false, and a null root
            // throws NullReferenceException, whereas Android throws InflateException unless a root
            // is given and attachToRoot is true.
            if (xml.Name.LocalName == "merge")
            {
                foreach (var e in xml.Elements()) root.Children.Add(Build(assembly, e));
                return root;
            }
            var view = Build(assembly, xml);
            if (attachToRoot) { root.Children.Add(view); return root; }
            return view;
        }

        View Build(Assembly assembly, XElement e)
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            View view;
            switch (e.Name.LocalName)
            {
                // The text attribute is kept as written, so a reference such as @string/title is
                // not resolved the way Android resolves it.
                case "TextView": view = new Android.Widget.TextView(context) { Text = (string)e.Attribute(android + "text") }; break;
                case "LinearLayout": view = new Android.Widget.LinearLayout(context); break;
                case "View": view = new View(context); break;
                // Any other tag, such as Button, becomes a plain ViewGroup with no widget
                // behaviour, whereas Android creates the class the tag names and throws
                // InflateException when it cannot.
                default: view = new Layout(context); break;
            }
            var id = (string)e.Attribute(android + "id");
            if (id != null) view.Id = Find("Id", id.Substring(id.IndexOf('/') + 1), assembly);
            foreach (var child in e.Elements()) view.Children.Add(Build(assembly, child));
            return view;
        }

        static IEnumerable<(Assembly, FieldInfo)> Fields(string kind)
        {
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException) { continue; }
                foreach (var t in types)
                    if (t.Name == kind && t.DeclaringType?.Name == "Resource")
                        foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
                            yield return (a, f);
            }
        }

        static (Assembly, string) Find(string kind, int id)
        {
            foreach (var (a, f) in Fields(kind))
                if (f.GetValue(null) is int v && v == id) return (a, f.Name);
            throw new InvalidOperationException("Resource not found: " + id);
        }

        static int Find(string kind, string name, Assembly assembly)
            => Fields(kind).Where(x => x.Item1 == assembly && x.Item2.Name == name).Select(x => (int)x.Item2.GetValue(null)).First();
    }
}

namespace Android.Widget
{
    using Android.Views;

    public enum Orientation { Horizontal = 0 }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }

        public string Text { get; set; }
        public float TextSize { get; set; }
        public Android.Graphics.Typeface Typeface { get; set; }
        internal bool AllCaps;
        internal Android.Graphics.TypefaceStyle Style;

        public void SetAllCaps(bool allCaps) => AllCaps = allCaps;

        public void SetTextSize(Android.Util.ComplexUnitType unit, float size) => TextSize = size;

        public void SetTypeface(Android.Graphics.Typeface tf, Android.Graphics.TypefaceStyle style)
        {
            Typeface = tf;
            Style = style;
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public Orientation Orientation { get; set; }
    }

    public enum ToastLength { Short = 0 }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) => this.text = text;

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show() => Console.WriteLine("[toast] " + text);
    }

    public class ArrayAdapter : Java.Lang.Object
    {
        internal readonly Context Context;
        internal readonly List<Java.Lang.Object> Items = new List<Java.Lang.Object>();

        public ArrayAdapter(Context context, int textViewResourceId) => Context = context;

        public virtual View GetView(int position, View convertView, ViewGroup parent) => null;

        public Java.Lang.Object GetItem(int position) => Items[position];

        public int Count => Items.Count;

        public void Add(Java.Lang.Object item) => Items.Add(item);

        public void Clear() => Items.Clear();
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }

        public interface IOnItemClickListener : IJavaObject
        {
            void OnItemClick(AdapterView parent, View view, int position, long id);
        }
    }
}
