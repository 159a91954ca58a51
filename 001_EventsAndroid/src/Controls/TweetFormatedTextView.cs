/*
 * Shows tweet text in a typefaced TextView, with hashtags colored and user mentions and web
 * addresses turned into tappable links. Setting TweetText converts the HTML text to plain text and
 * finds the three kinds of token by regular expression. It then attaches spans at the matched
 * character ranges before handing the result to SetText. Link spans use CustomUrlSpan, which draws
 * them in the link color without an underline.
 */
using System;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Cirrious.CrossCore;
using Events.Services;

namespace Events.Android.Controls
{
    public class TweetFormatedTextView : TypefacedTextView
    {
        /// <summary>
        /// Both colors are read from the application resources once, when the type is first used.
        /// </summary>
        private static readonly Color hashTagColor = global::Android.App.Application.Context.Resources.GetColor(
            Resource.Color.twitter_hash_tag_color);

        private static readonly Color linkColor = global::Android.App.Application.Context.Resources.GetColor(
            Resource.Color.twitter_link_color);

        private String _tweetText;

        /// <summary>
        /// Hashtags and mentions match only at the start of the text or after whitespace, and the
        /// word must contain at least one letter or underscore, so "#123" and "mail@host" are not
        /// matched.
        /// </summary>
        private const string HashTagPattern = @"(?:(?<=\s)|^)#(\w*[A-Za-z_]+\w*)";
        private const string TweetUserPattern = @"(?:(?<=\s)|^)@(\w*[A-Za-z_]+\w*)";
        private const string HashTagLinkTemplate = "https://twitter.com/search?q=%23{0}&src=hash";
        private const string TweetUserLinkTemplate = "https://twitter.com/{0}";
        private const string UrlPattern = @"\b(?:https?://|www\.)\S+\b";


        public TweetFormatedTextView(Context context)
            : base(context)
        {
            Initialize();
        }

        public TweetFormatedTextView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        protected TweetFormatedTextView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Initialize();
        }

        public TweetFormatedTextView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            // LinkMovementMethod makes the URLSpan ranges respond to taps; without it the links
            // are drawn but do nothing.
            MovementMethod = LinkMovementMethod.Instance;
        }

        public String TweetText
        {
            get { return _tweetText; }
            // Every assignment reparses the text and replaces the displayed content; null shows
            // empty text.
            set
            {
                _tweetText = value;
                SetText(ParseText(_tweetText), BufferType.Normal);
            }
        }

        private Java.Lang.ICharSequence ParseText(string text)
        {
            try
            {
                String dataText;

                if(text != null)
                {
                    // Html.FromHtml decodes entities and strips markup first, and every regex then
                    // runs on that plain string, so match indices line up with the builder's
                    // characters.
                    dataText = Html.FromHtml(text).ToString();
                    SpannableStringBuilder ssb = new SpannableStringBuilder(dataText);

                    foreach(Object hashtag in Regex.Matches(dataText, HashTagPattern))
                    {
                        Match hashtagMatch = hashtag as Match;

                        Int32 hstart = hashtagMatch.Index;
                        Int32 hend = hstart + hashtagMatch.Length;

                        ForegroundColorSpan hashTagSpan = new ForegroundColorSpan(hashTagColor);
                        // Hashtags get only a color span and no link; ExclusiveExclusive keeps
                        // every span here from growing when text is inserted at its edges.
                        ssb.SetSpan(hashTagSpan, hstart, hend, SpanTypes.ExclusiveExclusive);
                    }

                    // Example: in "Hi @dev_1 see #conf" the mention covers indices 3 to 9, the
                    // text "@dev_1", and links to the profile template filled with dev_1.
                    foreach(Object tweetuser in Regex.Matches(dataText, TweetUserPattern))
                    {
                        Match tweetuserMatch = tweetuser as Match;

                        Int32 hstart = tweetuserMatch.Index;
                        Int32 hend = hstart + tweetuserMatch.Length;

                        // Match.Value still includes the leading '@' at this point, so the captured
                        // user name is what gets inserted into the profile template.
                        String mention = String.Format(TweetUserLinkTemplate, tweetuserMatch.Groups[1].Value);
                        CustomUrlSpan userMentionSpan = new CustomUrlSpan(mention, linkColor, false);
                        ssb.SetSpan(userMentionSpan, hstart, hend, SpanTypes.ExclusiveExclusive);
                    }

                    foreach(Object url in Regex.Matches(dataText, UrlPattern))
                    {
                        Match urlMatch = url as Match;

                        Int32 hstart = urlMatch.Index;
                        Int32 hend = hstart + urlMatch.Length;

                        String urlValue = urlMatch.Value;

                        CustomUrlSpan customUrlSpan = new CustomUrlSpan(urlValue, linkColor, false);
                        ssb.SetSpan(customUrlSpan, hstart, hend, SpanTypes.ExclusiveExclusive);
                    }

                    return ssb;
                }

                return new SpannableStringBuilder();
            }
            catch(Exception ex)
            {
                // Failures are logged through the resolved Logger and rethrown, so the code that
                // set TweetText still sees the exception.
                Mvx.Resolve<Logger>().Error("ParseText", ex.Message);
                throw;
            }
        }
    }

    public class CustomUrlSpan : URLSpan
    {
        private readonly Boolean _underline;
        private readonly Color _linkColor;

        public CustomUrlSpan(string url, Color urlColor, bool underline)
            : base(url)
        {
            _underline = underline;
            _linkColor = urlColor;
        }

        public override void UpdateDrawState(TextPaint ds)
        {
            // The base call applies the default link styling first, and the two assignments after
            // it replace the underline and color with the values given to the constructor.
            base.UpdateDrawState(ds);

            ds.UnderlineText = _underline;
            ds.Color = _linkColor;
        }
    }
}
