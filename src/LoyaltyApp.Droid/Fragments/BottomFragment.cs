/*
 * Builds the bottom bar shared by several screens. It reads the unread message count from the
 * local database into AppSettings.talreDex.Item, greets the user by name, and shows the points
 * balance and the unread badge. It also wires the help text, the message button and the barcode
 * scan button. A scan opens the camera scanner, then HandleScanResult looks the code up through a
 * web service call. It shows the product description and prices, or a not-found note, in a dialog.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using LoyaltyApp.Common.Database.Droid;
using TalteZa.Common.Models.Models;
using ZXing;
using ZXing.Mobile;

namespace LoyaltyApp.Droid.Fragments
{
	public class BottomFragment : Fragment
	{
	    // Private storage fields     
		MobileBarcodeScanner _scanner;

	    // Define UI objects
		public TextView TxtBottomRow2;
		public TextView TxtBottomRow1;
		public ImageButton BtnMenu;
		public ImageButton BtnMessage;
		public ImageButton BtnCard;
		public TextView MainBadge;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
           
		    // The count is read again on every inflate, so the badge reflects the database each
		    // time the fragment view is created.
		    var messageCount = Database.CountUnreadMessages("westenmessages.db");
		    AppSettings.talreDex.Item.MessageCount = messageCount;
		    var view = inflater.Inflate(Resource.Layout.BottomFragment,container,false);

			// Collect reference to the UI Controls
			TxtBottomRow1 = view.FindViewById<TextView>(Resource.Id.bottomRow1);
			TxtBottomRow2 = view.FindViewById<TextView>(Resource.Id.bottomRow2);
			var btnCardscan = view.FindViewById<ImageButton>(Resource.Id.cardscanButton);
			TxtBottomRow1.Click += HelpClicked;
			TxtBottomRow2.Click += HelpClicked;

		    _scanner = new MobileBarcodeScanner();

		    // The scanner texts are set on each tap before Scan opens the camera. The handler
		    // awaits the result and passes it on together with the fragment view, which supplies
		    // the dialog context.
		    btnCardscan.Click += async (sender, e) =>
		    {
		        _scanner.UseCustomOverlay = false;
		        _scanner.FlashButtonText = "Flits";
		        _scanner.CancelButtonText = "Annuleren";
		        _scanner.TopText = "Houd de camera ongeveer 15 cm van de barcode.";
		        _scanner.BottomText = "Wacht totdat de barcode automatisch gescand wordt!";

		        var result = await _scanner.Scan();

		        HandleScanResult(result, view);
		    };

            MainBadge = view.FindViewById<TextView>(Resource.Id.BadgeText);
            BtnMessage = view.FindViewById<ImageButton>(Resource.Id.MessageButton);
			// Handle Click Events
			BtnMessage.Click += MessageMenuClicked;

			// Handle welcome text
			TxtBottomRow1.Text = string.IsNullOrEmpty(AppSettings.talreDex.Item.Middlename) ? 
			    "Welkom "+AppSettings.talreDex.Item.Givenname+" "+AppSettings.talreDex.Item.Surname : 
                "Welkom "+AppSettings.talreDex.Item.Givenname+" "+AppSettings.talreDex.Item.Middlename+" "+AppSettings.talreDex.Item.Surname;

			// Handle miles text
			AppSettings.talreDex.Item.Miles = string.IsNullOrEmpty(AppSettings.talreDex.Item.Miles) ? "0" : AppSettings.talreDex.Item.Miles;
			// Missing points become "0" first, so the label reads "0 punten". Only the exact
			// string "1" takes the singular form, so "12" stays plural.
			string text = "punten";
			if (AppSettings.talreDex.Item.Miles == "1") text = "punt";
				TxtBottomRow2.Text = "Je spaartegoed: " + AppSettings.talreDex.Item.Miles + " " + text;

			var badge = view.FindViewById<TextView>(Resource.Id.BadgeText);
			if (badge != null)
			{
				// Zero or negative counts hide the badge and clear its text. Three unread messages
				// show "3".
				if (AppSettings.talreDex.Item.MessageCount > 0)
				{
					badge.Visibility = ViewStates.Visible;
					badge.Text = $"{AppSettings.talreDex.Item.MessageCount}";
				}
				else
				{
					badge.Visibility = ViewStates.Invisible;
					badge.Text = "";
				}
			}
            return view;
		}

		void HelpClicked(object sender, EventArgs e)
		{
			var intent = new Intent(Activity,typeof(PopupActivity));
			StartActivity(intent);
			Activity.OverridePendingTransition(Android.Resource.Animation.SlideInLeft, Android.Resource.Animation.SlideOutRight);
		}

		void MessageMenuClicked(object sender, EventArgs e)
		{
			// Compares the host activity's class name, so tapping the button on the message screen
			// itself opens no second copy.
			if (Activity.Class.SimpleName.ToLower() != "messageactivity")
			{
				var intent = new Intent(Activity, typeof(MessageActivity));
				StartActivity(intent);
				Activity.OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);
			}
		}

		async void HandleScanResult(Result result, View view)
		{

			var msg = "";

			// A null result or empty text ends the method without showing any dialog.
			if (string.IsNullOrEmpty(result?.Text))
				return;

			//kijken of de barcode bestaat
			var post = new BarcodeModel{ Barcode = result.ToString()};

			// The web service call runs on a thread-pool thread so the UI thread stays free while
			// waiting. A product counts as found only when its description is non-empty.
			var barcode = await Task.Run(() => Common.Webservice.GetBarcode(post));

			if (!string.IsNullOrEmpty(barcode.Description))
			{
				msg = $"{barcode.Description} \n\n verkoopprijs: {barcode.Price}\n speciale prijs: {barcode.SpecialPrice}";
			}
			else
			{
				msg = "Geen product gevonden.";
			}
            


            var builder = new AlertDialog.Builder(view.Context).Create();
            builder.SetTitle("van westen");
			builder.SetIcon(Android.Resource.Drawable.IcDialogInfo);
			builder.SetMessage(msg);
			builder.SetButton2("OK", (s, ev) =>
			{
			});
			builder.Show();
		}
	}
}
