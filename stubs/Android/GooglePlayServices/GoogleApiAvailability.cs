// Stand-in for Google Play services' availability check: the device has Play services.
using Android.Content;

namespace Android.Gms.Common
{
    public static class ConnectionResult
    {
        public const int Success = 0;
    }

    public class GoogleApiAvailability
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;

        public bool IsUserResolvableError(int errorCode) => false;
    }
}
