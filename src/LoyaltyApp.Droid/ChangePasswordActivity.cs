/*
 * Runs the change-password screen: it reads the old password, a new password and a confirmation
 * from three fields. It checks them on the device before calling the web service. It checks for a
 * network connection first, then that no field is empty, then that the two new entries match, then
 * that the new one has at least 5 characters. Only then does it call Webservice.ChangePassword on
 * a background thread. Every outcome is shown in a Dutch alert dialog. The result also updates
 * state shared through Item: UserLoggedIn, PasswordFlag and InitialPwdReset. When InitialPwdReset
 * is set, closing the screen through Cancel or after a successful change opens MainActivity.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content.PM;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;
using Android.Graphics;

using LoyaltyApp.Common;
using LoyaltyApp.AppSettings.talreDex;
using Android.Net;
using Android.Views;

namespace LoyaltyApp.Droid
{
    /// <summary>
    /// NoHistory removes the activity from the back stack once the user leaves it, and SingleTask
    /// allows at most one instance in its task.
    /// </summary>
    [Activity(Label = "ChangePasswordActivity", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true, LaunchMode=LaunchMode.SingleTask)]
    public class ChangePasswordActivity : Activity
    {
        /// <summary>
        /// These are assigned in OnCreate and read later by the click handler, so they are only
        /// valid after OnCreate has run.
        /// </summary>
        EditText OldPwd;
        EditText Pwd1;
        EditText Pwd2;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // RequestFeature must be called before SetContentView, because Android rejects feature
            // requests once content has been added.
            Window.RequestFeature(WindowFeatures.NoTitle);

            SetContentView(Resource.Layout.ChangePassword);

            var CancelBtn = FindViewById<Button>(Resource.Id.btnCancel);
            var BtnChangePwd = FindViewById<Button>(Resource.Id.btnChangePwd);
            OldPwd = FindViewById<EditText>(Resource.Id.etoldpassword);
            Pwd1 = FindViewById<EditText>(Resource.Id.etnewpassword);
            Pwd2 = FindViewById<EditText>(Resource.Id.etconfirmnewpassword);

            CancelBtn.Click += btnCancelClicked;           
            BtnChangePwd.Click += BtnChangePwdClicked;
        }

        
        /// <summary>
        /// The handler is async void because it is an event handler, and every exit either shows a
        /// dialog or finishes the activity.
        /// </summary>
        private async void BtnChangePwdClicked(object sender, EventArgs e)
        {
            Boolean NewPwdOk = false;

            // ActiveNetworkInfo is null when no network is active, and the null check routes that
            // case to the no-internet dialog.
            var networkInfo = ((ConnectivityManager)this.GetSystemService(Context.ConnectivityService)).ActiveNetworkInfo;
            if (networkInfo != null && networkInfo.IsConnected)
            {
                // Empty fields are checked before the match and length checks, so those later
                // messages only appear once all three fields are filled.
                if (string.IsNullOrEmpty(OldPwd.Text) || string.IsNullOrEmpty(Pwd1.Text) || string.IsNullOrEmpty(Pwd2.Text))
                {
                    var valerror = new AlertDialog.Builder(this).Create();
                    valerror.SetTitle("Melding");
                    valerror.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                    valerror.SetMessage("Vul a.u.b. alle wachtwoord velden in.");
                    valerror.SetButton("Sluiten", (s, ev) =>
                    {
                    });
                    valerror.Show(); 
                    return;
                }               

                // This is an exact, case-sensitive string comparison. For example, "abcd" and
                // "abcd" match here and then fail the length check below because 4 is less than 5.
                if (Pwd1.Text == Pwd2.Text)
                { 
                    // The minimum is 5 characters, so "abcde" passes and "abcd" does not.
                    if (Pwd1.Text.Length < 5)
                    {
                        var valerror = new AlertDialog.Builder(this).Create();
                        valerror.SetTitle("Melding");
                        valerror.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                        valerror.SetMessage("Minimale lengte van het nieuwe wachtwoord moet 5 karakters zijn.");
                        valerror.SetButton("Sluiten", (s, ev) =>
                        {
                        });
                        valerror.Show(); 
                        return;
                    }
                    else
                        NewPwdOk = true;
                }
                else
                { 
                    var valerror = new AlertDialog.Builder(this).Create();
                    valerror.SetTitle("Melding");
                    valerror.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                    valerror.SetMessage("De nieuwe wachtwoorden zijn niet gelijk aan elkaar.");
                    valerror.SetButton("Sluiten", (s, ev) =>
                    {
                    });
                    valerror.Show(); 
                    return;
                }
                
                if (NewPwdOk == true)
                {
                    // Task.Run moves the blocking web service call off the UI thread. The await
                    // continues on the UI thread, which is why dialogs can be built from the
                    // result.
                    var wsstatus = await Task.Run(() => Webservice.ChangePassword(OldPwd.Text, Pwd1.Text));
                    // Any reply other than the exact string "SUCCESS" counts as a failure. The
                    // cause is then told apart through the shared Item.fault_code rather than
                    // through the reply itself.
                    if (wsstatus != "SUCCESS")
                    {
                        // A 401 marks the user as logged out, and closing the dialog opens
                        // LoginActivity.
                        if (Item.fault_code == 401)
                        {
                            Item.UserLoggedIn = false;
                            var valerror = new AlertDialog.Builder(this).Create();
                            valerror.SetTitle("Melding");
                            valerror.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                            valerror.SetMessage(string.Format("Je sessie is verlopen \n om veiligheidsredenen moet je opnieuw inloggen."));
                            valerror.SetButton("Sluiten", (s, ev) =>
                            {
                                var ulog = new Intent(this, typeof(LoginActivity));
                                this.StartActivity(ulog);
                            });
                            valerror.Show(); 
                            return;                    
                        }
                        else
                        {
                            // Every failure other than 401 is reported as an incorrect old
                            // password, whatever the actual cause.
                            var valerror = new AlertDialog.Builder(this).Create();
                            valerror.SetTitle("Melding");
                            valerror.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                            valerror.SetMessage(string.Format("Oud wachtwoord is onjuist."));
                            valerror.SetButton("Sluiten", (s, ev) =>
                            {
                            });
                            valerror.Show();  
                            return;
                        }
                    }
                    
                    else
                    {
                        // Setting PasswordFlag to "0" records in shared state that the password
                        // was changed.
                        Item.PasswordFlag = "0";
                        var valerror = new AlertDialog.Builder(this).Create();
                        valerror.SetTitle("Melding");
                        valerror.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                        valerror.SetMessage(string.Format("Wachtwoord is gewijzigd."));
                        valerror.SetButton("Sluiten", (s, ev) =>
                        {
                            Finish();
                            // InitialPwdReset is cleared before MainActivity starts, so later uses
                            // of this screen close without opening MainActivity.
                            if (Item.InitialPwdReset == true)
                            {
                                Item.InitialPwdReset = false;
                                var main = new Intent(this, typeof(MainActivity));
                                this.StartActivity(main);
                            }
                        });
                        valerror.Show(); 
                    }
                return;
                }
            }
            else
            { 
                var valerror = new AlertDialog.Builder(this).Create();
                valerror.SetTitle("Geen internetverbinding");
                valerror.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                valerror.SetMessage(string.Format("Er is geen verbinding met internet, zet a.u.b. je internet aan."));
                valerror.SetButton("Ok", (s, ev) =>
                {                 
                });
                valerror.Show(); 
            }          
        }

        /// <summary>
        /// Unlike the success path, Cancel leaves InitialPwdReset set, so MainActivity is opened
        /// again each time this path runs.
        /// </summary>
        private void btnCancelClicked(object sender, EventArgs e)
        {
            Finish();
            if (Item.InitialPwdReset == true)
            {
                var main = new Intent(this, typeof(MainActivity));
                this.StartActivity(main);
            }
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // The back key finishes the activity without checking InitialPwdReset, so this exit
            // never opens MainActivity. The base handler still runs afterwards.
            if (keyCode == Keycode.Back)
            {
                Finish();
            }
            return base.OnKeyDown(keyCode, e);
        }
    }
}
