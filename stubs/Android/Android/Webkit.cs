// Stand-in: Android.Webkit of Mono.Android: a web view that keeps its settings and address and lets its
// client look at each page request (no page is fetched or drawn), and the web view client base.
using System;
using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    public enum CacheModes
    {
        Default = -1,
        NoCache = 2,
    }

    public class WebSettings : Java.Lang.Object
    {
        public CacheModes CacheMode { get; set; }

        public bool JavaScriptEnabled { get; set; }
    }

    public interface IWebResourceRequest
    {
        Android.Net.Uri Url { get; }
    }

    public class WebResourceResponse : Java.Lang.Object
    {
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            return false;
        }

        public virtual WebResourceResponse ShouldInterceptRequest(WebView view, IWebResourceRequest request)
        {
            return null;
        }
    }

    public class WebView : ViewGroup
    {
        private readonly WebSettings _settings = new WebSettings();

        public WebView(Context context) : base(context)
        {
        }

        public WebSettings Settings
        {
            get { return _settings; }
        }

        public WebViewClient WebViewClient { get; private set; }

        /// <summary>The address of the page loaded or loading.</summary>
        public string Url { get; private set; }

        public bool IsLoading { get; private set; }

        public void SetWebViewClient(WebViewClient client)
        {
            WebViewClient = client;
        }

        /// <summary>Loads the page: the client sees the request, as it sees each resource the page asks for.</summary>
        public void LoadUrl(string url)
        {
            Url = url;
            IsLoading = true;
            if (WebViewClient != null)
            {
                WebViewClient.ShouldInterceptRequest(this, new Request(url));
            }
        }

        /// <summary>A link tap on the page: the client may take it over, otherwise the page navigates.</summary>
        public void NavigateByLink(string url)
        {
            if (WebViewClient != null && WebViewClient.ShouldOverrideUrlLoading(this, new Request(url)))
            {
                return;
            }

            LoadUrl(url);
        }

        public void StopLoading()
        {
            IsLoading = false;
        }

        private sealed class Request : IWebResourceRequest
        {
            public Request(string url)
            {
                Url = Android.Net.Uri.Parse(url);
            }

            public Android.Net.Uri Url { get; private set; }
        }
    }
}
