/*
 * Runs the sign-in screen. It restores remembered credentials from local settings, checks
 * connectivity and input, authenticates against the web service on a background task and then
 * routes the user. Results travel through the shared AppSettings.talreDex.Item object rather than
 * through return values: Authenticate leaves its outcome in ReturnStatus and PasswordFlag, and the
 * login handler copies user details into the same object for later screens. On success the user
 * goes to MainActivity or, with a temporary password, is offered ChangePasswordActivity. A static
 * progress dialog is shown at the start of each attempt and dismissed before each alert.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Content.PM;
using Android.Net;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using System;
using System.Threading.Tasks;
using LoyaltyApp.Common;
using LoyaltyApp.Droid.Utils;
using TalteZa.Common.Models.Models;
using Android;
using Android.Support.V4.App;
using LoyaltyApp.Common.Database.Droid;

namespace LoyaltyApp.Droid
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true, LaunchMode = LaunchMode.SingleInstance)]
    public class LoginActivity : Activity
    {
        private EditText _password;
        private EditText _username;
        private Button _btnInlogCode;
        private CheckBox _cbPassword;
        /// <summary>
        /// Static, so it is shared across instances; each login attempt replaces it with a new
        /// dialog.
        /// </summary>
        public static ProgressDialog Progress;
        /// <summary>
        /// Request code sent with the location permission request, so that a result callback can
        /// tell which request it answers.
        /// </summary>
        const int PERMISSION_REQUEST_COARSE_LOCATION = 1;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            RequestWindowFeature(WindowFeatures.NoTitle);

            // From API 23 on, coarse location is granted at runtime rather than at install, so it
            // is checked and requested here; older versions skip this block.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {

                if (CheckSelfPermission(Manifest.Permission.AccessCoarseLocation) != Permission.Granted)
                {
                    RequestPermissions(new[]
                    {
                        Manifest.Permission.AccessCoarseLocation
                    }, PERMISSION_REQUEST_COARSE_LOCATION);

                }


            } 


            // Clears any fault code left in the shared item each time this screen is created.
            AppSettings.talreDex.Item.fault_code = 0;
            SetContentView(Resource.Layout.Login);
            DisplayMetrics displayMetrics = Resources.DisplayMetrics;
            // Screen width and height are converted from pixels to dp using the display density
            // and kept in the shared item.
            AppSettings.talreDex.Item.WidthInDp = Droid.Utils.Screen.ConvertPixelsToDp(displayMetrics.WidthPixels, Resources.DisplayMetrics.Density);
            AppSettings.talreDex.Item.HeightInDp = Droid.Utils.Screen.ConvertPixelsToDp(displayMetrics.HeightPixels, Resources.DisplayMetrics.Density);

            var btnLogin = FindViewById<Button>(Resource.Id.btnLogin);
            var btnIntro = FindViewById<Button>(Resource.Id.btnIntro);
            _password = FindViewById<EditText>(Resource.Id.etPassword);
            _username = FindViewById<EditText>(Resource.Id.etUsername);
            var vgVersion = FindViewById<LinearLayout>(Resource.Id.gdVersion);
            _btnInlogCode = FindViewById<Button>(Resource.Id.btnInlogCode);
            _cbPassword = FindViewById<CheckBox>(Resource.Id.checkBoxPassword);
            FindViewById<TextView>(Resource.Id.txtVersion).Text = AppSettings.talreDex.Item.Version;

            // The remember-password flag decides what is restored. When it is set, the saved
            // password is put back into the field. When it is clear, the stored password is
            // overwritten with an empty string. The username is restored either way.
            _cbPassword.Checked = LoyaltyApp.Droid.Utils.Settings.RetrieveSettingBool(this, "cbPasswordcbpwd");

            if (_cbPassword.Checked)
            {
                LoyaltyApp.Droid.Utils.Settings.SaveSettingBool(this, "cbPasswordcbpwd", true);
                _password.Text = LoyaltyApp.Droid.Utils.Settings.RetrieveSettingString(this, "pwd");
            }
            else
            {
                LoyaltyApp.Droid.Utils.Settings.SaveSettingString(this, "pwd", "");
            }

            _username.Text = LoyaltyApp.Droid.Utils.Settings.RetrieveSettingString(this, "username");


            btnLogin.Click += BtnLoginClicked;
            btnIntro.Click += BtnIntroClicked;
            _btnInlogCode.Click += TxtInlogCodeClicked;

            // Moves the version block down by a third of the screen height in pixels, using
            // integer division; on a 1920-pixel-high screen it sits at Y = 640.
            vgVersion.SetY((displayMetrics.HeightPixels / 3));
        }

        /// <summary>
        /// Only tells the user where to request a login code; the empty handler means the close
        /// button just dismisses the dialog.
        /// </summary>
        private void TxtInlogCodeClicked(object sender, EventArgs e)
        {
            var alert = new AlertDialog.Builder(this).Create();
            alert.SetTitle("Melding");
            alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
            alert.SetMessage(string.Format("Vraag je inlogcode aan via {0}.", "info@noorderlicht.example"));

            alert.SetButton("Sluiten", ((s, d) => { }));
            alert.Show();
        }

        /// <summary>
        /// Finish closes the login screen once the intro opens, and IntroActivity comes back by
        /// starting a new LoginActivity.
        /// </summary>
        private void BtnIntroClicked(object sender, EventArgs e)
        {   var intent = new Intent(this, typeof(IntroActivity)); 
            StartActivity(intent);
            OverridePendingTransition(Android.Resource.Animation.SlideInLeft, Android.Resource.Animation.SlideOutRight);
            Finish();
        }

        /// <summary>
        /// The flow is: show progress, require a connected network, require both fields,
        /// authenticate, load the user, save or clear remembered credentials, then route by
        /// PasswordFlag.
        /// </summary>
        private async void BtnLoginClicked(object sender, EventArgs e)
        {
            // Called on the UI thread, RunOnUiThread runs the lambda at once, so Progress is
            // already set when the checks below test it.
            RunOnUiThread(() => Progress = ProgressDialog.Show(this, "", "Bezig met inloggen...", true));
            NetworkInfo networkInfo = ((ConnectivityManager)GetSystemService(ConnectivityService)).ActiveNetworkInfo;
            // ActiveNetworkInfo is null when no network is active; both null and not-connected
            // fall through to the no-internet alert at the end.
            if (networkInfo != null && networkInfo.IsConnected)
            {


                // If either field is empty, the attempt stops before any network call.
                if (string.IsNullOrEmpty(_password.Text) || string.IsNullOrEmpty(_username.Text))
                {
                    if (Progress != null)
                        RunOnUiThread(() => Progress.Dismiss());
                    var alert = new AlertDialog.Builder(this).Create();
                    alert.SetTitle("Melding");
                    alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                    alert.SetMessage("Geef a.u.b. je wachtwoord en/of gebruikersnaam in.");
                    alert.SetButton("Sluiten", ((s, d) => { }));
                    alert.Show();
                    return;
                }

                // Fixed device values are written into the shared item before authenticating.
                AppSettings.talreDex.Item.DeviceId = "unkown";
                AppSettings.talreDex.Item.OS = "ANDROID";
                AppSettings.talreDex.Item.IpAddress = "UNKOWN";

                //Authenticate
                await Task.Run(() => LoyaltyApp.Common.Webservice.Authenticate(_username.Text, _password.Text));
                //Authentication is success, get userdetails
                if (AppSettings.talreDex.Item.ReturnStatus.Equals("SUCCESS"))
                {
                    AppSettings.talreDex.Item.fault_code = 0;
                    // The service calls run on the thread pool to keep the UI responsive. Each
                    // await resumes on the UI context, so views and dialogs can be used directly
                    // afterwards.
                    UserModel user = await Task.Run(() => LoyaltyApp.Common.Webservice.GetUser());
                    AppSettings.talreDex.Item.Miles = user.Miles;
                    AppSettings.talreDex.Item.Givenname = user.Givenname;
                    AppSettings.talreDex.Item.Surname = user.Surname;
                    AppSettings.talreDex.Item.Middlename = user.Middlename;
                    // These flags and credentials in the shared item mark the session as logged in
                    // for other screens. InitialPwdReset starts false and is set true only if the
                    // user chooses to change a temporary password.
                    AppSettings.talreDex.Item.UserLoggedIn = true;
                    AppSettings.talreDex.Item.InitialPwdReset = false;
                    AppSettings.talreDex.Item.Uid = _username.Text;
                    AppSettings.talreDex.Item.Pwd = _password.Text;
                    // CustomerId is passed through Util.AddLeadingZero with a width of 7 before it
                    // is stored.
                    AppSettings.talreDex.Item.CustomerId = Droid.Utils.Util.AddLeadingZero(user.CustomerId, 7);

                    // When remembered, the password, the flag and the username are all saved. When
                    // not, only the flag is cleared, so a previously saved username stays, and the
                    // stored password is wiped the next time OnCreate runs.
                    if (_cbPassword.Checked)
                    {
                        LoyaltyApp.Droid.Utils.Settings.SaveSettingString(this, "pwd", _password.Text);
                        LoyaltyApp.Droid.Utils.Settings.SaveSettingBool(this, "cbPasswordcbpwd", true);
                        LoyaltyApp.Droid.Utils.Settings.SaveSettingString(this, "username", _username.Text);
                    }
                    else
                    {
                        LoyaltyApp.Droid.Utils.Settings.SaveSettingBool(this, "cbPasswordcbpwd", false);
                    }
                }
                else
                {
                    // Any status other than exactly "SUCCESS" is reported as a wrong username or
                    // password.
                    if (Progress != null)
                        RunOnUiThread(() => Progress.Dismiss());

                    var alert = new AlertDialog.Builder(this).Create();
                    alert.SetTitle("Melding");
                    alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                    alert.SetMessage("Wachtwoord en/of gebruikersnaam onjuist.");
                    alert.SetButton("Sluiten", ((s, d) => { }));
                    alert.Show();
                    return;
                }

                //Authentication succesfully, check if user has set a correct password.
                if (AppSettings.talreDex.Item.PasswordFlag == "1") //1 is het initiele wachtwoord
                {
                    if (Progress != null)
                        RunOnUiThread(() => Progress.Dismiss());
                    var alert = new AlertDialog.Builder(this).Create();
                    alert.SetTitle("Melding");
                    alert.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                    alert.SetMessage("Je hebt nog een tijdelijk wachtwoord, druk op 'OK' om deze te wijzigen.");

                    // Cancel keeps the temporary password and continues to MainActivity, while Ok
                    // sets InitialPwdReset before opening ChangePasswordActivity.
                    alert.SetButton2("Annuleren", ((s, d) =>
                    {
                        var intent = new Intent(this, typeof(MainActivity));
                        StartActivity(intent);
                        OverridePendingTransition(Android.Resource.Animation.SlideInLeft, Android.Resource.Animation.SlideOutRight);
                    }));

                    alert.SetButton("Ok", ((s, d) =>
                    {
                        AppSettings.talreDex.Item.InitialPwdReset = true;
                        var intent = new Intent(this, typeof(ChangePasswordActivity));
                        StartActivity(intent);
                        OverridePendingTransition(Android.Resource.Animation.SlideInLeft, Android.Resource.Animation.SlideOutRight);
                    }));

                    alert.Show();

                }
                else
                {
                    // Hides the keyboard opened for the password field before leaving for the main
                    // screen.
                    InputMethodManager inputManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    inputManager.HideSoftInputFromWindow(_password.WindowToken, 0);
                    var intent = new Intent(this, typeof(MainActivity));
                    StartActivity(intent);
                    OverridePendingTransition(Android.Resource.Animation.SlideInLeft, Android.Resource.Animation.SlideOutRight);
                }
                // Returning here keeps the connected path from reaching the no-internet alert
                // below.
                return;
            }

            // Reached only when there is no active, connected network.
            RunOnUiThread(() =>
            {
                if (Progress != null)
                    Progress.Dismiss();
            });

            var alert1 = new AlertDialog.Builder(this).Create();
            alert1.SetTitle("Geen internetverbinding");
            alert1.SetIcon(Android.Resource.Drawable.IcDialogAlert);
            alert1.SetMessage("Er is geen verbinding met internet, zet a.u.b. je internet aan.");
            alert1.SetButton("Ok", ((s, d) => { }));
            alert1.Show();
        }
        /// <summary>
        /// Back closes the login screen, and the base handling still runs afterwards.
        /// </summary>
        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                Finish();               
            }

            return base.OnKeyDown(keyCode, e);
        }
    }
}
