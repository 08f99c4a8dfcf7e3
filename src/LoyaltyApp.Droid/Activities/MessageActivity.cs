/*
 * Shows the message list with a right-side menu tray that the menu button shows and hides.
 * OnCreate fills the tray with a MenuFragment and the fragment container with a BottomFragment,
 * then publishes this activity and its SwipeListView in the shared talreDex.Item state. OnResume
 * takes back the current-activity slot, closes the tray and gives the shared list a new
 * DogsAdapter over Dogs.GetDogData().
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Appracatappra.ActionComponents.ActionTray;
using FortySevenDeg.SwipeListView;
using LoyaltyApp.Droid.Fragments;

namespace LoyaltyApp.Droid
{
	[Activity(Label = "MessageActivity", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTask)]
	public class MessageActivity : Activity
	{
		UIActionTray _rightTray;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			// Has to come before SetContentView, because Android only accepts window features
			// before content is set.
			RequestWindowFeature(WindowFeatures.NoTitle);
			AppSettings.talreDex.Item.CurrentActivity = this;
			SetContentView(Resource.Layout.Message);

			_rightTray = FindViewById<UIActionTray>(Resource.Id.trayRight);
			_rightTray.appearance.background = Android.Graphics.Color.White;
			_rightTray.orientation = UIActionTrayOrientation.Right;

			var menuFragment = new MenuFragment();
			var menuTransaction = FragmentManager.BeginTransaction();
			menuTransaction.Add(Resource.Id.trayRight, menuFragment);
			menuTransaction.Commit();

			var bottomFragment = new BottomFragment();
			var bottomTransaction = FragmentManager.BeginTransaction();
			bottomTransaction.Replace(Resource.Id.fragmentContainer, bottomFragment);
			bottomTransaction.Commit();

			FindViewById<ImageButton>(Resource.Id.btnMenu).Click += (sender, e) =>
				_rightTray.Visibility = _rightTray.Visibility == ViewStates.Visible ? ViewStates.Gone : ViewStates.Visible;

			// MainActivity refreshes this list when a beacon brings a message.
			AppSettings.talreDex.Item.MessageContext = this;
			AppSettings.talreDex.Item.GlobalswipeListView = FindViewById<SwipeListView>(Resource.Id.example_lv_list);
		}

		protected override void OnResume()
		{
			base.OnResume();
			AppSettings.talreDex.Item.CurrentActivity = this;
			_rightTray.Visibility = ViewStates.Gone;
			// A new adapter on each resume rebuilds every row from fresh data instead of updating
			// the old adapter.
			AppSettings.talreDex.Item.GlobalswipeListView.Adapter = new DogsAdapter(this, Dogs.GetDogData());
		}
	}
}
