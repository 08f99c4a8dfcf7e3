/*
 * Hosts the app's main screen: a web page, a barcode view, a right-hand menu tray and a bottom
 * tray, plus beacon detection that turns nearby beacons into stored messages and dialogs. OnCreate
 * builds the layout, binds the beacon manager and only wires the buttons and web view when a
 * network connection is active. Once the beacon service connects, ranging results flow through
 * RangingBeaconsInRegion into BeaconAction, which asks the web service what to do and updates the
 * message list on the UI thread. Shared app state lives on talreDex.Item, including the current
 * activity, the last beacon seen and login status.
 */
using System;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using Android.Views;
using Android.Util;
using RadiusNetworks.IBeaconAndroid;
using System.Linq;
using Android.Content.PM;
using Android.Support.V4.App;
using Android.Media;
using Android.Net;
using Android.Webkit;
using TalteZa.Common.Models.Models;
using LoyaltyApp.Common;
using LoyaltyApp.Droid.Fragments;
using Appracatappra.ActionComponents.ActionTray;
using LoyaltyApp.Droid.Utils;
using LoyaltyApp.AppSettings;
using talreDex = LoyaltyApp.AppSettings.talreDex;
using LoyaltyApp.Common.Database.Droid;
using ZXing.Mobile;
using Android.Gms.Common;
using Firebase.Messaging;
using Firebase.Iid;
using FortySevenDeg.SwipeListView;
using System.Runtime.CompilerServices;

namespace LoyaltyApp.Droid
{
    [Activity(Label = "van lorronor", Icon = "@drawable/icon", LaunchMode = LaunchMode.SingleTask, ScreenOrientation=ScreenOrientation.Portrait)]
	public class MainActivity : Activity, IBeaconConsumer
	{
		/// <summary>
		/// Static so the nested HelloWebViewClient and OnKeyDown work with the single page
		/// instance; it stays null when OnCreate finds no network.
		/// </summary>
		public static WebView WebView;

		private UIActionTray rightTray;
		private UIActionTray bottomTray;

		public TextView txt1;
		public TextView txt2;
		public TextView txt3;
		public TextView txt4;
		public TextView txt5;
		public TextView txt6;
		public TextView txtBottomRow2;
		public TextView txtBottomRow1;
		public TextView txt1Sub;
		public TextView txt2Sub;
		public TextView txt3Sub;
		public TextView txt4Sub;
		public TextView txt5Sub;
		public TextView txt6Sub;
		public TextView mainBadge;
		public ImageButton btnMenu;
		public ImageButton btnMessage;
		public ImageButton btnCard;

		public LinearLayout barcodeLayout;

		/// <summary>
		/// Shared with HelloWebViewClient: set by LoadWebPage and dismissed when the page finishes
		/// or fails.
		/// </summary>
		public static Android.App.ProgressDialog Progress;

		private MobileBarcodeScanner scanner;

		// Notification
		const string UUID = "A4A4279F-091E-4DC7-BD3E-78DD4A0C766D";
		const string regionId = "talredex";
		/// <summary>
		/// True between OnPause and OnResume; EnteredRegion reads it to decide whether a system
		/// notification is needed.
		/// </summary>
		bool _paused;

		IBeaconManager _iBeaconManager;
		MonitorNotifier _monitorNotifier;
		RangeNotifier _rangeNotifier;
		Region _monitoringRegion;
		Region _rangingRegion;

		/// <summary>
		/// Monitoring and ranging use separate Region objects with the same id and UUID, so each
		/// can be started and stopped on its own.
		/// </summary>
		public MainActivity()
		{
			_iBeaconManager = IBeaconManager.GetInstanceForApplication(this);
			_monitorNotifier = new MonitorNotifier();
			_rangeNotifier = new RangeNotifier();
			_monitoringRegion = new Region(regionId, UUID, null, null);
			_rangingRegion = new Region(regionId, UUID, null, null);
		}

	    /// <summary>
	    /// Must run after OnCreate has found rightTray, because it hides that tray; it also
	    /// requires SetContentView to have run so the lookups succeed.
	    /// </summary>
	    private void SetUserInterface()
	    {
			barcodeLayout = FindViewById<LinearLayout>(Resource.Id.barcodeLayout);
			barcodeLayout.AddView(Barcode.CreateBarCode(this));

			rightTray.Visibility = ViewStates.Gone;

			WebView = FindViewById<WebView>(Resource.Id.webView);
			WebView.Settings.JavaScriptEnabled = true;
			WebView.Settings.DefaultTextEncodingName = "UTF-8";
			WebView.Settings.CacheMode = CacheModes.LoadDefault;
			LoadWebPage(WebView, "https://portal.example/home?id=1");
			WebView.SetWebViewClient(new HelloWebViewClient());
		}

        /// <summary>
        /// Window.RequestFeature has to come before SetContentView, since Android rejects feature
        /// requests once content has been added.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

			if (IsPlayServicesAvailable())
			{
				string token = FirebaseInstanceId.Instance.Token;
				FirebaseMessaging.Instance.SubscribeToTopic("news");
			}

			talreDex.Item.CurrentActivity = this;
			Window.RequestFeature(WindowFeatures.NoTitle);
			Common.Database.Droid.Database.CreateDatabase(false, "westenmessages.db");

			SetContentView(Resource.Layout.Main);

			rightTray = FindViewById<UIActionTray>(Resource.Id.trayRight);
			rightTray.appearance.background = Android.Graphics.Color.White;
			rightTray.orientation = UIActionTrayOrientation.Right;

			var fragment = new BottomFragment();
			var transaction = FragmentManager.BeginTransaction();
			transaction.Replace(Resource.Id.contentLayout, fragment);
			transaction.Commit();

			bottomTray = FindViewById<UIActionTray>(Resource.Id.trayBottom);
			bottomTray.trayType = UIActionTrayType.Action;
			bottomTray.appearance.background = Android.Graphics.Color.White;
			bottomTray.appearance.border = Android.Graphics.Color.Black;
			bottomTray.frameType = UIActionTrayFrameType.Top;
			bottomTray.orientation = UIActionTrayOrientation.Bottom;
			bottomTray.tabType = UIActionTrayTabType.Visible;

			var menuFragment = new MenuFragment();
			var systemtransaction = FragmentManager.BeginTransaction();
			systemtransaction.Add(Resource.Id.trayRight, menuFragment);
			systemtransaction.Commit();

			var metrics = Resources.DisplayMetrics;
			// Places the bottom tray 200 dp above the stored screen height, converted to pixels;
			// e.g. 640 dp at density 2.0 gives (640 - 200) * 2 = 880 px.
			bottomTray.TopMargin = (int)((talreDex.Item.HeightInDp - 200) * metrics.Density);

			bottomTray.Visibility = ViewStates.Invisible;

			// Binding is asynchronous; notifiers and region scanning are set up later in
			// OnIBeaconServiceConnect.
			_iBeaconManager.Bind(this);
			_monitorNotifier.EnterRegionComplete += EnteredRegion;
			_rangeNotifier.DidRangeBeaconsInRegionComplete += RangingBeaconsInRegion;

			NetworkInfo netInfo = ((ConnectivityManager)GetSystemService(Context.ConnectivityService)).ActiveNetworkInfo;

			// Without a connection the menu and card buttons get no handlers and the web view is
			// never set up, so only the alert is shown.
			if(netInfo != null && netInfo.IsConnected)
			{
				MobileBarcodeScanner.Initialize(Application);

				btnMenu = FindViewById<ImageButton>(Resource.Id.btnMenu);
				btnMenu.Click += btnMenuClicked;

				btnCard = FindViewById<ImageButton>(Resource.Id.btnCard);
				btnCard.Click += btnCardClicked;

				SetUserInterface();


			}
			else
			{
				var alert = new Android.App.AlertDialog.Builder(this).Create();
				alert.SetTitle("Geen internetverbinding");
				alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
				alert.SetMessage(string.Format("Er is geen verbinding met internet, zet a.u.b. je internet aan."));
				alert.SetButton("Ok", (s, d) => { });
				alert.Show();
			}
		}

		/// <summary>
		/// Toggles between Visible and Gone; the bottom tray starts Invisible, so its first toggle
		/// yields Gone rather than showing it.
		/// </summary>
		void btnMenuClicked(object sender, EventArgs e)
		{
			rightTray.Visibility = rightTray.Visibility == ViewStates.Visible ? ViewStates.Gone : ViewStates.Visible;
		}

		void btnCardClicked(object sender, EventArgs e)
		{
			bottomTray.Visibility = bottomTray.Visibility == ViewStates.Visible ? ViewStates.Gone : ViewStates.Visible;
		}

		/// <summary>
		/// Hands the URL to whatever app handles ACTION_VIEW and always reports the link as
		/// handled.
		/// </summary>
		public static bool OpenExternalUrl(WebView view, string url)
		{
			var uri = Android.Net.Uri.Parse(url);
			var intent = new Intent(Intent.ActionView, uri);
			view.Context.StartActivity(intent);
			return true;
		}

		protected override void OnResume()
		{
			base.OnResume();
			_paused = false;
			talreDex.Item.CurrentActivity = this;

			// Refreshes the unread badge on each resume, because messages may have been added by
			// beacon actions while the screen was hidden.
			var badge = FindViewById<TextView>(Resource.Id.BadgeText);

			if (badge != null)
			{
				if (talreDex.Item.MessageCount > 0)
				{
					badge.Visibility = ViewStates.Visible;
					badge.Text = string.Format("{0}", talreDex.Item.MessageCount);
				}
				else
				{
					badge.Visibility = ViewStates.Invisible;
					badge.Text = "";
				}
			}
		}

		protected override void OnPause()
		{
			base.OnPause();
			_paused = true;
		}

		/// <summary>
		/// Beacon entry while the screen is in front raises nothing here; only a paused activity
		/// gets a system notification.
		/// </summary>
		void EnteredRegion(object sender, MonitorEventArgs e)
		{
			if (_paused)
				ShowNotification();



		}



		void RangingBeaconsInRegion(object sender, RangeEventArgs e)
		{

			if (e.Beacons.Count > 0)
			{
				var beacons = e.Beacons;
				// Readings with an RSSI of 0 or above are ignored; of the rest the highest
				// (strongest) wins, e.g. RSSI values -70, -55 and 0 select the -55 beacon.
				if (beacons.Where(x => x.Rssi < 0).OrderByDescending(x => x.Rssi).Count() > 0)
				{
					var beacon = beacons.Where(x => x.Rssi < 0).OrderByDescending(x => x.Rssi).First();



					int beaconDistance = 0;

					// Maps proximity to 1 (immediate), 2 (near) or 3 (far); any other value leaves
					// 0 and the beacon is not acted on.
					switch (beacon.Proximity)
					{
						case ProximityType.Immediate:
							beaconDistance = 1;
							break;
						case ProximityType.Near:
							beaconDistance = 2;
							break;
						case ProximityType.Far:
							beaconDistance = 3;
							break;
						default:
							break;
					}

					// Beacon actions also require a logged-in user, which BeaconAction itself
					// clears on a 401 reply.
					if (beaconDistance > 0 && talreDex.Item.UserLoggedIn)
						BeaconAction(beacon.Major.ToString(), beacon.Minor.ToString(), beaconDistance, beacon.Rssi, beacon.Accuracy);
				}
			}

		}

        public void BeaconAction(string majorId, string minorId, int distance, long rssi, double accuracy)
        {
			// Acts only when major, minor or distance differs from the last stored reading, so a
			// beacon staying at the same distance triggers once; the new values are stored before
			// the web service call, so a failed call is not retried for the same reading.
			if ((talreDex.Item.LastMajorId != majorId || minorId != talreDex.Item.LastMinorId || distance != talreDex.Item.LastDistance))
			{

				talreDex.Item.LastMajorId = majorId;
				talreDex.Item.LastMinorId = minorId;
				talreDex.Item.LastDistance = distance;

				BeaconModel beacon = new BeaconModel();

				// Without a session id the service is skipped and the freshly constructed model is
				// checked as it is.
				if (!string.IsNullOrEmpty(talreDex.Item.SessionId))
					beacon = Common.Webservice.GetBeacon(MainActivity.UUID, majorId, minorId, talreDex.Item.DeviceId, distance);

				if (beacon.Return_status == "SUCCESS")
				{
					// Each action stores the notification text as a message on the UI thread and,
					// if the message screen is open, rebuilds its list adapter; action 2 may
					// additionally offer a link.
					switch (beacon.Action_id)
					{
						case 1:
							RunOnUiThread(delegate ()
					        {						        	
								Database.InsertMessageWithSound(this, "westenmessages.db", "", beacon.Notification_text, 2, true, this);
					        });

					        if (talreDex.Item.MessageContext != null)
					        {
					        	RunOnUiThread(delegate ()
					        	{						        		
						        	talreDex.Item.GlobalswipeListView.Adapter = new DogsAdapter(talreDex.Item.MessageContext, Dogs.GetDogData());
					        	});
					        }
							break;

						case 2:
							RunOnUiThread(delegate ()
							         {
								         Database.InsertMessageWithSound(this, "westenmessages.db", "", beacon.Notification_text, 2, true, this);
							         });

							if (talreDex.Item.MessageContext != null)
							{
								RunOnUiThread(delegate ()
								{
									talreDex.Item.GlobalswipeListView.Adapter = new DogsAdapter(talreDex.Item.MessageContext, Dogs.GetDogData());
								});
							}

							// The link dialog opens only if the return text holds an http or https
							// address and no other beacon alert is open; both buttons clear
							// AlertOpen so later links can be shown.
							if (!string.IsNullOrEmpty(beacon.Return_text) && (beacon.Return_text.Contains("http://") || beacon.Return_text.Contains("https://")) && !talreDex.Item.AlertOpen)
							{
								RunOnUiThread(delegate ()
								{
									talreDex.Item.AlertOpen = true;
									var alert = new Android.App.AlertDialog.Builder(this).Create();
									alert.SetTitle("van lorronor");
									alert.SetIcon(Android.Resource.Drawable.IcDialogInfo);
									alert.SetMessage(beacon.Notification_text);
									alert.SetButton2("Annuleren", (s, d) =>
									{
										talreDex.Item.AlertOpen = false;
									});
									alert.SetButton("Ok", (s, d) =>
									{
										talreDex.Item.AlertOpen = false;
										var uri = Android.Net.Uri.Parse(beacon.Return_text);
										var intent = new Intent(Intent.ActionView, uri);
										StartActivity(intent);
									});
									alert.Show();
								});
							}
							break;

						case 3:
							RunOnUiThread(delegate ()
					        {								
						        Database.InsertMessageWithSound(this,"westenmessages.db", "", beacon.Notification_text, 2, true,this);
					        });

					        if (talreDex.Item.MessageContext != null)
					        {
					        	RunOnUiThread(delegate ()
					        	{						        		
						        	talreDex.Item.GlobalswipeListView.Adapter = new DogsAdapter(talreDex.Item.MessageContext, Dogs.GetDogData());
					        	});
					        }
							break;
					}
				}
				else
				{
					// A 401 fault marks the user as logged out and sends them to LoginActivity
					// once the dialog is closed.
					if (beacon.fault_code == 401)
					{
						talreDex.Item.UserLoggedIn = false;
						
						RunOnUiThread(delegate ()
						{
							var alert = new Android.App.AlertDialog.Builder(this).Create();
							alert.SetTitle("Melding");
							alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
							alert.SetMessage(string.Format("Je sessie is verlopen \n om veiligheidsredenen moet je opnieuw inloggen."));
							alert.SetButton("Sluiten", (s, d) => {
								Intent newIntent = new Intent(this, typeof(LoginActivity));
								StartActivity(newIntent);
							});
							alert.Show();
						});
					}
				}
			}
        }



		/// <summary>
		/// Called by the beacon manager after Bind succeeds; notifiers must be set before scanning
		/// starts so no results are missed.
		/// </summary>
		public void OnIBeaconServiceConnect()
		{
			_iBeaconManager.SetMonitorNotifier(_monitorNotifier);
			_iBeaconManager.SetRangeNotifier(_rangeNotifier);

			_iBeaconManager.StartMonitoringBeaconsInRegion(_monitoringRegion);
			_iBeaconManager.StartRangingBeaconsInRegion(_rangingRegion);
		}

		void UpdateDisplay(string message)
		{
			RunOnUiThread(() => Toast.MakeText(this, message, ToastLength.Short).Show());
		}

		void ShowNotification()
		{
			var intent = new Intent(this, typeof(MainActivity));
			intent.AddFlags(ActivityFlags.ReorderToFront);

			// ReorderToFront brings the existing activity forward instead of stacking a new one
			// when the notification is tapped.
			var pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.UpdateCurrent);

			// A fixed id means each new notification replaces the previous one rather than adding
			// another.
			int notificationId = Resource.String.message;

			var notification = new NotificationCompat.Builder(this)
				.SetSmallIcon(Resource.Drawable.Icon)
				.SetContentTitle(GetText(Resource.String.notification_title))
				.SetContentText(GetText(Resource.String.message))
				.SetContentIntent(pendingIntent)
				.SetAutoCancel(true)
				.Build();

			NotificationManager manager = (NotificationManager)this.GetSystemService(Context.NotificationService);
			manager.Notify(notificationId, notification);

		}

		/// <summary>
		/// Undoes OnCreate's beacon setup in reverse: detaches handlers, stops both regions, then
		/// unbinds.
		/// </summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();
			_monitorNotifier.EnterRegionComplete -= EnteredRegion;
			_rangeNotifier.DidRangeBeaconsInRegionComplete -= RangingBeaconsInRegion;
			_iBeaconManager.StopMonitoringBeaconsInRegion(_monitoringRegion);
			_iBeaconManager.StopRangingBeaconsInRegion(_rangingRegion);
			_iBeaconManager.UnBind(this);
		}

		/// <summary>
		/// Back first steps through the web view's history; with no history left it asks before
		/// finishing, and both paths consume the key.
		/// </summary>
		public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
		{
			if (keyCode == Keycode.Back)
			{
				//We want to go back on our WebView's history first.
				if (WebView != null && WebView.CanGoBack() == true)
				{
					WebView.GoBackOrForward(-1);
					return true;
				}
				else
				{
					var alert = new Android.App.AlertDialog.Builder(this).Create();
					alert.SetTitle("Melding");
					alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
					alert.SetMessage(string.Format("Wilt u {0} App verlaten?", "van lorronor"));
					alert.SetButton("Ok", (s, d) => { Finish(); });
					alert.SetButton2("Annuleren", (s, d) => { });
					alert.Show();
					return true;
				}
			}
			return base.OnKeyDown(keyCode, e);
		}

		private void OnSessionExpiredClose(object s, DialogClickEventArgs d)
		{
			Intent newIntent = new Intent(this, typeof(LoginActivity));
			StartActivity(newIntent);
		}

		/// <summary>
		/// Shows a blocking progress dialog before loading; HelloWebViewClient must be attached for
		/// it to be dismissed.
		/// </summary>
		private void LoadWebPage(WebView view, string url)
		{
			Progress = ProgressDialog.Show (this, "", "Bezig met laden...", true);
			view.LoadUrl(url);
		}

		public class HelloWebViewClient : WebViewClient
		{
			public override void OnPageFinished (WebView view, string url)
			{
				if (Progress != null) {
					Progress.Dismiss ();
				}
				base.OnPageFinished (view, url);
			}

			public override void OnReceivedError (WebView view, ClientError errorCode, string description, string failingUrl)
			{
				if (Progress != null) {
					Progress.Dismiss ();
				}
				base.OnReceivedError (view, errorCode, description, failingUrl);
			}
		}

		/// <summary>
		/// Returns false when Play services are unavailable, and finishes the activity outright if
		/// the user cannot resolve the problem.
		/// </summary>
		public bool IsPlayServicesAvailable()
		{
			int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
			if (resultCode != ConnectionResult.Success)
			{
				if (!GoogleApiAvailability.Instance.IsUserResolvableError(resultCode))
					Finish();
				return false;
			}
			else
			{
				return true;
			}
		}
    }
}
