// Stand-in for Mono.Android's Android.Webkit: a WebView that keeps its history and finishes each page later.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using StandIn;

namespace Android.Webkit
{
    public enum CacheModes { Default, LoadDefault }

    public enum ClientError { }

    public class WebSettings
    {
        public bool JavaScriptEnabled { get; set; }
        public string DefaultTextEncodingName { get; set; }
        public CacheModes CacheMode { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url) { }

        public virtual void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl) { }
    }

    public class WebView : View
    {
        readonly List<string> history = new List<string>();
        WebViewClient client;

        public WebView(Context context = null) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();

        public void LoadUrl(string url)
        {
            history.Add(url);
            Phone.Current.Post(() => client?.OnPageFinished(this, url));
        }

        public void SetWebViewClient(WebViewClient client) => this.client = client;

        public bool CanGoBack() => history.Count > 1;

        public bool CanGoBackOrForward(int steps) => steps <= 0 && history.Count - 1 + steps >= 0;

        /// <summary>
        /// Going back drops the later entries, so nothing is left to go forward to, unlike
        /// Android's WebView.
        /// </summary>
        public void GoBackOrForward(int steps) => history.RemoveRange(history.Count + steps, -steps);

        internal override string Show() => history.LastOrDefault();
    }
}
