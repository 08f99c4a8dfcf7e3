// Stand-in for Android.Support.V4's NotificationCompat builder.
using Android.App;
using Android.Content;

namespace Android.Support.V4.App
{
    public static class NotificationCompat
    {
        public class Builder
        {
            readonly Notification notification = new Notification();

            public Builder(Context context) { }

            /// <summary>
            /// Icon, intent and auto-cancel are ignored; only title and text are kept.
            /// </summary>
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetContentTitle(string title) { notification.Title = title; return this; }
            public Builder SetContentText(string text) { notification.Text = text; return this; }
            public Builder SetContentIntent(PendingIntent intent) => this;
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Notification Build() => notification;
        }
    }
}
