/*
 * Launcher screen that blocks for half a second and then starts the login screen. NoHistory drops
 * it from the back stack, so Back from login does not return here.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using System.Threading;

namespace LoyaltyApp.Droid
{
	[Activity(Label = "van westen", Theme = "@style/Theme.Splash", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
	public class SplashActivity : Activity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			Thread.Sleep(500);
			var intent = new Intent(this, typeof(LoginActivity));
			StartActivity(intent);
		}
	}
}
