/*
 * Shows the lines of one transaction in a SwipeListView, with alternating row colours. Each row
 * shows an item description or a shipping-cost label, its unit price and, when there is one, its
 * discount, with amounts in Dutch currency format. GetView reuses recycled views and fills them
 * from the list copied at construction. Every visible field is set on every call, so a reused view
 * never keeps data from the row it showed before. As in the order list, a dictionary holds one
 * click handler per view and swaps it out on reuse. Each click forwards the row position to the
 * parent's OnClickBackView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using FortySevenDeg.SwipeListView;
using LoyaltyApp.Common;
using TalteZa.Common.Models.Models;
using Android.OS;
using Android.Graphics;
using System.Globalization;
using System.Collections;

namespace LoyaltyApp.Droid
{
	public class OrderDetailAdapter : BaseAdapter<TransactionDetail>
	{
		public readonly List<TransactionDetail> data;
		readonly Activity context;
		/// <summary>
		/// Holds the handler now attached to each row view, so the handler can be removed before
		/// the view is reused for another position.
		/// </summary>
		readonly Dictionary<View, EventHandler> clicks = new Dictionary<View, EventHandler>();

		public OrderDetailAdapter(Activity activity, IEnumerable<TransactionDetail> details)
		{
			data = details.ToList();
			context = activity;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override TransactionDetail this[int index]
		{
			get { return data[index]; }
		}

		public override int Count
		{
			get { return data.Count; }
		}

		/// <summary>
		/// Redraws the list from data; any exception thrown while notifying is discarded.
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
				// The parent must be a SwipeListView, because the cast below fails for any other
				// list.
				view = context.LayoutInflater.Inflate(Resource.Layout.OrderDetailRow, null);
			}

			// Recycle row.
			((SwipeListView)parent).Recycle(view, position);

			// Populate row view.
			TransactionDetail item = data[position];

			LinearLayout line = view.FindViewById<LinearLayout>(Resource.Id.line);

            #region Sets colour for every other line
            // Initialize and feed line view.
            if ((position + 1) % 2 != 0)
			{
				// Even positions (the first, third and later rows) get the faint tint, and the
				// rest are set to transparent explicitly so a recycled row does not keep the tint.
				line.SetBackgroundColor(new Android.Graphics.Color(118, 185, 175, 20));
			}
			else
			{
				line.SetBackgroundColor(Android.Graphics.Color.Transparent);
			}
            #endregion Sets colour for every other line

            // Initialize text views.
            TextView txtNaam = view.FindViewById<TextView>(Resource.Id.txtNaam);
            TextView txtPrijs = view.FindViewById<TextView>(Resource.Id.txtPrijs);
            TextView txtKorting = view.FindViewById<TextView>(Resource.Id.txtKorting);
            // ItemId must be non-null. An id of "verzend" in any letter case marks the shipping
            // line, which shows a fixed label instead of brand, category, colour and size.
            if(item.ItemId.ToLower() != "verzend")
            {
                txtNaam.Text = string.Format(" {0} {1} kleur: {2} maat: {3}",
                                               item.Brandname, item.Categoryname,
                                               item.ColorName,
                                               item.Size);
                
            }
            else
            {
                txtNaam.Text = string.Format(" {0}", "Verzendkosten");
            }
                      

            // Stored prices are divided by 100 before nl-NL currency formatting.
            var unitPrice = item.UntiPrice / 100;
            txtPrijs.Text = string.Format("{0}: {1}", "Bedrag", unitPrice.ToString("C", CultureInfo.CreateSpecificCulture("nl-NL")));
			      
			// The discount line is shown only when the text form is neither empty nor "0" and the
			// divided amount is also nonzero. In every other case it is Invisible, which keeps its
			// space in the row layout, unlike Gone.
			if (!string.IsNullOrEmpty(item.DiscountPriceStr) && item.DiscountPriceStr != "0")
			{
				var korting = item.DiscountPrice / 100;
				if (korting != 0)
				{
					txtKorting.Visibility = ViewStates.Visible;
					txtKorting.Text = string.Format("{0}: {1}", "Korting", korting.ToString("C", CultureInfo.CreateSpecificCulture("nl-NL")));
				}
				else
				{
					txtKorting.Visibility = ViewStates.Invisible;
				}
			}
			else
			{
				txtKorting.Visibility = ViewStates.Invisible;
			}

			#region Handle Clicked
			// A recycled row drops the handler of the row it was before.
			if (clicks.TryGetValue(view, out var oldClick))
				view.Click -= oldClick;
			// The handler is attached on every row, whatever the amount, and only passes on the
			// captured position.
			clicks[view] = (sender, e) => {

				((ISwipeListViewListener)parent).OnClickBackView(position);
			};
			view.Click += clicks[view];
			#endregion Handle Clicked

			return view;
		}
		#endregion
	}
}
