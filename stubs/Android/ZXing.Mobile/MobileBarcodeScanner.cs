// Stand-in for ZXing.Mobile's MobileBarcodeScanner and its library resource ids: Scan() waits for
// the camera, which the device's `scan CODE` completes (`back`: no result).
using System.Threading.Tasks;
using Android.App;
using StandIn;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        public bool UseCustomOverlay { get; set; }
        public string FlashButtonText { get; set; }
        public string CancelButtonText { get; set; }
        public string TopText { get; set; }
        public string BottomText { get; set; }

        public static void Initialize(Application app) { }

        /// <summary>
        /// Shows none of the texts set above, unlike ZXing.Mobile's scanning overlay.
        /// </summary>
        public Task<Result> Scan()
        {
            Phone.Current.Scan = new TaskCompletionSource<Result>();
            return Phone.Current.Scan.Task;
        }
    }

    public static class Resource
    {
        public static class Id
        {
            public static int contentFrame;
        }

        public static class Layout
        {
            public static int zxingscanneractivitylayout;
            public static int zxingscannerfragmentlayout;
        }
    }
}
