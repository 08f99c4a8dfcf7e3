/*
 * Lists the user's orders in a swipe list, with a menu tray on the right that the menu button
 * toggles and a popup tray at the bottom that the card button toggles. Each time the screen comes
 * to the front it checks for a network and fetches the orders. On fault code 401 it sends the user
 * back to log in; otherwise the orders go into an adapter kept on Item, which the row-tap handler
 * uses to pick the transaction for OrderDetailActivity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using Appracatappra.ActionComponents.ActionTray;
using FortySevenDeg.SwipeListView;
using LoyaltyApp.Droid.Fragments;
using LoyaltyApp.Droid.Utils;

namespace LoyaltyApp.Droid
{
	/// <summary>
	/// SingleTask keeps one instance of this screen in its task, so starting it again brings that
	/// instance forward.
	/// </summary>
	[Activity(Label = "OrderActivity", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTask)]
	public class OrderActivity : Activity
	{
		SwipeListView _swipeListView;
		UIActionTray _rightTray;
		public ImageButton BtnMenu;
		public ImageButton btnCard;
		public UIActionTray bottomTray;
		public LinearLayout barcodeLayout;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			RequestWindowFeature(WindowFeatures.NoTitle);
			AppSettings.talreDex.Item.CurrentActivity = this;
			SetContentView(Resource.Layout.Order);

			_rightTray = FindViewById<UIActionTray>(Resource.Id.trayRight);
			_rightTray.appearance.background = Android.Graphics.Color.White;
			_rightTray.orientation = UIActionTrayOrientation.Right;

			_swipeListView = FindViewById<SwipeListView>(Resource.Id.orderlist);
			_swipeListView.BackViewClicked += HandleBackViewClicked;

			barcodeLayout = FindViewById<LinearLayout>(Resource.Id.oderdetail_layout);
			barcodeLayout.AddView(Barcode.CreateBarCode(this));

			btnCard = FindViewById<ImageButton>(Resource.Id.btnCard);
			btnCard.Click += btnCardClicked;

			bottomTray = FindViewById<UIActionTray>(Resource.Id.bottomtray);
			bottomTray.trayType = UIActionTrayType.Popup;
			bottomTray.orientation = UIActionTrayOrientation.Bottom;
			// Starts Invisible; the first tap on btnCard makes it Visible, and later taps switch
			// between Visible and Gone, never back to Invisible.
			bottomTray.Visibility = ViewStates.Invisible;

			var trayMenu = new MenuFragment();
			var trayTran = FragmentManager.BeginTransaction();
			trayTran.Add(Resource.Id.trayRight, trayMenu);
			trayTran.Commit();

			var fragment = new BottomFragment();
			var transaction = FragmentManager.BeginTransaction();
			transaction.Replace(Resource.Id.fragmentContainer, fragment);
			transaction.Commit();

			BtnMenu = FindViewById<ImageButton>(Resource.Id.btnMenu);
			BtnMenu.Click += BtnMenuClicked;
		}

		void BtnMenuClicked(object sender, EventArgs e)
		{
			_rightTray.Visibility = _rightTray.Visibility == ViewStates.Visible ? ViewStates.Gone : ViewStates.Visible;
		}

		void btnCardClicked(object sender, EventArgs e)
		{
			bottomTray.Visibility = bottomTray.Visibility == ViewStates.Visible ? ViewStates.Gone : ViewStates.Visible;
		}

		protected override void OnResume()
		{
			base.OnResume();
			// Set again on every return, so Item.CurrentActivity points at this screen whenever it
			// is in front.
			AppSettings.talreDex.Item.CurrentActivity = this;
			// Every return to the screen closes the right menu tray.
			_rightTray.Visibility = ViewStates.Gone;

			NetworkInfo networkInfo = ((ConnectivityManager)GetSystemService(Context.ConnectivityService)).ActiveNetworkInfo;
			// When offline, the alert shows and the method returns before fetching, so the list
			// keeps its previous adapter, or none on first launch.
			if (networkInfo == null || !networkInfo.IsConnected)
			{
				AlertDialog nonetwork = new AlertDialog.Builder(this).Create();
				nonetwork.SetTitle("Geen internetverbinding");
				nonetwork.SetIcon(Android.Resource.Drawable.IcDialogAlert);
				nonetwork.SetMessage("Er is geen verbinding met internet, zet a.u.b. je internet aan.");
				nonetwork.SetButton("Ok", (s, d) => { });
				nonetwork.Show();
				return;
			}

			var orders = Orders.GetTransactionData();
			// A fault code of 401 after the fetch is handled as an expired session: the user is
			// marked logged out, the list isn't refreshed, and the dialog's button opens
			// LoginActivity.
			if (AppSettings.talreDex.Item.fault_code == 401)
			{
				AppSettings.talreDex.Item.UserLoggedIn = false;
				AlertDialog sessionTimeout = new AlertDialog.Builder(this).Create();
				sessionTimeout.SetTitle("Melding");
				sessionTimeout.SetIcon(Android.Resource.Drawable.IcDialogAlert);
				sessionTimeout.SetMessage("Je sessie is verlopen \n om veiligheidsredenen moet je opnieuw inloggen.");
				sessionTimeout.SetButton("Sluiten", (s, d) => StartActivity(new Intent(this, typeof(LoginActivity))));
				sessionTimeout.Show();
				return;
			}
			// Stored on Item as well as on the list, because HandleBackViewClicked looks rows up
			// through Item.GlobalOrderAdapter.
			AppSettings.talreDex.Item.GlobalOrderAdapter = new OrderAdapter(this, orders);
			_swipeListView.Adapter = AppSettings.talreDex.Item.GlobalOrderAdapter;
		}

		// OrderAdapter hands a row's tap to the list as its back-view click.
		void HandleBackViewClicked(object sender, SwipeListViewClickedEventArgs e)
		{
			// The id reaches OrderDetailActivity through Item, not through the Intent, which
			// carries no extras.
			AppSettings.talreDex.Item.SelectedTransactionId = AppSettings.talreDex.Item.GlobalOrderAdapter[e.Position].Id;
			StartActivity(new Intent(this, typeof(OrderDetailActivity)));
		}
	}
}
