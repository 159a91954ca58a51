/*
 * Shows a speaker's social link as one clickable text line with a network icon. Setting LinkUri
 * checks the string against VK, Twitter and Facebook patterns and builds an https link from the
 * matched host and the last path segment. Blank or unrecognised input hides the view. The
 * extension class loads its colours and icon ids once, from application resources, when it is
 * first used.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Webkit;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Events.ViewModels;
using Uri = System.Uri;
using Cirrious.CrossCore.Droid.Platform;
using Java.Lang;
using Android.Text;
using Android.Text.Method;

namespace Events.Android.Controls
{
    public class SpeakerSocialLink : TypefacedTextView
    {
        private string _text;

        public SpeakerSocialLink (Context context) : base (context)
        {
            Init ();
        }

        public SpeakerSocialLink (Context context, IAttributeSet attrs) : base (context, attrs)
        {
            Init ();
        }

        public SpeakerSocialLink (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
        {
            Init ();
        }

        private void Init ()
        {
            Clickable = true;
            IgnoreTouch = false;
            // LinkMovementMethod lets the URL span set below respond to taps.
            MovementMethod = LinkMovementMethod.Instance;
        }

        /// <summary>
        /// Every set re-renders the view. The getter returns the raw string as given.
        /// </summary>
        public string LinkUri
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
                SetLinkText (_text);
            }
        }

        private void SetLinkText (string uri)
        {
            // Null, empty or whitespace input collapses the view instead of showing an empty line.
            if (string.IsNullOrWhiteSpace(uri))
            {
                Visibility = ViewStates.Gone;
                return;
            }
            var socialLink = uri.ToLinkBundle ();
            if (socialLink.NothingToShow) {
                Visibility = ViewStates.Gone;
                return;
            }
            Visibility = ViewStates.Visible;
            var span = new CustomUrlSpan (socialLink.LinkUri.ToString(), socialLink.Color, false);
            var ssb = new SpannableStringBuilder (socialLink.Text);
            // The span covers the whole text. ExclusiveExclusive keeps it from growing when text
            // is inserted at either end.
            ssb.SetSpan (span, 0, socialLink.Text.Length, SpanTypes.ExclusiveExclusive);
            SetText (ssb, BufferType.Spannable);
            // The icon goes on the left at its intrinsic size, and 0 leaves the other three sides
            // empty.
            SetCompoundDrawablesWithIntrinsicBounds (socialLink.IconId, 0, 0, 0);
        }


    }

    internal static class SpeakerSocialLinkExtensions
    {
        static readonly global::Android.Graphics.Color TwitterColor =
            global::Android.App.Application.Context.Resources.GetColor (Resource.Color.grey_color);

        static readonly global::Android.Graphics.Color VkColor =
            global::Android.App.Application.Context.Resources.GetColor (Resource.Color.grey_color);

        static readonly global::Android.Graphics.Color FacebookColor =
            global::Android.App.Application.Context.Resources.GetColor (Resource.Color.grey_color);

        static readonly int VkIconId = Resource.Drawable.vk_button;
        static readonly int TwitterIconId = Resource.Drawable.twitter_button;
        static readonly int FacebookIconId = Resource.Drawable.fb_button;

        const string VkLinkPattern = @"^.*(?i)(vk|vkontakte)(?-i)\.(ru|com)/.*$";
        const string TwitterLinkPattern = @"^.*(?i)twitter.com(?-i)/.*$";
        const string FacebookLinkPattern = @"^.*(?i)facebook.com(?-i)/.*$";

        public static LinkBundle ToLinkBundle(this string uri)
        {
            var result = new LinkBundle();
            string host = null;
            // The first matching pattern wins, checked in the order VK, Twitter, Facebook.
            if (System.Text.RegularExpressions.Regex.IsMatch(uri, VkLinkPattern))
            {
                result.Color = VkColor;
                result.IconId = VkIconId;
                host = "vk.com";
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(uri, TwitterLinkPattern))
            {
                result.Color = TwitterColor;
                result.IconId = TwitterIconId;
                host = "twitter.com";
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(uri, FacebookLinkPattern))
            {
                result.Color = FacebookColor;
                result.IconId = FacebookIconId;
                host = "facebook.com";
            }
            var path = uri.Substring(uri.LastIndexOf('/') + 1);
            if (string.IsNullOrWhiteSpace(path) || host == null)
            {
                result.NothingToShow = true;
                return result;
            }
            result.Text = path;
            var queryIndex = path.IndexOf('?');
            result.LinkUri = new System.UriBuilder("https", host)
            {
                Path = queryIndex >= 0 ? path.Substring(0, queryIndex) : path,
                Query = queryIndex >= 0 ? path.Substring(queryIndex + 1) : string.Empty
            }.Uri;
            return result;
        }
    }
}
