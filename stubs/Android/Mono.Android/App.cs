// Stand-in for Mono.Android's Android.App: activities, fragments, dialogs and notifications,
// run by the stand-in's host (StandIn.Phone) on its one UI thread.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Context
    {
        public static Android.Content.Context Context { get; } = new Application();
    }

    public class Activity : Context
    {
        internal View Content;
        internal bool Resumed;
        internal readonly List<AlertDialog> Dialogs = new List<AlertDialog>();

        public Window Window { get; } = new Window();
        public FragmentManager FragmentManager => new FragmentManager(this);
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public Application Application => (Application)Application.Context;

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }
        protected internal virtual void OnResume() { }
        protected internal virtual void OnPause() { }
        protected internal virtual void OnDestroy() { }

        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back)
                return false;
            Finish();
            return true;
        }

        public void SetContentView(int layoutResID) => Content = LayoutInflater.Inflate(layoutResID, null);

        public T FindViewById<T>(int id) where T : View => Content?.FindViewById<T>(id);

        /// <summary>
        /// Always returns true and applies nothing. On Android, a feature requested after content
        /// is set throws AndroidRuntimeException.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures featureId) => true;

        public void Finish() => Phone.Current.Post(() => Phone.Current.Close(this));

        public void RunOnUiThread(Action action) => Phone.Current.RunOnUiThread(action);

        public void OverridePendingTransition(int enterAnim, int exitAnim) { }

        /// <summary>
        /// Grants a permission whenever its name appears anywhere in the manifest text. Android
        /// also needs a runtime grant for dangerous permissions such as location on API 23 and up.
        /// </summary>
        public Permission CheckSelfPermission(string permission) =>
            Phone.Manifest.ToString().Contains(permission) ? Permission.Granted : Permission.Denied;

        /// <summary>
        /// Shows nothing and never calls back, unlike Android, which asks the user and then reports
        /// the outcome to the activity.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) { }
    }

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
    }

    public class FragmentManager
    {
        readonly Activity activity;

        internal FragmentManager(Activity activity) { this.activity = activity; }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(activity);
    }

    // Commit inflates each fragment into its container, in the order added.
    public class FragmentTransaction
    {
        readonly Activity activity;
        readonly List<Action> steps = new List<Action>();

        internal FragmentTransaction(Activity activity) { this.activity = activity; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Step(containerViewId, fragment, false);

        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Step(containerViewId, fragment, true);

        public int Commit()
        {
            // Runs the steps at once and always returns 0. Android schedules a committed
            // transaction for the main thread to run later, and returns a back stack id or a
            // negative number.
            steps.ForEach(step => step());
            return 0;
        }

        FragmentTransaction Step(int containerViewId, Fragment fragment, bool replace)
        {
            steps.Add(() =>
            {
                var container = activity.FindViewById<ViewGroup>(containerViewId);
                if (replace)
                    container.Children.Clear();
                fragment.Activity = activity;
                container.AddView(fragment.OnCreateView(activity.LayoutInflater, container, null));
            });
            return this;
        }
    }

    // A dialog belongs to the activity that made it; the device shows and presses the current activity's ones.
    public class AlertDialog : Java.Lang.Object
    {
        readonly Activity owner;
        internal string Title = "";
        internal string Message = "";
        internal readonly List<(string Label, EventHandler<DialogClickEventArgs> Handler)> Buttons = new List<(string, EventHandler<DialogClickEventArgs>)>();

        // As on Android, a dialog can only be made on the UI thread.
        internal AlertDialog(Context context)
        {
            if (!Phone.Current.OnUiThread)
                throw new InvalidOperationException("Can't create handler inside thread that has not called Looper.prepare()");
            owner = (Activity)context;
        }

        public class Builder
        {
            readonly Context context;

            public Builder(Context context) { this.context = context; }

            public AlertDialog Create() => new AlertDialog(context);
        }

        public void SetTitle(string title) => Title = title;
        public void SetMessage(string message) => Message = message;
        public void SetIcon(int iconId) { }
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => Buttons.Add((text, handler));
        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) => Buttons.Add((text, handler));
        public void Show() => owner.Dialogs.Add(this);
        public void Dismiss() => owner.Dialogs.Remove(this);
    }

    public class ProgressDialog : AlertDialog
    {
        ProgressDialog(Context context) : base(context) { }

        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            var dialog = new ProgressDialog(context) { Title = title, Message = message };
            dialog.Show();
            return dialog;
        }
    }

    public enum PendingIntentFlags { UpdateCurrent }

    public class PendingIntent : Java.Lang.Object
    {
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent();
    }

    public class Notification : Java.Lang.Object
    {
        internal string Title;
        internal string Text;
    }

    public class NotificationManager : Java.Lang.Object
    {
        public void Notify(int id, Notification notification) => Phone.Current.Log($"notification: {notification.Title}: {notification.Text}");
    }
}
