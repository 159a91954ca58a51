// Stand-in of Android.Webkit: a WebView that keeps the HTML it was given; settings are kept as set.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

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

    public class WebView : Android.Views.ViewGroup
    {
        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public WebView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        public string Data { get; private set; }

        /// <summary>
        /// Only keeps data and the history URL (about:blank if that is null); baseUrl, mimeType and
        /// encoding are ignored and nothing renders, unlike Android, which loads the page.
        /// </summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Data = data;
            Url = historyUrl ?? "about:blank";
        }
    }

    public class MimeTypeMap : Java.Lang.Object
    {
        /// <summary>
        /// Only these extensions are known and any other gives null, though Android's map knows
        /// many more.
        /// </summary>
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
    }
}
