/*
 * Shows past transactions as rows in a SwipeListView, with alternating row colours. Each row shows
 * where the purchase was made (webshop or store), its date and its value in Dutch currency format.
 * GetView reuses recycled row views and fills them from the list copied in the constructor. It
 * keeps one click handler per view in a dictionary, so a reused row loses the handler of the
 * transaction it showed before. Clicking a row with a nonzero value stores the row's webshop flag
 * in shared settings and then forwards the row position to the list's OnClickBackView, and
 * OrderDetail hands that flag to the detail fetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using FortySevenDeg.SwipeListView;
using TalteZa.Common.Models.Models;
using LoyaltyApp.Common;
using Android.OS;
using System.Globalization;

namespace LoyaltyApp.Droid
{
	public class OrderAdapter : BaseAdapter<Transaction>
	{
		/// <summary>
		/// Copied with ToList in the constructor, so later changes to the passed sequence are not
		/// seen; row positions index straight into this list.
		/// </summary>
		public readonly List<Transaction> data;
		readonly Activity context;
		/// <summary>
		/// Maps each row view to the handler now attached to it, so the handler can be detached
		/// when the view is reused for another position.
		/// </summary>
		readonly Dictionary<View, EventHandler> clicks = new Dictionary<View, EventHandler>();

		public OrderAdapter(Activity activity, IEnumerable<Transaction> transactions)
		{
			data = transactions.ToList();
			context = activity;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

        public override Transaction this[int index]
        {
			get{ return data[index]; }
		}

		public override int Count
		{
			get { return data.Count; }
		}

		/// <summary>
		/// Redraws the list from data; any exception raised by the notification is discarded.
		/// </summary>
		public void RemoveView(int position)
		{
			try
			{
				this.NotifyDataSetChanged();
			}
			catch (Exception)
			{
			}

		}
		#region implemented abstract members of BaseAdapter
		public override View GetView(int position, View convertView, ViewGroup parent)
		{

			View view = convertView;

			if (view == null)
			{
				view = context.LayoutInflater.Inflate(Resource.Layout.OrderRow, null);
			}

			LinearLayout line = view.FindViewById<LinearLayout>(Resource.Id.line);

			#region Sets colour for every other line
			// Position 0 gives (0+1)%2 = 1, so the first, third and fifth rows get the faint teal
			// tint (alpha 20 of 255) and the others are transparent. Both branches set a colour,
			// so a recycled row never keeps the wrong one.
			if ((position + 1) % 2 != 0)
			{
				line.SetBackgroundColor(new Android.Graphics.Color(118, 185, 175, 20));
			}
			else
			{
				line.SetBackgroundColor(Android.Graphics.Color.Transparent);
			}
			#endregion Sets colour for every other line

			// Recycle row.
			((SwipeListView)parent).Recycle(view, position);

			#region Get Transaction from DataList and Set Data
			// Populate row view.
			Transaction item = data[position];

			// Initialize text views.
			TextView txtDate = view.FindViewById<TextView>(Resource.Id.txtDate);
			TextView txtPrijs = view.FindViewById<TextView>(Resource.Id.txtPrijs);
			TextView txtType = view.FindViewById<TextView>(Resource.Id.txtType);

           

            // Cashier must be non-null. A case-insensitive "web" anywhere in it, for example
            // "WebKassa", marks a webshop purchase, and the same test sets isWebshop for the
            // click.
            txtType.Text = item.Cashier.ToLower().Contains("web") ? "Aankoop via webshop" : "Aankoop in winkel";

            var isWebshop = item.Cashier.ToLower().Contains("web");

            txtDate.Text = string.Format("{0}: {1}", "Datum", item.TransactionDate);

            // The stored value is divided by 100 before it is formatted as nl-NL currency.
            var transactionValue = item.TransactionValue / 100;
            txtPrijs.Text = transactionValue.ToString("C", CultureInfo.CreateSpecificCulture("nl-NL"));

            #endregion Get Transaction from DataList and Set Data

            #region Handle Clicked

            // A recycled row drops the handler of the row it was before.
            if (clicks.TryGetValue(view, out var oldClick))
                view.Click -= oldClick;
            // Zero-value rows get no new handler, and the old one was removed above, so they do
            // nothing when clicked.
            if(item.TransactionValue != 0)
            {	              
                // The lambda captures this call's position and isWebshop, so each handler matches
                // the row the view now shows. The flag is written before OnClickBackView so the
                // detail screen fetches from the right source.
                clicks[view] = (sender, e) => {
                    AppSettings.talreDex.Item.WebShop = isWebshop;
                    ((ISwipeListViewListener)parent).OnClickBackView(position);
                };
                view.Click += clicks[view];
            }
            #endregion Handle Clicked

            return view;
		}
		#endregion
	}

	#region Order Detail
	public class OrderDetail
	{
        public static IEnumerable<TransactionDetail> GetTransactionDetailData(String transactionId, bool web)
        {
            
            // Passes the id and the webshop flag through to the web service unchanged.
            return Common.Webservice.GetTransactionDetail(transactionId,web);
        }

    }

    #endregion
}
