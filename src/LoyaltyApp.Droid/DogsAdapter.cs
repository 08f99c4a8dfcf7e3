/*
 * Adapts a list of MessageModel items to the rows of a SwipeListView. The constructor copies the
 * messages into a list, and Count and the indexer read from it. GetView fills a package_row view
 * with each message's date, title and text. Item ids are simply the positions.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using FortySevenDeg.SwipeListView;
using TalteZa.Common.Models.Models;

namespace LoyaltyApp.Droid
{
	public class DogsAdapter : BaseAdapter<MessageModel>
	{
		public readonly List<MessageModel> data;
		readonly Activity context;

		public DogsAdapter(Activity activity, IEnumerable<MessageModel> messages)
		{
			data = messages.ToList();
			context = activity;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override MessageModel this[int index]
		{
			get { return data[index]; }
		}

		public override int Count
		{
			get { return data.Count; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			// A row is inflated only when no reusable view is passed in. The parent must be a
			// SwipeListView, because the cast below throws InvalidCastException for any other
			// parent.
			View view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.package_row, null);

			// Recycle row.
			((SwipeListView)parent).Recycle(view, position);

			MessageModel item = data[position];
			view.FindViewById<TextView>(Resource.Id.txtDate).Text = item.Date.ToString("dd-MM-yyyy HH:mm");
			view.FindViewById<TextView>(Resource.Id.txtTitle).Text = item.Title;
			view.FindViewById<TextView>(Resource.Id.text).Text = item.Text;

			return view;
		}
	}
}
