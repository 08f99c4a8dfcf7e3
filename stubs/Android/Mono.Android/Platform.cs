// Stand-in for Mono.Android's small platform types: OS, network, graphics, metrics, media and runtime.
using System;
using System.IO;
using System.Linq;
using Android.Content;
using StandIn;

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
        }
    }

    // The platform's own resources; the stand-in draws no icons or animations, so the ids only name them.
    public static class Resource
    {
        public static class Drawable
        {
            public const int IcDialogAlert = 1;
            public const int IcDialogInfo = 2;
        }

        public static class Animation
        {
            public const int FadeIn = 1;
            public const int FadeOut = 2;
            public const int SlideInLeft = 3;
            public const int SlideOutRight = 4;
        }

        public static class Layout
        {
            public const int SimpleSpinnerItem = 1;
            public const int SimpleSpinnerDropDownItem = 2;
        }
    }
}

namespace Android.OS
{
    public class Bundle { }

    public enum BuildVersionCodes { M }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Always M in this stub, unlike Android, where SdkInt gives the running device's API
            /// level.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.M;
        }
    }
}

namespace Android.Net
{
    public sealed class Uri
    {
        readonly string text;

        Uri(string text) { this.text = text; }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => text;
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo => Phone.Current.Network ? new NetworkInfo() : null;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => Phone.Current.Network;
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int r, int g, int b, int a) { argb = a << 24 | r << 16 | g << 8 | b; }

        public static Color White => new Color(255, 255, 255, 255);
        public static Color Black => new Color(0, 0, 0, 255);
        public static Color Transparent => new Color(0, 0, 0, 0);
    }
}

namespace Android.Util
{
    // A 1080 x 1920 screen at density 3 (360 x 640 dp).
    public class DisplayMetrics
    {
        public int WidthPixels => 1080;
        public int HeightPixels => 1920;
        public float Density => 3f;
    }
}

namespace Android.Media
{
    // Plays a raw resource of the app: the device prints the sound's file; the sound completes later.
    public class MediaPlayer
    {
        string file;

        public event EventHandler Completion;

        public static MediaPlayer Create(Context context, int resid)
        {
            var name = Phone.Current.Name("Raw", resid);
            var file = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", "raw"), name + ".*").FirstOrDefault();
            return file == null ? null : new MediaPlayer { file = Path.GetFileName(file) };
        }

        public void Start()
        {
            Phone.Current.Log("sound: " + file);
            Phone.Current.Post(() => Completion?.Invoke(this, EventArgs.Empty));
        }

        /// <summary>
        /// Frees nothing in this stub, unlike Android, where Release frees the player's resources.
        /// </summary>
        public void Release() { }
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public static class ResourceIdManager
    {
        // The stand-in reads the app's own resource ids, so no library ids need updating.
        public static void UpdateIdValues() { }
    }
}
