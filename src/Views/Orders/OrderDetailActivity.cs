/*
 * Shows the lines of the transaction whose id is in shared settings, under a barcode, with a
 * right-hand menu tray and a bottom popup tray. OnCreate builds the screen only when a network
 * connection exists, and otherwise shows a warning dialog. OnResume, which Android runs after
 * OnCreate and again whenever the screen returns, builds the screen if that was skipped. It then
 * loads the detail lines, using the webshop flag stored by the order list, and binds them to a new
 * OrderDetailAdapter. A 401 fault code after the load marks the user logged out and offers a way
 * back to login instead of showing data.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using FortySevenDeg.SwipeListView;
using LoyaltyApp.Common;
using LoyaltyApp.Droid;
using LoyaltyApp.Droid.Utils;
using TalteZa.Common.Models.Models;
using Appracatappra.ActionComponents;
using Appracatappra.ActionComponents.ActionTray;
using LoyaltyApp.Droid.Fragments;

namespace LoyaltyApp.Droid
{
	/// <summary>
	/// SingleTask keeps at most one instance of this screen in its task, and the screen is locked
	/// to portrait.
	/// </summary>
	[Activity(Label = "OrderDetailActivity" , ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTask)]
	public class OrderDetailActivity : Activity
	{
		SwipeListView _swipeListView;
        UIActionTray _rightTray;
        /// <summary>
        /// The public fields are set in SetUserInterface and stay null until it runs.
        /// </summary>
        public UIActionTrayManager TrayManager;
        public TextView MessageBadge;
        public ImageButton BtnMenu;
        public ImageButton btnCard;
        public UIActionTray bottomTray;
        public LinearLayout barcodeLayout;
		/// <summary>
		/// Read once in OnCreate, so a later change to SelectedTransactionId is picked up only by a
		/// new instance.
		/// </summary>
		public string TransactionId;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			RequestWindowFeature(Android.Views.WindowFeatures.NoTitle);
            // Registered before any view work, so shared code can reach this screen; OnResume
            // registers it again.
            AppSettings.talreDex.Item.CurrentActivity = this;
            SetContentView(Resource.Layout.OrderDetail);

			// Fill complex DataList with parameter.
			TransactionId = AppSettings.talreDex.Item.SelectedTransactionId;

			// Checks if device has a network connection
			ConnectivityManager cm = (ConnectivityManager) GetSystemService(Context.ConnectivityService);
			NetworkInfo networkInfo = cm.ActiveNetworkInfo;

			// ActiveNetworkInfo is null when no network is active, so both tests are needed before
			// the screen is built.
			if (networkInfo != null && networkInfo.IsConnected)
			{
				SetUserInterface();
			}
			else
			{
				Android.App.AlertDialog.Builder warning = new Android.App.AlertDialog.Builder(this);
				AlertDialog nonetwork = warning.Create();
                
                nonetwork.SetTitle("Geen internetverbinding");
				nonetwork.SetIcon(Android.Resource.Drawable.IcDialogAlert);
				nonetwork.SetMessage("Er is geen verbinding met internet, zet a.u.b. je internet aan.");

				nonetwork.SetButton("Ok", (s, d) => { });

				nonetwork.Show();
			}
		}

        /// <summary>
        /// Must run at most once per instance, because it adds the barcode view and the fragments
        /// and attaches click handlers. OnResume guards it with the null test on _swipeListView.
        /// </summary>
        void SetUserInterface()
        {
            _rightTray = FindViewById<UIActionTray>(Resource.Id.trayRight);
            _rightTray.appearance.background = Android.Graphics.Color.White;
            _rightTray.orientation = UIActionTrayOrientation.Right;

            _swipeListView = FindViewById<SwipeListView>(Resource.Id.orders_listview);
            AppSettings.talreDex.Item.Appcontext = this;


            barcodeLayout = FindViewById<LinearLayout>(Resource.Id.oderdetail_layout);
            barcodeLayout.AddView(Barcode.CreateBarCode(this));

            btnCard = FindViewById<ImageButton>(Resource.Id.btnCard);
            btnCard.Click += btnCardClicked;

            // Bottom
            bottomTray = FindViewById<UIActionTray>(Resource.Id.bottomtray);
            bottomTray.trayType = UIActionTrayType.Popup;
            bottomTray.appearance.background = Android.Graphics.Color.White;
            bottomTray.appearance.border = Android.Graphics.Color.Black;
            bottomTray.frameType = UIActionTrayFrameType.Rectangle;
            bottomTray.orientation = UIActionTrayOrientation.Bottom;
            bottomTray.tabType = UIActionTrayTabType.FolderNotch;

            Android.Util.DisplayMetrics metrics = this.Resources.DisplayMetrics;
            // Places the tray 200 dp above the stored screen height, converted to pixels: a height
            // of 640 dp at density 2 gives (640-200)*2 = 880 px.
            bottomTray.TopMargin = (int)((AppSettings.talreDex.Item.HeightInDp - 200) * metrics.Density);
            // It starts Invisible rather than Visible, so the first card-button click sets it to
            // Visible.
            bottomTray.Visibility = Android.Views.ViewStates.Invisible;

            MessageBadge = FindViewById<TextView>(Resource.Id.message_badge);
            AppSettings.talreDex.Item.MessageBadge = MessageBadge;
            var trayMenu = new MenuFragment();
            var trayTran = FragmentManager.BeginTransaction();
            // The menu fragment is placed inside the right tray, and the bottom fragment replaces
            // whatever is in the fragment container.
            trayTran.Add(Resource.Id.trayRight, trayMenu);
            trayTran.Commit();

            var fragment = new BottomFragment();
            var transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.fragmentContainer, fragment);
            transaction.Commit();

            // Button init.
            BtnMenu = FindViewById<ImageButton>(Resource.Id.btnMenu);
            BtnMenu.Click += BtnMenuClicked;
        }

        void BtnMenuClicked(object sender, EventArgs e)
        {
            // Switches between Visible and Gone; OnResume hides the tray each time the screen
            // returns.
            _rightTray.Visibility = _rightTray.Visibility == ViewStates.Visible ? Android.Views.ViewStates.Gone : Android.Views.ViewStates.Visible;
        }

        void btnCardClicked(object sender, EventArgs e)
        {
            bottomTray.Visibility = bottomTray.Visibility == ViewStates.Visible ? Android.Views.ViewStates.Gone : Android.Views.ViewStates.Visible;
        }

        protected override void OnResume()
		{
			base.OnResume();
            AppSettings.talreDex.Item.CurrentActivity = this;
            if (_rightTray != null)
            {
                // The tray is null when the screen was never built because no network was found.
                _rightTray.Visibility = Android.Views.ViewStates.Gone;
            }

            // Checks if device has a network connection
            ConnectivityManager cm = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
			NetworkInfo networkInfo = cm.ActiveNetworkInfo;


			if (networkInfo != null && networkInfo.IsConnected)
			{
				// Made without a network, the screen is set up once the network is there.
				if (_swipeListView == null)
					SetUserInterface();
				// The webshop flag read here is the one the order list stored when the row was
				// clicked.
				var orders = OrderDetail.GetTransactionDetailData(TransactionId,AppSettings.talreDex.Item.WebShop);
				// The shared fault code is checked right after the fetch. On 401 the list is left
				// unchanged and the dialog button opens the login screen.
				if(AppSettings.talreDex.Item.fault_code ==401)
				{
					AppSettings.talreDex.Item.UserLoggedIn = false;
					AlertDialog sessionTimeout = new AlertDialog.Builder(this).Create();
					sessionTimeout.SetTitle("Melding");
					sessionTimeout.SetIcon(Android.Resource.Drawable.IcDialogAlert);
					sessionTimeout.SetMessage("Je sessie is verlopen \n om veiligheidsredenen moet je opnieuw inloggen.");
					sessionTimeout.SetButton("Sluiten", (s, d) => {
						Intent intent = new Intent(this, typeof(LoginActivity));
						this.StartActivity(intent);
					});
					sessionTimeout.Show();
					return;

				}
				// A new adapter is made on every resume, so the list shows the lines fetched just
				// now.
				_swipeListView.Adapter = new OrderDetailAdapter(this, orders);
			}
			else
			{
				Android.App.AlertDialog.Builder warning = new Android.App.AlertDialog.Builder(this);
				AlertDialog nonetwork = warning.Create();


				nonetwork.SetTitle("Geen internetverbinding");
				nonetwork.SetIcon(Android.Resource.Drawable.IcDialogAlert);
				nonetwork.SetMessage("Er is geen verbinding met internet, zet a.u.b. je internet aan.");

				nonetwork.SetButton("Ok", (s, d) => { });

				nonetwork.Show();
			}
		}

		void HandleFrontViewClicked(object sender, SwipeListViewClickedEventArgs e)
		{
		}

		void HandleBackViewClicked(object sender, SwipeListViewClickedEventArgs e)
		{
		}

		void HandleDismissed(object sender, SwipeListViewDismissedEventArgs e)
		{
		}
	}
}
