/*
 * Shows and edits the signed-in user's personal details. OnCreate checks for a network connection
 * and, only when one is active, inflates the layout, fills the country spinner, adds the menu and
 * bottom fragments, styles the two action trays and then calls SetUserInterface. SetUserInterface
 * loads the user from the webservice and copies each field into the form. SavePersonalSettings
 * runs from the apply button: it validates the form, builds a new UserModel from it, sends it back
 * and reports the outcome in a dialog. Both the load and the save treat fault code 401 as an
 * expired session and send the user to LoginActivity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Java.Lang;
using LoyaltyApp.Common;
using LoyaltyApp.Droid.Fragments;
using LoyaltyApp.Droid.Utils;
using Appracatappra.ActionComponents.ActionTray;

namespace LoyaltyApp.Droid
{
    using System.Linq;
    using TalteZa.Common.Models.Models;

    /// <summary>
    /// Portrait only; with SingleTask, starting this activity while an instance already exists
    /// brings that instance forward instead of creating another.
    /// </summary>
    [Activity(Label = "PersonalActivity", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTask)]
    public class PersonalActivity : Activity
    {
        #region Private menu variables

        /// <summary>
        /// Slide-in tray that hosts the MenuFragment; it is hidden on each resume and toggled by
        /// the menu button.
        /// </summary>
        private UIActionTray _rightTray;
        /// <summary>
        /// Tray toggled by the card button; it starts invisible and is positioned near the bottom
        /// of the screen in OnCreate.
        /// </summary>
        private UIActionTray bottomTray;

        #endregion

        #region Public menu variables

        /// <summary>
        /// Form fields, all looked up in SetUserInterface; they stay null when OnCreate finds no
        /// connection, because the layout is never inflated then.
        /// </summary>
        public EditText lastName, firstName, insertName, street, number, zip, city, email, mobile, dateofbirth, day, month, year;
        public TextView PersonalBadge;
	    public ImageButton BtnMenu;
        public ImageButton btnMessage;
        public ImageButton btnCard;
        public Switch SwGender;
        public Button BtnChangePwd;
        public string BirthdateDay;
        public LinearLayout barcodeLayout;
        /// <summary>
        /// Spinner position for the user's country: 0 for BEL, 1 for DEU, and 2 for NLD or any
        /// other code. SavePersonalSettings maps positions back with the same numbering, so the
        /// order of the country array resource must match it.
        /// </summary>
        public int countryId;
        public Spinner spinner;

        #endregion
        #region SetUserInterface
        /// <summary>
        /// Needs spinner to be assigned by OnCreate first, because it selects the country position
        /// on it. Every view is found in the already inflated Personal layout.
        /// </summary>
        void SetUserInterface()
        {
            //badget
            PersonalBadge = FindViewById<TextView>(Resource.Id.PersonalBadge);

            btnCard = FindViewById<ImageButton>(Resource.Id.BtnCard);
            btnCard.Click += new EventHandler(btnCardClicked);
            barcodeLayout = FindViewById<LinearLayout>(Resource.Id.barcodeLayout);
            // Adds the view built by Barcode.CreateBarCode for this context as a child of the
            // barcode layout.
            barcodeLayout.AddView(Utils.Barcode.CreateBarCode(this));

            // Hands the badge view to the shared settings item so it can be reached from outside
            // this activity.
            AppSettings.talreDex.Item.PersonalBadge = PersonalBadge;

            // Get info from webservice
            var user = Common.Webservice.GetUser();

            // Any status other than "SUCCESS" counts as a failure, but only fault code 401 stops
            // the method; other failures carry on and the form is filled from whatever the reply
            // holds.
            if (user.ReturnStatus != "SUCCESS")
            {
                if (user.fault_code == 401)
                {
                    // The flag is cleared before the dialog appears, so it is already false even
                    // if the user never taps the button.
                    AppSettings.talreDex.Item.UserLoggedIn = false;
                    var alert = new AlertDialog.Builder(this).Create();
                    alert.SetTitle("Melding");
                    alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                    alert.SetMessage(string.Format("Je sessie is verlopen \n om veiligheidsredenen moet je opnieuw inloggen."));
                    // LoginActivity starts only when the button is tapped; the method returns
                    // right after Show and leaves the form unfilled.
                    alert.SetButton("Sluiten", (s, d) =>
                                               {
                                                   var intent = new Intent(this, typeof(LoginActivity));
                                                   StartActivity(intent);
                                               });

                    alert.Show();
                    return;
                }
            }

            // Matching ignores case, e.g. "BEL" becomes "bel" and selects position 0; an unknown
            // code falls back to the NLD position.
            switch (user.Country.ToLower())
            {
                case "nld":
                    countryId = 2;
                    break;
                case "bel":
                    countryId = 0;
                    break;
                case "deu":
                    countryId = 1;
                    break;
                default:
                    countryId = 2;
                    break;
            }
             
            spinner.SetSelection(countryId);
            

            SwGender = FindViewById<Switch>(Resource.Id.SwGender);
            // An empty gender is treated as "M", so it lands on the unchecked switch state.
            if (string.IsNullOrEmpty(user.Gender))
            {
                user.Gender = "M";
            }

            // Both "M" and "1" leave the switch unchecked; any other value, such as "F", checks
            // it. On save, checked becomes "F" and unchecked "M", so a stored "1" is written back
            // as "M".
            if (user.Gender == "M" || user.Gender == "1")
            {
                SwGender.Checked = false;
            }
            else
            {
                SwGender.Checked = true;
            }

            lastName = FindViewById<EditText>(Resource.Id.etLastName);
            // lastName receives Givenname and firstName receives Surname; SavePersonalSettings
            // uses the same pairing when writing back, so load and save agree.
            lastName.Text = user.Givenname;

            firstName = FindViewById<EditText>(Resource.Id.etFirstName);
            firstName.Text = user.Surname;
            
            insertName = FindViewById<EditText>(Resource.Id.etInsert);
            insertName.Text = user.Middlename;

            street = FindViewById<EditText>(Resource.Id.etStreet);
            street.Text = user.Street;

            number = FindViewById<EditText>(Resource.Id.etNumber);
            number.Text = user.Housenr;

            zip = FindViewById<EditText>(Resource.Id.etZip);
            zip.Text = user.Zip;

            city = FindViewById<EditText>(Resource.Id.etCity);
            city.Text = user.City;

            email = FindViewById<EditText>(Resource.Id.etEmail);
            email.Text = user.Emailaddress;

            mobile = FindViewById<EditText>(Resource.Id.etMobile);
            mobile.Text = user.Mobilenumber;

            day = FindViewById<EditText>(Resource.Id.etBitrhDateDay);
            month = FindViewById<EditText>(Resource.Id.etBitrhDateMonth);
            year = FindViewById<EditText>(Resource.Id.etBitrhDateYear);

            DateTime birthDate;
            // The three date fields are filled only when the stored value parses; otherwise they
            // keep whatever the layout gave them.
            if (!string.IsNullOrEmpty(user.DateOfBirth) && DateTime.TryParse(user.DateOfBirth, out birthDate))
            {
                // Single-digit values get a leading zero: day 5 shows "05" and day 14 shows "14".
                // The month follows the same rule.
                if (birthDate.Day.ToString().Length == 1)
                {
                    day.Text = string.Format("0{0}", birthDate.Day);
                }
                else
                {
                    day.Text = string.Format("{0}", birthDate.Day);
                }

                if (birthDate.Month.ToString().Length == 1)
                {
                    month.Text = string.Format("0{0}", birthDate.Month);
                }
                else
                {
                    month.Text = string.Format("{0}", birthDate.Month);
                }

                // The year is written unpadded, e.g. "1987".
                year.Text = birthDate.Year.ToString();
            }

            var btnApplyChanges = FindViewById<Button>(Resource.Id.btnApplyChanges);
            // Wired last, after every field the handler reads has been looked up.
            btnApplyChanges.Click += SavePersonalSettings;
        }
        #endregion

        #region SavePersonalSetting
        /// <summary>
        /// Checks email, then the first-name field, then the last-name field, and shows a dialog
        /// only for the first empty one before stopping. It then builds a fresh UserModel from the
        /// form, so any property not set here keeps its default, and sends it with
        /// Webservice.UpdateUser.
        /// </summary>
        void SavePersonalSettings(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(email.Text))
            {
                var alert = new AlertDialog.Builder(this).Create();
                alert.SetTitle("Persoonlijke gegevens");
                alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                alert.SetMessage(string.Format("E-mail is een verplicht veld."));
                alert.SetButton("Sluiten", (s, d) => 
                    {
                    });

                alert.Show();
                return;
            }

            if (string.IsNullOrEmpty(firstName.Text))
            {
                var alert = new AlertDialog.Builder(this).Create();
                alert.SetTitle("Persoonlijke gegevens");
                alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                alert.SetMessage(
                    string.Format("Voornaam is een verplicht veld."));
                alert.SetButton(
                    "Sluiten",
                    (s, d) =>
                        {
                        });
                alert.Show();
                return;
            }

            if (string.IsNullOrEmpty(lastName.Text))
            {
                var alert = new AlertDialog.Builder(this).Create();
                alert.SetTitle("Persoonlijke gegevens");
                alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                alert.SetMessage(
                    string.Format("Achternaam is een verplicht veld."));
                alert.SetButton(
                    "Sluiten",
                    (s, d) =>
                        {
                        });
                alert.Show();
                return;
            }

           var user = new UserModel();

            // The birth date is checked only when all three parts are filled; if any part is
            // empty, DateOfBirth is left unset.
            if (day.Text.Length > 0 && month.Text.Length > 0 && year.Text.Length > 0)
            {
                // Built as year-month-day from the raw text, e.g. "1987", "3" and "9" give
                // "1987-3-9". TryParse only decides validity; the string as typed is what gets
                // sent.
                string date = string.Format("{0}-{1}-{2}", year.Text, month.Text, day.Text);

                DateTime test;
                if (!DateTime.TryParse(date, out test))
                {
                    var alert = new AlertDialog.Builder(this).Create();
                    alert.SetTitle("Persoonlijke gegevens");
                    alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                    alert.SetMessage(string.Format("Ongeldige geboortedatum ingevoerd."));
                    alert.SetButton("Sluiten", (s, d) => { });
                    alert.Show();
                    return;
                }

                user.DateOfBirth = date;
            }

            // Position 0 gives BEL, 1 gives DEU and anything else NLD, which is the inverse of the
            // mapping in SetUserInterface.
            var pos = spinner.SelectedItemPosition;
            string country = "NLD";
            switch (pos)
            {
                case 0:
                    country = "BEL";
                    break;
                case 1:
                    country = "DEU";
                    break;
                default:
                    country = "NLD";
                    break;
            }

            user.Gender = SwGender.Checked ? "F" : "M";
            user.Country = country;

            // AddressId comes from the shared settings item, not from the form or the loaded user.
            user.AddressId = AppSettings.talreDex.Item.AddressId;
            user.City = city.Text;
            user.Emailaddress = email.Text;
            user.Surname = firstName.Text; //achternaam PCP
            user.Givenname = lastName.Text; //voornaam PCP
            user.Middlename = insertName.Text;
            user.Housenr = number.Text;
            user.Street = street.Text;
            user.Mobilenumber = mobile.Text;
            user.Zip = zip.Text;

            // Lastname joins the insert and the surname with one space, e.g. insert "van" and
            // surname "Berg" give "van Berg". An insert of only spaces counts as empty and gives
            // just "Berg".
            if (string.IsNullOrEmpty(insertName.Text.Trim()))
            {
                user.Lastname = string.Format("{0}", user.Surname);
            }
            else
            {
                user.Lastname = string.Format("{0} {1}", user.Middlename, user.Surname);
            }

            var reply = Common.Webservice.UpdateUser(user);
            if (reply.ReturnStatus == "SUCCESS")
            {
                // On success, the shared settings item takes the new names from the same fields
                // used for Givenname and Surname above.
                AppSettings.talreDex.Item.Givenname = lastName.Text;
                AppSettings.talreDex.Item.Surname = firstName.Text;

                var alert = new AlertDialog.Builder(this).Create();
                alert.SetTitle("Persoonlijke gegevens");
                alert.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                alert.SetMessage(string.Format("Gegevens zijn succesvol opgeslagen."));
                alert.SetButton("Sluiten", (s, d) => { });

                alert.Show();
                return;
            }
            else if (reply.fault_code == 401)
            {
                // Handles an expired session the same way as SetUserInterface: the flag is
                // cleared, then LoginActivity starts from the dialog's button.
                AppSettings.talreDex.Item.UserLoggedIn = false;
                var alert = new AlertDialog.Builder(this).Create();
                alert.SetTitle("Melding");
                alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                alert.SetMessage(string.Format("Je sessie is verlopen \n om veiligheidsredenen moet je opnieuw inloggen."));
                alert.SetButton("Sluiten", (s, d) =>
                                           {
                                               var intent = new Intent(this, typeof(LoginActivity));
                                               StartActivity(intent);
                                           });

                alert.Show();
            }
            else
            {
                // Any other failure leaves the form as typed, so the user can try again.
                var alert = new AlertDialog.Builder(this).Create();
                alert.SetTitle("Persoonlijke gegevens");
                alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                alert.SetMessage(string.Format("Gegevens zijn NIET opgeslagen, probeer het opnieuw (controleer internet verbinding)."));
                alert.SetButton("Sluiten", (s, d) => { });

                alert.Show();
                return;
            }
        }
        #endregion

        #region Lifecycle methods

        /// <summary>
        /// Runs each time the activity comes to the front, including right after OnCreate.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            // Points the shared item back at this instance each time the activity returns to the
            // front.
            AppSettings.talreDex.Item.CurrentActivity = this;
            // The tray is null when OnCreate found no connection, hence the check; otherwise the
            // menu is closed on every resume.
            if (_rightTray != null)
            {
                _rightTray.Visibility = ViewStates.Gone;
            }

            var connectivityManager = (ConnectivityManager)GetSystemService(ConnectivityService);
            var activeConnection = connectivityManager.ActiveNetworkInfo;

            // Only warns; unlike OnCreate it reloads nothing, so the form keeps its earlier
            // content once the connection returns.
            if ((activeConnection == null) || !activeConnection.IsConnected)
            {
                var alert = new AlertDialog.Builder(this).Create();
                alert.SetTitle("Geen internetverbinding");
                alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                alert.SetMessage(string.Format("Er is geen verbinding met internet, zet a.u.b. je internet aan."));
                alert.SetButton("Ok", (s, d) => { });

                alert.Show();
                return;
            }
        }

        #endregion


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Must run before SetContentView, since Android rejects window features requested
            // after content has been set.
            RequestWindowFeature(WindowFeatures.NoTitle);
            // Keeps the soft keyboard hidden when the screen opens.
            Window.SetSoftInputMode(SoftInput.StateHidden);

            AppSettings.talreDex.Item.CurrentActivity = this;

            var connectivityManager = (ConnectivityManager)GetSystemService(ConnectivityService);
            var activeConnection = connectivityManager.ActiveNetworkInfo;
            // Everything below, including SetUserInterface, depends on this branch; without a
            // connection the layout is never set and only a dialog is shown.
            if (activeConnection != null && activeConnection.IsConnected)
            {
                SetContentView(Resource.Layout.Personal);

                // Get references
                spinner = FindViewById<Spinner>(Resource.Id.spinner1);
                spinner.ItemSelected += spinner_ItemSelected;
                
                // Items come from the country array resource and use the simple spinner item
                // layout; their order must match the position mapping in SetUserInterface and
                // SavePersonalSettings.
                var adapter = ArrayAdapter.CreateFromResource(this, Resource.Array.country, Android.Resource.Layout.SimpleSpinnerItem); 
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinner.Adapter = adapter;

                // Add fragments
                var menuFragment = new MenuFragment();
                var menuTransaction = FragmentManager.BeginTransaction();
                // Places the menu fragment inside the right_tray view, the same view looked up as
                // _rightTray below.
                menuTransaction.Add(Resource.Id.right_tray, menuFragment);
                menuTransaction.Commit();

                var bottomFragment = new BottomFragment();
                var bottomTransaction = FragmentManager.BeginTransaction();
                // Replace swaps out any fragment already in the bottom container.
                bottomTransaction.Replace(Resource.Id.bottomContainer, bottomFragment);
                bottomTransaction.Commit();

                // Add right tray
                _rightTray = FindViewById<UIActionTray>(Resource.Id.right_tray);
                _rightTray.appearance.background = Color.White;
                _rightTray.orientation = UIActionTrayOrientation.Right;

                // Add bottom tray
                bottomTray = FindViewById<UIActionTray>(Resource.Id.bottom_tray);
                bottomTray.trayType = UIActionTrayType.Right;
                bottomTray.appearance.background = Color.White;
                bottomTray.appearance.border = Color.Black;
                bottomTray.frameType = UIActionTrayFrameType.Dim;
                bottomTray.orientation = UIActionTrayOrientation.Top;
                bottomTray.tabType = UIActionTrayTabType.Help;

                DisplayMetrics metrics = Resources.DisplayMetrics;
                // Places the tray 200 dp short of the screen height stored in settings, converted
                // to pixels: with HeightInDp 640 and density 2.0 the margin is (640 - 200) * 2 =
                // 880 px.
                bottomTray.TopMargin = (int)((AppSettings.talreDex.Item.HeightInDp - 200) * metrics.Density);

                // Starts invisible; the first card click sees a state other than Visible and shows
                // the tray.
                bottomTray.Visibility = ViewStates.Invisible;

                /*Button menu*/
                BtnMenu = FindViewById<ImageButton>(Resource.Id.BtnMenu);
                BtnMenu.Click += new EventHandler(BtnMenuClicked);

                /*Button Change password*/
                BtnChangePwd = FindViewById<Button>(Resource.Id.BtnChangePwd);
                BtnChangePwd.Click += new EventHandler(BtnChangePwdClicked);

                // Called last so that the spinner, trays and buttons exist before the user data is
                // loaded.
                SetUserInterface();
            }
            else
            {
                var alert = new AlertDialog.Builder(this).Create();
                alert.SetTitle("Geen internetverbinding");
                alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                alert.SetMessage(string.Format("Er is geen verbinding met internet, zet a.u.b. je internet aan."));
                alert.SetButton("Ok", (s, d) =>
                {
                });

                alert.Show();
                return;
            }
        }

        #region spinner_ItemSelected

        /// <summary>
        /// Left empty; the chosen country is read from SelectedItemPosition when saving.
        /// </summary>
        private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
        }
        #endregion

        #region Menu functions

	    private void BtnChangePwdClicked(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(ChangePasswordActivity));
            StartActivity(intent);
        }

        private void BtnMenuClicked(object sender, EventArgs e)
        {
            // Toggles between Visible and Gone; a tray that is Gone or Invisible becomes Visible.
            _rightTray.Visibility = _rightTray.Visibility == ViewStates.Visible ? ViewStates.Gone : ViewStates.Visible;
        }

        /// <summary>
        /// Opens the URL in whatever app handles a view intent, using the web view's context, and
        /// returns true to report the URL as handled.
        /// </summary>
        public static bool OpenExternalUrl(WebView view, string url)
        {
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
            view.Context.StartActivity(intent);
            return true;
        }
        #endregion

        #region Bottom tray

        private void btnCardClicked(object sender, EventArgs e)
        {
            // Same toggle as the menu: the Invisible start state turns Visible on the first click,
            // then alternates with Gone.
            bottomTray.Visibility = bottomTray.Visibility == ViewStates.Visible ? ViewStates.Gone : ViewStates.Visible;
        }

        #endregion
    }
}
