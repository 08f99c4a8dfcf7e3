// Stand-in for Mono.Android's Android.Content: contexts, intents, shared preferences and resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Android.App;
using Android.Net;
using Android.Views.InputMethods;
using StandIn;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string NotificationService = "notification";
        public const string InputMethodService = "input_method";

        public string PackageName => Phone.Manifest.Root.Attribute("package").Value;

        public Res.Resources Resources { get; } = new Res.Resources();

        public Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case ConnectivityService: return new ConnectivityManager();
                case NotificationService: return new NotificationManager();
                case InputMethodService: return new InputMethodManager();
                default: return null;
            }
        }

        public virtual void StartActivity(Intent intent) => Phone.Current.StartActivity(intent);

        /// <summary>
        /// The mode is ignored, and each call builds a new object read from the file, so puts not
        /// yet committed on one object are unseen by another; Android hands out one shared instance
        /// per name.
        /// </summary>
        public SharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => new SharedPreferences(name);

        public string GetText(int resId) => Phone.Current.Strings[Phone.Current.Name("String", resId)];
    }

    public enum FileCreationMode { Private }

    public enum ActivityFlags { ReorderToFront }

    public class DialogClickEventArgs : EventArgs { }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraEmail = "android.intent.extra.EMAIL";

        public Intent() { }

        public Intent(string action, Android.Net.Uri uri = null) { Action = action; Data = uri; }

        public Intent(Context packageContext, System.Type type) { Component = type; }

        public System.Type Component { get; }
        public string Action { get; private set; }
        public Android.Net.Uri Data { get; }
        public string Type { get; private set; }
        public List<string> Extras { get; } = new List<string>();

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        /// <summary>
        /// Drops the name and keeps only the values, in order, unlike Android, which stores extras
        /// by key.
        /// </summary>
        public Intent PutExtra(string name, string value) { Extras.Add(value); return this; }
        public Intent PutExtra(string name, string[] value) { Extras.AddRange(value); return this; }
        public Intent AddFlags(ActivityFlags flags) => this;
    }

    // A preferences file in the device's data folder; Edit() hands back the same map, Commit() writes it.
    public class SharedPreferences
    {
        readonly string file;
        readonly Dictionary<string, string> values;

        internal SharedPreferences(string name)
        {
            file = Path.Combine(Phone.DataFolder, "shared_prefs", name + ".json");
            values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
        }

        public bool Contains(string key) => values.ContainsKey(key);
        public string GetString(string key, string defValue) => values.TryGetValue(key, out var value) ? value : defValue;
        public bool GetBoolean(string key, bool defValue) => values.TryGetValue(key, out var value) ? bool.Parse(value) : defValue;
        /// <summary>
        /// Returns the preferences themselves, so a put is read back before Commit; Android's
        /// editor keeps changes hidden until commit or apply.
        /// </summary>
        public SharedPreferences Edit() => this;
        public SharedPreferences PutString(string key, string value) { values[key] = value; return this; }
        public SharedPreferences PutBoolean(string key, bool value) => PutString(key, value.ToString());

        public bool Commit()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonSerializer.Serialize(values));
            return true;
        }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode { SingleTop, SingleTask, SingleInstance }

    public enum ScreenOrientation { Portrait }

    public enum Permission { Granted, Denied }
}

namespace Android.Preferences
{
    using Android.Content;

    public static class PreferenceManager
    {
        public static SharedPreferences GetDefaultSharedPreferences(Context context) =>
            context.GetSharedPreferences(context.PackageName + "_preferences", FileCreationMode.Private);
    }
}
