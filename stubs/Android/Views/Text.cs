// Stand-in of Android.Text: spannable strings keep their text and spans; StaticLayout wraps by a fixed character width; Html drops tags.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Graphics;
using Android.Runtime;
using Java.Lang;

namespace Android.Text
{
    [Flags]
    public enum SpanTypes
    {
        InclusiveExclusive = 17,
        InclusiveInclusive = 18,
        ExclusiveExclusive = 33,
        ExclusiveInclusive = 34,
        Paragraph = 51,
    }

    public interface ISpanned : ICharSequence
    {
    }

    public interface ISpannable : ISpanned
    {
        void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags);
        void RemoveSpan(Java.Lang.Object what);
    }

    public interface IEditable : ISpannable
    {
        IEditable Replace(int st, int en, ICharSequence text);
        IEditable Replace(int st, int en, string text);
        IEditable Append(ICharSequence text);
        IEditable Append(string text);
        IEditable Insert(int where, string text);
        IEditable Delete(int st, int en);
        void Clear();
    }

    public interface INoCopySpan : IJavaObject { }

    public interface ITextWatcher : INoCopySpan
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(ICharSequence s, int start, int count, int after);
        void OnTextChanged(ICharSequence s, int start, int before, int count);
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
        public IEnumerable<char> Text { get; private set; }
        public int Start { get; private set; }
        public int BeforeCount { get; private set; }
        public int AfterCount { get; private set; }
    }

    public class SpannableStringInternal : Java.Lang.Object, ISpannable, IEnumerable<char>
    {
        protected System.Text.StringBuilder Chars;
        private readonly List<KeyValuePair<Java.Lang.Object, int[]>> _spans = new List<KeyValuePair<Java.Lang.Object, int[]>>();

        protected SpannableStringInternal(string text) { Chars = new System.Text.StringBuilder(text ?? string.Empty); }

        public IList<Java.Lang.Object> Spans { get { return _spans.Select(s => s.Key).ToList(); } }
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) { RemoveSpan(what); _spans.Add(new KeyValuePair<Java.Lang.Object, int[]>(what, new[] { start, end })); }
        public void RemoveSpan(Java.Lang.Object what) { _spans.RemoveAll(s => s.Key == what); }
        public char CharAt(int index) { return Chars[index]; }
        public int Length() { return Chars.Length; }
        public ICharSequence SubSequenceFormatted(int start, int end) { return new Java.Lang.String(Chars.ToString(start, end - start)); }
        public override string ToString() { return Chars.ToString(); }
        public IEnumerator<char> GetEnumerator() { return Chars.ToString().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class SpannableString : SpannableStringInternal
    {
        public SpannableString(string source) : base(source) { }
        public SpannableString(ICharSequence source) : base(source == null ? null : source.ToString()) { }
    }

    public class SpannableStringBuilder : SpannableStringInternal, IEditable
    {
        public SpannableStringBuilder() : base(string.Empty) { }
        public SpannableStringBuilder(string text) : base(text) { }
        public SpannableStringBuilder(ICharSequence text) : base(text == null ? null : text.ToString()) { }

        public IEditable Replace(int st, int en, ICharSequence text) { return Replace(st, en, text == null ? string.Empty : text.ToString()); }
        /// <summary>
        /// Existing spans keep their stored start and end offsets after any edit in this stub,
        /// whereas Android's SpannableStringBuilder shifts or removes spans to follow the changed
        /// text.
        /// </summary>
        public IEditable Replace(int st, int en, string text) { Chars.Remove(st, en - st); Chars.Insert(st, text); return this; }
        public IEditable Append(ICharSequence text) { return Append(text == null ? string.Empty : text.ToString()); }
        public IEditable Append(string text) { Chars.Append(text); return this; }
        public IEditable Insert(int where, string text) { Chars.Insert(where, text); return this; }
        public IEditable Delete(int st, int en) { Chars.Remove(st, en - st); return this; }
        public void Clear() { Chars.Clear(); }
    }

    public class SpannableFactory : Java.Lang.Object
    {
        public static SpannableFactory Instance { get; } = new SpannableFactory();

        public virtual ISpannable NewSpannable(string source) { return new SpannableString(source); }
        public virtual ISpannable NewSpannable(ICharSequence source) { return new SpannableString(source); }
    }

    public static class Html
    {
        /// <summary>
        /// No spans are created here, so a link or bold tag in the source leaves only its plain
        /// text, whereas Android's Html turns such tags into URLSpan and style spans.
        /// </summary>
        public static ISpanned FromHtml(string source)
        {
            var text = Regex.Replace(source ?? string.Empty, "<br\\s*/?>|</p>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", string.Empty);
            return new SpannableString(System.Net.WebUtility.HtmlDecode(text));
        }
    }

    public static class TextUtils
    {
        public sealed class TruncateAt : Java.Lang.Object
        {
            public static readonly TruncateAt Start = new TruncateAt(), Middle = new TruncateAt(), End = new TruncateAt(), Marquee = new TruncateAt();
        }

        public static bool IsEmpty(string str) { return string.IsNullOrEmpty(str); }
        public static bool IsEmpty(ICharSequence str) { return str == null || str.Length() == 0; }
    }

    public class TextPaint : Paint
    {
        public TextPaint() { }

        public Color LinkColor { get; set; }
        public float Density { get; set; } = 1f;
    }

    public abstract class Layout : Java.Lang.Object
    {
        public enum Alignment { AlignNormal = 0, AlignOpposite = 1, AlignCenter = 2 }

        public abstract int LineCount { get; }
        public abstract int GetLineEnd(int line);
        public abstract int Height { get; }
        public abstract int Width { get; }
        public virtual void Draw(Canvas canvas) { }
    }

    public class StaticLayout : Layout
    {
        private readonly List<int> _lineEnds = new List<int>();
        private readonly int _width;
        private readonly int _lineHeight;

        public StaticLayout(string source, Paint paint, int width, Alignment align, float spacingmult, float spacingadd, bool includepad)
            : this(new Java.Lang.String(source ?? string.Empty), paint, width, align, spacingmult, spacingadd, includepad) { }

        /// <summary>
        /// Alignment and includepad are ignored, and lines are not measured with the font. Each
        /// character is counted as half the text size wide. For example, with width 60 and text
        /// size 12 each line holds 10 characters, and "hello world foo" breaks after the space at
        /// index 5, giving line ends 6 and 15 and a height of 2 × 12 = 24 when spacing is 1 and 0.
        /// </summary>
        public StaticLayout(ICharSequence source, Paint paint, int width, Alignment align, float spacingmult, float spacingadd, bool includepad)
        {
            var text = source == null ? string.Empty : source.ToString();
            _width = width;
            var textSize = paint == null ? 12f : paint.TextSize;
            _lineHeight = (int)(textSize * spacingmult + spacingadd);
            var perLine = width <= 0 ? int.MaxValue : System.Math.Max(1, (int)(width / (textSize * 0.5f)));
            var start = 0;
            for (var i = 0; i <= text.Length; i++)
            {
                if (i == text.Length || text[i] == '\n')
                {
                    var end = i;
                    while (end - start > perLine)
                    {
                        var cut = text.LastIndexOf(' ', start + perLine, perLine);
                        var lineEnd = cut > start ? cut + 1 : start + perLine;
                        _lineEnds.Add(lineEnd);
                        start = lineEnd;
                    }
                    _lineEnds.Add(i < text.Length ? i + 1 : i);
                    start = i + 1;
                }
            }
        }

        public override int LineCount { get { return _lineEnds.Count; } }
        public override int GetLineEnd(int line) { return _lineEnds[line]; }
        public override int Height { get { return _lineHeight * LineCount; } }
        public override int Width { get { return _width; } }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod : IJavaObject { }

    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}

namespace Android.Text.Style
{
    public abstract class CharacterStyle : Java.Lang.Object
    {
        public abstract void UpdateDrawState(TextPaint tp);
    }

    public class TypefaceSpan : CharacterStyle
    {
        public TypefaceSpan(string family) { Family = family; }

        public string Family { get; private set; }
        /// <summary>
        /// This leaves the paint unchanged here, whereas Android's TypefaceSpan applies its font
        /// family to the paint.
        /// </summary>
        public override void UpdateDrawState(TextPaint ds) { }
        public virtual void UpdateMeasureState(TextPaint paint) { }
    }

    public class ForegroundColorSpan : CharacterStyle
    {
        public ForegroundColorSpan(Color color) { ForegroundColor = color; }

        public Color ForegroundColor { get; private set; }
        public override void UpdateDrawState(TextPaint ds) { ds.Color = ForegroundColor; }
    }

    public class URLSpan : CharacterStyle
    {
        public URLSpan(string url) { URL = url; }

        public string URL { get; private set; }
        public string Url { get { return URL; } }
        public virtual void OnClick(Android.Views.View widget) { widget.Context.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(URL))); }
        public override void UpdateDrawState(TextPaint ds) { ds.UnderlineText = true; ds.Color = ds.LinkColor; }
    }
}

namespace Android.Text.Util
{
    [Flags]
    public enum MatchOptions
    {
        WebUrls = 1,
        EmailAddresses = 2,
        PhoneNumbers = 4,
        MapAddresses = 8,
        All = 15,
    }

    public static class Linkify
    {
        /// <summary>
        /// This always returns true and adds no link spans here, whereas Android's Linkify adds
        /// spans for each match and returns whether it found any.
        /// </summary>
        public static bool AddLinks(Android.Widget.TextView text, MatchOptions mask) { return true; }
    }
}
