// Stand-in of Android.Webkit: a WebView that keeps the URL or HTML it was given; settings are kept as set.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool AllowFileAccess { get; set; }
        public bool AllowFileAccessFromFileURLs { get; set; }
        public bool AllowContentAccess { get; set; }
        public bool AllowUniversalAccessFromFileURLs { get; set; }
        public string DefaultTextEncodingName { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) { return false; }
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
    }

    public class WebView : AbsoluteLayout
    {
        private WebViewClient _client;

        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public WebView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        public string Data { get; private set; }
        public string BaseUrl { get; private set; }
        public string MimeType { get; private set; }

        public void SetWebViewClient(WebViewClient client) { _client = client; }

        public void LoadUrl(string url)
        {
            if (_client != null && _client.ShouldOverrideUrlLoading(this, url))
                return;
            Url = url;
            Data = null;
            if (_client != null)
            {
                _client.OnPageStarted(this, url, null);
                _client.OnPageFinished(this, url);
            }
        }

        public void LoadData(string data, string mimeType, string encoding) { LoadDataWithBaseURL(null, data, mimeType, encoding, null); }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            BaseUrl = baseUrl;
            Data = data;
            MimeType = mimeType;
            Url = historyUrl ?? "about:blank";
            if (_client != null)
                _client.OnPageFinished(this, Url);
        }

        public bool CanGoBack() { return false; }
        public void GoBack() { }
        public void StopLoading() { }
        public void Reload() { }
    }

    public class MimeTypeMap : Java.Lang.Object
    {
        private static readonly Dictionary<string, string> Types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "pdf", "application/pdf" }, { "doc", "application/msword" }, { "docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document" },
            { "xls", "application/vnd.ms-excel" }, { "xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet" },
            { "ppt", "application/vnd.ms-powerpoint" }, { "pptx", "application/vnd.openxmlformats-officedocument.presentationml.presentation" },
            { "txt", "text/plain" }, { "html", "text/html" }, { "htm", "text/html" }, { "png", "image/png" }, { "jpg", "image/jpeg" },
            { "jpeg", "image/jpeg" }, { "gif", "image/gif" }, { "mp4", "video/mp4" }, { "mp3", "audio/mpeg" }, { "zip", "application/zip" },
        };

        public static MimeTypeMap Singleton { get; } = new MimeTypeMap();

        public string GetMimeTypeFromExtension(string extension)
        {
            string mime;
            return extension != null && Types.TryGetValue(extension, out mime) ? mime : null;
        }

        public static string GetFileExtensionFromUrl(string url)
        {
            var dot = url == null ? -1 : url.LastIndexOf('.');
            return dot < 0 ? string.Empty : url.Substring(dot + 1);
        }
    }
}

namespace Android.Widget
{
    public class AbsoluteLayout : Android.Views.ViewGroup
    {
        public AbsoluteLayout(Context context) : base(context) { }
        public AbsoluteLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AbsoluteLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected AbsoluteLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
