/*
 * Builds a navigation menu as a fragment. OnCreateView inflates the menu layout and looks up eight
 * entries, each with a subtitle, and wires both views of an entry to one click handler. Most
 * handlers start a target screen, play a fade on the hosting activity, then call CloseMenu.
 * CloseMenu and the main-entry handler reach the enclosing UIActionTray through the inflated
 * view's parent, so they depend on OnCreateView having run and on the fragment sitting inside such
 * a tray.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Appracatappra.ActionComponents.ActionTray;
using Android.Graphics;
using Android.Support.V4.App;
using Android.Widget;

namespace LoyaltyApp.Droid.Fragments
{
    public class MenuFragment : Android.App.Fragment
    {
        /// <summary>
        /// Assigned in OnCreateView, so each stays null until the fragment's view has been created.
        /// </summary>
        public TextView txt1;
        public TextView txt2;
        public TextView txt3;
        public TextView txt4;
        public TextView txt5;
        public TextView txt6;
        public TextView txt7;
        public TextView txt8;
        public TextView txtBottomRow2;
        public TextView txtBottomRow1;
        public TextView txt1Sub;
        public TextView txt2Sub;
        public TextView txt3Sub;
        public TextView txt4Sub;
        public TextView txt5Sub;
        public TextView txt6Sub;
        public TextView txt7Sub;
        public TextView txt8Sub;
        public TextView mainBadge;

        /// <summary>
        /// Root of the inflated layout, kept so the handlers can find the enclosing tray through
        /// its Parent.
        /// </summary>
        View view;
        /// <summary>
        /// Inflates with attachToRoot false because the fragment framework adds the returned view
        /// to the container itself.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Get Fragment Layout
            view = inflater.Inflate(Resource.Layout.fragment_menu, container, false);

            // Get Main Menu Objects
            txt1 = view.FindViewById<TextView>(Resource.Id.txt1);
            txt1Sub = view.FindViewById<TextView>(Resource.Id.txt1Sub);
            // Row and subtitle share one handler so a tap anywhere on the entry acts the same.
            txt1.Click += MainMenuClicked;
            txt1Sub.Click += MainMenuClicked;

            txt2 = view.FindViewById<TextView>(Resource.Id.txt2);
            txt2Sub = view.FindViewById<TextView>(Resource.Id.txt2Sub);
            txt2.Click += PersonalMenuClicked;
            txt2Sub.Click += PersonalMenuClicked;

            txt3 = view.FindViewById<TextView>(Resource.Id.txt3);
            txt3Sub = view.FindViewById<TextView>(Resource.Id.txt3Sub);
            txt3.Click += OrderMenuClicked;
            txt3Sub.Click += OrderMenuClicked;

            txt4 = view.FindViewById<TextView>(Resource.Id.txt4);
            txt4Sub = view.FindViewById<TextView>(Resource.Id.txt4Sub);
            txt4.Click += TrendMenuClicked;
            txt4Sub.Click += TrendMenuClicked;

            txt5 = view.FindViewById<TextView>(Resource.Id.txt5);
            txt5Sub = view.FindViewById<TextView>(Resource.Id.txt5Sub);
            txt5.Click += ShopMenuClicked;
            txt5Sub.Click += ShopMenuClicked;

            txt6 = view.FindViewById<TextView>(Resource.Id.txt6);
            txt6Sub = view.FindViewById<TextView>(Resource.Id.txt6Sub);
            txt6.Click += MessageMenuClicked;
            txt6Sub.Click += MessageMenuClicked;

            txt7 = view.FindViewById<TextView>(Resource.Id.txt7);
            txt7Sub = view.FindViewById<TextView>(Resource.Id.txt7Sub);
            txt7.Click += ServiceMenuClicked;
            txt7Sub.Click += ServiceMenuClicked;

            txt8 = view.FindViewById<TextView>(Resource.Id.txt8);
            txt8Sub = view.FindViewById<TextView>(Resource.Id.txt8Sub);
            txt8.Click += ShareClicked;
            txt8Sub.Click += ShareClicked;

            return view;
        }

        /// <summary>
        /// Sends a fixed store link as plain text through an implicit send intent, letting the
        /// system pick the receiving app. Unlike the other handlers it plays no fade and does not
        /// call CloseMenu, so the tray keeps its current state.
        /// </summary>
        private void ShareClicked(object sender, EventArgs e)
        {
            Intent sendIntent = new Intent();
            string url = "https://play.google.com/store/apps/details?id=com.talredex.nl&hl=nl";

            sendIntent.SetType("text/plain");
            sendIntent.PutExtra(Intent.ExtraText, url);
            sendIntent.PutExtra(Intent.ExtraEmail, url);
            sendIntent.SetAction(Intent.ActionSend);
            StartActivity(sendIntent);
        }

        private void ServiceMenuClicked(object sender, EventArgs e)
        {
            // Explicit intent for the service screen; the fade override follows StartActivity so
            // it applies to this launch.
            Intent intent = new Intent(this.Activity, typeof(ServiceActivity));
            StartActivity(intent);
            this.Activity.OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);

            // Runs after the launch, so the tray's state changes on the activity left behind on
            // the back stack.
            CloseMenu();
        }

        private void MessageMenuClicked(object sender, EventArgs e)
        {
            Intent intent = new Intent(this.Activity, typeof(MessageActivity));
            StartActivity(intent);
            this.Activity.OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);

            CloseMenu();
        }

        private void TrendMenuClicked(object sender, EventArgs e)
        {
            Intent intent = new Intent(this.Activity, typeof(TrendActivity));
            StartActivity(intent);
            this.Activity.OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);

            CloseMenu();
        }

        private void ShopMenuClicked(object sender, EventArgs e)
        {
            // Opens the shop site in whichever app handles web links rather than in an activity of
            // this app.
            Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://www.talredex.com"));
            StartActivity(intent);
            this.Activity.OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);

            CloseMenu();
        }

        private void PersonalMenuClicked(object sender, EventArgs e)
        {
            Intent intent = new Intent(this.Activity, typeof(PersonalActivity));
            StartActivity(intent);
            this.Activity.OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);

            CloseMenu();
        }

        private void MainMenuClicked(object sender, EventArgs e)
        {
            Intent intent;
            // Lowercases the host activity's Java simple class name, so a host named MainActivity
            // gives mainactivity and takes this branch. On the main screen the entry therefore
            // only toggles the tray instead of launching the main screen again.
            if (this.Activity.Class.SimpleName.ToLower() == "mainactivity")
            {
                UIActionTray actionTray = view.Parent as UIActionTray;
                if (actionTray != null)
                {
                    // Visible becomes Gone, and any other state becomes Visible. If the parent is
                    // not a UIActionTray, nothing happens.
                    actionTray.Visibility = (actionTray.Visibility == ViewStates.Visible ? ViewStates.Gone : ViewStates.Visible);
                }
                return;
            }else
            {

                // From any other screen, a new main activity is started with no intent flags, so
                // the current screen stays beneath it on the back stack.
                intent = new Intent(this.Activity, typeof(MainActivity));
                StartActivity(intent);
                this.Activity.OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);

                CloseMenu();
            }
        }

        private void OrderMenuClicked(object sender, EventArgs e)
        {
            Intent intent = new Intent(this.Activity, typeof(OrderActivity));
            StartActivity(intent);
            this.Activity.OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);

            CloseMenu();
        }

        /// <summary>
        /// Flips visibility the same way the main entry does: a Visible tray becomes Gone, and a
        /// Gone or Invisible tray becomes Visible. It reads view, so it only works after
        /// OnCreateView has run.
        /// </summary>
        private void CloseMenu()
        {
            UIActionTray actionTray = view.Parent as UIActionTray;
            if (actionTray != null)
            {
                actionTray.Visibility = (actionTray.Visibility == ViewStates.Visible ? ViewStates.Gone : ViewStates.Visible);
            }
        }
    }
}
