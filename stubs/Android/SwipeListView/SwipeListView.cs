// Stand-in for FortySevenDeg's SwipeListView: a list that takes its rows from its adapter and raises
// a back-view click for the row an adapter hands to it.
using System;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace FortySevenDeg.SwipeListView
{
    public interface ISwipeListViewListener
    {
        void OnClickBackView(int position);
    }

    public class SwipeListViewClickedEventArgs : EventArgs
    {
        public int Position { get; set; }
    }

    public class SwipeListViewDismissedEventArgs : EventArgs { }

    public class SwipeListView : ViewGroup, ISwipeListViewListener
    {
        public SwipeListView(Context context = null) : base(context) { }

        public BaseAdapter Adapter { get; set; }

        public event EventHandler<SwipeListViewClickedEventArgs> BackViewClicked;

        public void Recycle(View convertView, int position) { }

        public void OnClickBackView(int position) => BackViewClicked?.Invoke(this, new SwipeListViewClickedEventArgs { Position = position });
    }
}
