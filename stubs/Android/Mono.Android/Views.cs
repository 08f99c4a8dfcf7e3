// Stand-in for Mono.Android's Android.Views: the view tree, layout inflation, window and keys.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using StandIn;

namespace Android.Views
{
    public enum ViewStates { Visible, Invisible, Gone }

    public enum WindowFeatures { NoTitle }

    public enum SoftInput { StateHidden }

    public enum Keycode { Back }

    public class KeyEvent { }

    public interface IViewParent { }

    public class Window
    {
        public bool RequestFeature(WindowFeatures featureId) => true;

        public void SetSoftInputMode(SoftInput mode) { }
    }

    public class View : Java.Lang.Object
    {
        public View(Context context = null) { Context = context; }

        public Context Context { get; internal set; }
        internal int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public IViewParent Parent { get; internal set; }
        /// <summary>
        /// Gives the view itself, whereas Android gives the window's binder token, or null when the
        /// view is not attached.
        /// </summary>
        public object WindowToken => this;

        public event EventHandler Click;

        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        /// <summary>
        /// SetY and the background setter below do nothing, whereas Android moves and paints the
        /// view.
        /// </summary>
        public void SetY(float y) { }

        public void SetBackgroundColor(Android.Graphics.Color color) { }

        internal virtual View Find(int id) => Id == id ? this : null;

        internal virtual void PerformClick() => Click?.Invoke(this, EventArgs.Empty);

        // What the device prints of the view beside its id and kind; null for none.
        internal virtual string Show() => null;
    }

    public class ViewGroup : View, IViewParent
    {
        public ViewGroup(Context context = null) : base(context) { }

        internal readonly List<View> Children = new List<View>();

        /// <summary>
        /// A child that already has a parent is added again without complaint; Android throws in
        /// that case.
        /// </summary>
        public void AddView(View child)
        {
            child.Parent = this;
            Children.Add(child);
        }

        internal override View Find(int id) => base.Find(id) ?? Children.Select(child => child.Find(id)).FirstOrDefault(view => view != null);
    }

    // Reads Resources/layout/NAME.axml of the app: the element gives the view class, @+id/x the app's id.
    public class LayoutInflater
    {
        readonly Context context;

        internal LayoutInflater(Context context) { this.context = context; }

        /// <summary>
        /// root and attachToRoot are ignored, so the view is never added to root; Android adds it
        /// when attachToRoot is true.
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot = false)
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", "layout", Phone.Current.Name("Layout", resource) + ".axml");
            return Create(XElement.Load(file));
        }

        View Create(XElement element)
        {
            var kind = element.Name.LocalName;
            var type = typeof(View).Assembly.GetTypes().First(t => typeof(View).IsAssignableFrom(t) && (kind.Contains('.') ? t.FullName.Equals(kind, StringComparison.OrdinalIgnoreCase) : t.Name == kind));
            var view = (View)Activator.CreateInstance(type, context);
            var android = XNamespace.Get("http://schemas.android.com/apk/res/android");
            var id = (string)element.Attribute(android + "id");
            if (id != null)
                view.Id = Phone.Current.Id(id.Substring(id.IndexOf('/') + 1));
            if (view is Android.Widget.TextView text)
                text.Text = (string)element.Attribute(android + "text");
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Create(child));
            return view;
        }
    }
}

namespace Android.Views.InputMethods
{
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(object windowToken, int flags) => true;
    }
}
