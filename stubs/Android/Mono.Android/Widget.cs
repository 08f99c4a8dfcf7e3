// Stand-in for Mono.Android's Android.Widget: the widgets the app's layouts use, adapters and toasts.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using StandIn;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";

        public TextView(Context context = null) : base(context) { }

        public string Text { get => text; set => text = value ?? ""; }

        internal override string Show() => Text;
    }

    public class EditText : TextView
    {
        public EditText(Context context = null) : base(context) { }
    }

    public class Button : TextView
    {
        public Button(Context context = null) : base(context) { }
    }

    public class CompoundButton : Button
    {
        public CompoundButton(Context context = null) : base(context) { }

        public bool Checked { get; set; }

        internal override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }

        internal override string Show() => (Checked ? "[x] " : "[ ] ") + Text;
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context = null) : base(context) { }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context = null) : base(context) { }
    }

    public class ImageButton : View
    {
        public ImageButton(Context context = null) : base(context) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context = null) : base(context) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context = null) : base(context) { }
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context = null) : base(context) { }

        public class ItemSelectedEventArgs : EventArgs { }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context = null) : base(context) { }

        public ArrayAdapter Adapter { get; set; }
        public int SelectedItemPosition { get; private set; }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        /// <summary>
        /// Fires ItemSelected at once on every call, even for the current position; Android posts
        /// the callback and skips it when the selection hasn't changed.
        /// </summary>
        public void SetSelection(int position)
        {
            SelectedItemPosition = position;
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs());
        }

        internal override string Show() => Adapter?.Items[SelectedItemPosition];
    }

    public class ArrayAdapter
    {
        internal List<string> Items;

        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId) =>
            new ArrayAdapter { Items = Phone.Current.Arrays[Phone.Current.Name("Array", textArrayResId)] };

        public void SetDropDownViewResource(int resource) { }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        // The device asks the adapter for its rows each time it prints them.
        public void NotifyDataSetChanged() { }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public enum ToastLength { Short }

    public class Toast
    {
        string text;

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };

        /// <summary>
        /// Logs the text instead of showing a popup on screen as Android does.
        /// </summary>
        public void Show() => Phone.Current.Log("toast: " + text);
    }
}
