/*
 * When online, OnCreate configures the right menu tray and a bottom tray, then calls
 * SetUserInterface. That method adds the customer barcode, registers the badge view, loads a
 * remote page in a JavaScript-enabled web view and inserts the menu and bottom fragments. Offline,
 * only an alert is shown. The web view and the progress dialog are static so the nested client can
 * dismiss the dialog that LoadWebPage opened once the page finishes or fails. OnResume
 * re-registers the activity as current and hides the right tray.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Appracatappra.ActionComponents.ActionTray;
using LoyaltyApp.Droid.Fragments;
using LoyaltyApp.Droid.Utils;

namespace LoyaltyApp.Droid
{
	[Activity(Label = "TrendActivity", ScreenOrientation = ScreenOrientation.Portrait,LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]
	public class TrendActivity : Activity
	{
		/// <summary>
		/// Static so the nested client and static helpers can reach it. It holds this activity's
		/// web view once SetUserInterface has run.
		/// </summary>
		public static WebView WebView;
		private UIActionTray _rightTray;

		// Declare UI elements
		public TextView TrendBadge;
		public ImageButton BtnMenu;
		public ImageButton BtnCard;
		public LinearLayout BarcodeLayout;
		private UIActionTray _bottomTray;

		/// <summary>
		/// Set by LoadWebPage and dismissed by HelloWebViewClient. It stays null until the first
		/// load starts.
		/// </summary>
		public static ProgressDialog Progress;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			Window.RequestFeature(WindowFeatures.NoTitle);

			//Setting application deta in Main class..
		    AppSettings.talreDex.Item.CurrentActivity = this;
			SetContentView(Resource.Layout.TrendActivity);

			// Check for a network connection
			var connectivityManager = (ConnectivityManager)GetSystemService(ConnectivityService);
			var activeConnection = connectivityManager.ActiveNetworkInfo;
			if ((activeConnection != null) && activeConnection.IsConnected)
			{
				// The trays are looked up only on the online branch, so they remain null when
				// there is no connection.
				_rightTray = FindViewById<UIActionTray>(Resource.Id.RightTray);
				_rightTray.appearance.background = Color.White;
				_rightTray.orientation = UIActionTrayOrientation.Right;

				// Collect reference to the UI Controls
				BtnMenu = FindViewById<ImageButton>(Resource.Id.MenuButton);

				// Handle Click Events
				BtnMenu.Click += BtnMenuClicked;

				// Collect reference to the UI Controls
				BtnCard = FindViewById<ImageButton>(Resource.Id.CardButton);

				// Handle Click Events
				BtnCard.Click += BtnCardClicked;

				// Add Bottomtray
				_bottomTray = FindViewById<UIActionTray>(Resource.Id.BottomTray);
				_bottomTray.trayType = UIActionTrayType.Static;
				_bottomTray.appearance.background = Color.White;
				_bottomTray.appearance.border = Color.Black;
				_bottomTray.frameType = UIActionTrayFrameType.Medium;
				_bottomTray.orientation = UIActionTrayOrientation.Bottom;
				_bottomTray.tabType = UIActionTrayTabType.MediumOvalSingleArrow;
				DisplayMetrics metrics = this.Resources.DisplayMetrics;

				// Same placement as the service screen, (HeightInDp - 200) dp converted to pixels:
				// for example, (600 - 200) * 1.5 = 600 pixels.
				_bottomTray.TopMargin = (int)((AppSettings.talreDex.Item.HeightInDp - 200) * metrics.Density);

				_bottomTray.Visibility = ViewStates.Invisible;
				
				//setting UI 
				SetUserInterface();

			}
			else
			{
				var builder = new AlertDialog.Builder(this).Create();
				builder.SetTitle("Geen internetverbinding");
				builder.SetIcon(Android.Resource.Drawable.IcDialogAlert);
				builder.SetMessage("Er is geen verbinding met internet, zet a.u.b. je internet aan.");
				builder.SetButton("Ok", (s, ev) =>
				{
					//do nothing
				});
				builder.Show();
			}
		}

		private void SetUserInterface()
		{
		    TrendBadge = FindViewById<TextView>(Resource.Id.BadgeText);
			BarcodeLayout = FindViewById<LinearLayout>(Resource.Id.BarcodeLayout);
			BarcodeLayout.AddView(Barcode.CreateBarCode(this));
			AppSettings.talreDex.Item.TrendBadge = TrendBadge;
			WebView = FindViewById<WebView>(Resource.Id.TrendWebview);
			// JavaScript is enabled before the page is requested, so scripts run on the first
			// load.
			WebView.Settings.JavaScriptEnabled = true;
			WebView.Settings.DefaultTextEncodingName = "UTF-8";
			WebView.CanGoBackOrForward(0);
			WebView.Settings.CacheMode = CacheModes.Default;
			// Opens the progress dialog and starts the request. The client set on the next line is
			// what later closes the dialog.
			LoadWebPage(WebView, "https://content.portal.example/home?id=2");
			WebView.SetWebViewClient(new HelloWebViewClient());

			// Insert Menu Fragment
			var menuFragment = new MenuFragment();
			var menuFragmentTransaction = FragmentManager.BeginTransaction();
			menuFragmentTransaction.Add(Resource.Id.RightTray, menuFragment);
			menuFragmentTransaction.Commit();

			// Insert bottom Fragment
			var bottomFragment = new BottomFragment();
			var bottomFragmentTransaction = FragmentManager.BeginTransaction();
			bottomFragmentTransaction.Replace(Resource.Id.Bottom, bottomFragment);
			bottomFragmentTransaction.Commit();
		}

		protected override void OnResume()
		{
			base.OnResume();
		    AppSettings.talreDex.Item.CurrentActivity = this;
			// The tray is null when OnCreate took the offline branch, so it is checked before
			// being hidden.
			if (_rightTray != null)
				_rightTray.Visibility = ViewStates.Gone;
		}

		public static bool OpenExternalUrl(WebView view, string url)
		{
			var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
			view.Context.StartActivity(intent);
			return true;
		}

		private void BtnMenuClicked(object sender, EventArgs e)
		{
			_rightTray.Visibility = (_rightTray.Visibility == ViewStates.Visible) ? ViewStates.Gone : ViewStates.Visible;
		}

		private void BtnCardClicked(object sender, EventArgs e)
		{
			_bottomTray.Visibility = (_bottomTray.Visibility == ViewStates.Visible) ? ViewStates.Gone : ViewStates.Visible;
		}

		private void LoadWebPage(WebView view, string url)
		{
			// An indeterminate dialog with an empty title. It stays open until OnPageFinished or
			// OnReceivedError dismisses it.
			Progress = ProgressDialog.Show(this, "", "Bezig met laden...", true);
			
			view.LoadUrl(url);
			
		}
		public class HelloWebViewClient : WebViewClient
		{
			public override void OnPageFinished(WebView view, string url)
			{
				// The null-conditional call covers the case where no dialog was ever opened.
				Progress?.Dismiss();
				base.OnPageFinished(view, url);
				
			}
			public override void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description,
			                                     string failingUrl)
			{
				Progress?.Dismiss();
				base.OnReceivedError(view, errorCode, description, failingUrl);
			}

		}
	}
}
