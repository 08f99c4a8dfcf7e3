/*
 * Shows a fixed Dutch help text about what the app offers, over a translucent full-screen theme
 * with no title bar. OnCreate inflates the Popup layout, sets a heading in one text view and fills
 * a second with paragraphs built in a StringBuilder.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using System.Text;

namespace LoyaltyApp.Droid
{
    /// <summary>
    /// The translucent theme lets the previous screen show through around the popup layout;
    /// portrait only, with a single instance reused by SingleTask.
    /// </summary>
    [Activity(Label = "van lorronor",
        Icon = "@drawable/icon",
        Theme = "@android:style/Theme.Translucent.NoTitleBar.Fullscreen",
        ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTask)]
    public class PopupActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.Popup);

            /* TextView to hold text*/
            TextView myTextView = FindViewById<TextView>(Resource.Id.textView);
            var title = FindViewById<TextView>(Resource.Id.getExchangeText);
            // The two trailing newlines leave a blank line under the heading.
            title.Text = "Wat kan ik met mijn app? \n\n";

            System.Text.StringBuilder sb = new StringBuilder();
            // Each paragraph ends in two newlines, so the body shows a blank line between
            // paragraphs.
            sb.Append("De app is je eigen van Lorronor mannen klantenkaart op je mobiel. Handig, modern en innovatief.\n\n");
            sb.Append("Je app geeft je bij binnenkomst in de winkel een welkomstboodschap en een gratis extra spaarpunt voor je klantenkaart (wel Bluetooth aanzetten).\n\n");
            sb.Append("Je klantnummer kun je oproepen door linksboven in het scherm op het icoon te tikken.\n\n");
            sb.Append("Onderin het scherm zie je jouw shoptegoed. Vanaf 10 punten ( 1 punt = 1 euro) kun je dit shoptegoed inzetten, wanneer jij wilt, zelfs in de opruiming!\n\n");
            sb.Append("Je ontvangt als eerste een bericht over aanbiedingen en acties. Die verschijnen in de app en via een pushbericht.\n\n");
            sb.Append("Je eigen gegevens kun je wijzigen bij het menu Persoonlijke gegevens.\n\n");
            sb.Append("Met je inlog (gebruikersnaam en wachtwoord) kun je ook inloggen op onze webshop. Je gebruikersnaam is je e-mail adres, je wachtwoord is je klantnummer (tenzij je het wachtwoord zelf al hebt veranderd).\n\n");

            // The whole text is assigned at once, after every paragraph has been appended.
            myTextView.Text = sb.ToString();

        }
    }
}
