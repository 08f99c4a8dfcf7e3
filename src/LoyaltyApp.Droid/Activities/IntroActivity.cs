/*
 * Shows a portrait, title-less screen of fixed introductory text and leads back to the login
 * screen. OnCreate fills the text box and wires up the close button. Both the close button and the
 * back key start LoginActivity, because NoHistory keeps this screen out of the back stack, so
 * there is nothing to return to otherwise.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using LoyaltyApp.Common.Database.Droid;

namespace LoyaltyApp.Droid
{
    /// <summary>
    /// SingleInstance gives this activity its own task, and NoHistory finishes it as soon as the
    /// user leaves it.
    /// </summary>
    [Activity (Label = "IntroActivity", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true, LaunchMode = LaunchMode.SingleInstance)]
    public class IntroActivity : Activity
    {
        private Button btnClose;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate (bundle);
            RequestWindowFeature (WindowFeatures.NoTitle);
            SetContentView (Resource.Layout.Intro);
            // The text is set in code rather than in the layout, as one fixed string with
            // tab-indented bullet lines.
            FindViewById<EditText>(Resource.Id.etIntroText).Text = "Als je veel gebruik maakt van je smartphone dan is deze Noorderlicht® primeur echt iets voor jou: Winkelen met je smartphone, met de Noorderlicht® app. \n\n Wat zijn de voordelen voor jou? \n\n \t•\tJe ontvangt een loyalty punt als je incheckt in de winkel.\n \t•\tOp diverse plekken in de winkel zijn iBeacons actief, \n \t\tdie pushberichten naar je telefoon sturen en je voorzien \n\t\tvan persoonlijke aanbiedingen en het laatste fashion\n\t\tnieuws.\n \t•\tJe kunt je gegevens zelf beheren.\n \t•\tJe mag je spaarpunten inzetten bij je aankopen \n\t\twanneer jij dat wilt, vanaf 10 punten.\n\n\nModern winkelen, bedoeld voor iedereen die met de modernste technieken mee wil gaan en samen met Noorderlicht® dit verder wil ontwikkelen.We hebben jouw input dus zeker nodig! \n";
            btnClose = FindViewById<Button>(Resource.Id.btnClose);
            btnClose.Click += btnCloseClicked;
        }

        void btnCloseClicked(object sender, System.EventArgs e)
        {
            var intent = new Intent(this, typeof (LoginActivity));
            StartActivity(intent);
        }

        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {

            // Back starts LoginActivity first, and base.OnKeyDown still runs afterwards, so the
            // default back handling also applies.
            if (keyCode == Keycode.Back)
            {
                var intent = new Intent(this, typeof (LoginActivity));
                StartActivity(intent);                  
            }

            return base.OnKeyDown(keyCode, e);
        }
    }
}
