/*
 * When a network connection is present, OnCreate wires the call and email buttons, fills a fixed
 * opening-hours table, inserts the menu and bottom fragments, adds the customer barcode and sets
 * up a bottom tray. Without a connection it only shows an offline alert. The activity registers
 * itself and its badge view in AppSettings.talreDex.Item so shared code can reach them. The menu
 * and card buttons toggle the right and bottom trays, and OnResume re-registers the activity and
 * collapses the right tray.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Appracatappra.ActionComponents.ActionTray;
using LoyaltyApp.Droid.Fragments;
using LoyaltyApp.Droid.Utils;

namespace LoyaltyApp.Droid
{
	/// <summary>
	/// SingleTop means that relaunching this screen while it is already on top reuses this
	/// instance, so OnResume runs again but OnCreate does not.
	/// </summary>
	[Activity(Label = "ServiceActivity", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]
	public class ServiceActivity : Activity
    {
		private UIActionTray _rightTray;

		// Declare UI elements
		public TextView ServiceBadge;
        public ImageButton BtnMenu;
		public ImageButton btnCard;
        public UIActionTray bottomTray;
        public LinearLayout barcodeLayout;

        protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
            // RequestFeature has to run before SetContentView, because Android throws if window
            // features are requested after the content is set.
            Window.RequestFeature(WindowFeatures.NoTitle);

            //Setting application deta in Main class..
            AppSettings.talreDex.Item.CurrentActivity = this;
			SetContentView(Resource.Layout.ServiceActivity);
		    // The right tray is looked up before the connectivity check, so it is set even after
		    // the offline branch runs and OnResume can always hide it.
		    _rightTray = FindViewById<UIActionTray>(Resource.Id.RightTray);
			_rightTray.appearance.background = Color.White;
			_rightTray.orientation = UIActionTrayOrientation.Right;


			var connectivityManager = (ConnectivityManager)GetSystemService(ConnectivityService);
			var activeConnection = connectivityManager.ActiveNetworkInfo;
			// ActiveNetworkInfo is null when no network is active. Both that case and a
			// not-connected network fall to the offline dialog, which leaves every control
			// unwired.
			if ((activeConnection != null) && activeConnection.IsConnected)
			{

				// Collect reference to the UI Controls
			    var callBtn =  FindViewById<Button>(Resource.Id.CallButton);
			    var emailBtn = FindViewById<Button>(Resource.Id.EmailButton);
				ServiceBadge = FindViewById<TextView>(Resource.Id.BadgeText);
			    AppSettings.talreDex.Item.ServiceBadge = ServiceBadge;

                // Handle Call and Email clicks
                callBtn.Click += btnPhoneClicked;
				emailBtn.Click += btnEmailClicked;

				var openingsTime = FindViewById<EditText>(Resource.Id.OpeningTime);

			    // Tabs pad the shorter day names so the times line up in one column. Only five
			    // days are listed.
			    var strbuilder = new StringBuilder();
			    strbuilder.Append("Dinsdag\t\t\t\t\t10:00 - 19:00\n");
			    strbuilder.Append("Woensdag\t\t\t10:00 - 19:00\n");
			    strbuilder.Append("Donderdag\t\t10:00 - 19:00\n");
			    strbuilder.Append("Vrijdag\t\t\t\t\t\t10:00 - 21:00\n");
			    strbuilder.Append("Zaterdag\t\t\t\t09:00 - 18:00\n");

                openingsTime.Text = strbuilder.ToString();

                // Insert Menu Fragment
                var menuFragment = new MenuFragment();
				var menuFragmentTransaction = FragmentManager.BeginTransaction();
				menuFragmentTransaction.Add(Resource.Id.RightTray, menuFragment);
				menuFragmentTransaction.Commit();

				// Insert bottom Fragment
				var bottomFragment = new BottomFragment();
				var bottomFragmentTransaction = FragmentManager.BeginTransaction();
				// Replace removes any fragment already in the bottom container before adding this
				// one.
				bottomFragmentTransaction.Replace(Resource.Id.Bottom, bottomFragment);
				bottomFragmentTransaction.Commit();

				// Collect reference to the UI Controls
				BtnMenu = FindViewById<ImageButton>(Resource.Id.MenuButton);

				// Handle Click Events
				BtnMenu.Click += BtnMenuClicked;

				// Add Barcode
				barcodeLayout = FindViewById<LinearLayout>(Resource.Id.BarcodeLayout);
				barcodeLayout.AddView(Barcode.CreateBarCode(this));

				btnCard = FindViewById<ImageButton>(Resource.Id.CardButton);
				btnCard.Click += btnCardClicked;

				bottomTray = FindViewById<UIActionTray>(Resource.Id.BottomTray);
				bottomTray.trayType = UIActionTrayType.Static;
				bottomTray.appearance.background = Color.White;
				bottomTray.appearance.border = Color.Black;
				bottomTray.frameType = UIActionTrayFrameType.Medium;
				bottomTray.orientation = UIActionTrayOrientation.Bottom;
				bottomTray.tabType = UIActionTrayTabType.MediumOvalSingleArrow;
				DisplayMetrics metrics = this.Resources.DisplayMetrics;

				// Places the tray 200 dp above the screen height, converted to pixels: with
				// HeightInDp 640 and density 2.0, (640 - 200) * 2.0 = 880 pixels. The cast drops
				// any fraction.
				bottomTray.TopMargin = (int)((AppSettings.talreDex.Item.HeightInDp - 200) * metrics.Density);

				// Invisible keeps the tray's layout space. The card button later switches it
				// between Visible and Gone.
				bottomTray.Visibility = ViewStates.Invisible;

				//setting UI
				SetUserInterface();
			}
			else
			{
				var builder = new AlertDialog.Builder(this).Create();
				builder.SetTitle("Geen internetverbinding");
				builder.SetIcon(Android.Resource.Drawable.IcDialogAlert);
				builder.SetMessage(String.Format("Er is geen verbinding met internet, zet a.u.b. je internet aan."));
				builder.SetButton("Ok", (s, ev) =>
				{
				});
				builder.Show();
			}
		}

		private void btnCardClicked(object sender, EventArgs e)
		{
			// Any state other than Visible, including the initial Invisible, becomes Visible, so
			// the first tap shows the tray.
			bottomTray.Visibility = (bottomTray.Visibility == ViewStates.Visible) ? ViewStates.Gone : ViewStates.Visible;
		}

		private void btnEmailClicked(object sender, EventArgs e)
		{
			var messageIntent = new Intent(Intent.ActionSend);
			messageIntent.PutExtra(Intent.ExtraEmail, new[] { "info@shop.example" });
			// The message/rfc822 type limits the send intent's chooser to mail apps.
			messageIntent.SetType("message/rfc822");
			StartActivity(messageIntent);
		}

		private void btnPhoneClicked(object sender, EventArgs e)
		{
			var url = Android.Net.Uri.Parse("tel:0101234567");
			// ActionDial opens the dialer with the number filled in but does not place the call.
			var intent = new Intent(Intent.ActionDial, url);
			StartActivity(intent);
		}

		protected override void OnResume()
		{
			base.OnResume();
		    AppSettings.talreDex.Item.CurrentActivity = this;
			_rightTray.Visibility = ViewStates.Gone;
		}

		private void SetUserInterface()
		{
		  //do nothing
		}

		private void BtnMenuClicked(object sender,EventArgs e)
		{
			_rightTray.Visibility = (_rightTray.Visibility == ViewStates.Visible) ? ViewStates.Gone : ViewStates.Visible;
		}

		public static bool OpenExternalUrl(WebView view, string url)
		{
			var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
			view.Context.StartActivity(intent);
			return true;
		}
    }
}
