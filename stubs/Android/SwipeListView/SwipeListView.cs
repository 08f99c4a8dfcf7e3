// Stand-in for FortySevenDeg's SwipeListView: a list that takes its rows from its adapter and raises
// a back-view click for the row an adapter hands to it. Each time the device prints it, it lays its rows
// out again, as scrolling does, handing the adapter each row's old view to fill anew.
using System;
using System.Collections.Generic;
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

        BaseAdapter adapter;
        internal readonly List<View> Rows = new List<View>();

        public BaseAdapter Adapter { get => adapter; set { adapter = value; Rows.Clear(); } }

        public event EventHandler<SwipeListViewClickedEventArgs> BackViewClicked;

        /// <summary>
        /// Does nothing here, unlike SwipeListView, which resets the row view's swipe state.
        /// </summary>
        public void Recycle(View convertView, int position) { }

        internal List<View> LayOut()
        {
            var old = new List<View>(Rows);
            Rows.Clear();
            for (var i = 0; i < (adapter?.Count ?? 0); i++)
                Rows.Add(adapter.GetView(i, i < old.Count ? old[i] : null, this));
            return Rows;
        }

        public void OnClickBackView(int position) => BackViewClicked?.Invoke(this, new SwipeListViewClickedEventArgs { Position = position });
    }
}
