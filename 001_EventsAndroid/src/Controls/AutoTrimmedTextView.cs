/*
 * Displays text cut to the number of lines that fit the view's height, trimming at word boundaries
 * and ending in an ellipsis. Text set from outside is stored in full and marks the view stale.
 * Each layout pass derives the line count from the height and marks the view stale when that count
 * changes. The next draw rebuilds the ellipsis from EllipsisOptions and measures candidate text
 * with static layouts that copy the view's width and spacing. It then writes the trimmed text back
 * without recording it as full text, and raises EllipsizeStateChanged when the trimmed state
 * flips.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;

using Cirrious.MvvmCross.Binding.Attributes;

namespace Events.Android.Controls
{
    public class AutoTrimmedTextView : TypefacedTextView
    {
        #region Constructor
        public AutoTrimmedTextView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Init();
        }

        public AutoTrimmedTextView(Context context, IAttributeSet attrs) 
            : base(context, attrs)
        {
            Init();
        }

        protected AutoTrimmedTextView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Init();
        }

        public AutoTrimmedTextView(Context context)
            : base(context)
        {
            Init();
        }

        void Init()
        {
            _ellipsis = SpannableFactory.Instance.NewSpannable(DefaultEllipsis);
        }
        #endregion

        public const string DefaultEllipsis = "...";

        public bool IsEllipsized { get; private set; }
        /// <summary>
        /// Set when the full text, the line limit or the height-based line count changes; cleared
        /// once ResetText has trimmed for it.
        /// </summary>
        public bool IsStale { get; private set; }

        /// <summary>
        /// True only while ResetText writes the trimmed text, so OnTextChanged does not mistake
        /// that text for new full text.
        /// </summary>
        private bool _programmaticChange;
        private string _fullText;
        private int _maxLines = -1;
        /// <summary>
        /// Kept in step with SetLineSpacing so that the working layouts break lines the same way
        /// the view does.
        /// </summary>
        private float _lineSpacingMultiplier = 1.0f;
        private float _lineAdditionalVerticalPadding;
        private ISpannable _ellipsis;

        public sealed class EllipsiszeStateChangedEventArgs : EventArgs
        {
            public EllipsiszeStateChangedEventArgs(bool ellipsized)
            {
                Ellipsized = ellipsized;
            }

            public bool Ellipsized { get; private set; }
        }

        public event EventHandler<EllipsiszeStateChangedEventArgs> EllipsizeStateChanged;

        /// <summary>
        /// Reports the cached limit rather than the base value, so it stays -1 until a limit is set
        /// or a layout pass computes one; at -1, ResetText leaves the text untouched.
        /// </summary>
        public override int MaxLines
        {
            get { return _maxLines; }
        }

        public override void SetLineSpacing(float add, float mult)
        {
            _lineAdditionalVerticalPadding = add;
            _lineSpacingMultiplier = mult;
            base.SetLineSpacing(add, mult);
        }

        public override global::Android.Text.TextUtils.TruncateAt Ellipsize
        {
            get { return base.Ellipsize; }
            // Any assigned ellipsize mode is dropped.
            set { /* Do nothing, we don't support other ellipsize types  */}
        }

        /// <summary>
        /// EllipsisOptions is a struct, so its default has a null Text and selects the plain
        /// ellipsis. To add spans, fill a local copy and assign it back; AddSpanOption on the
        /// property value changes only a temporary copy.
        /// </summary>
        public EllipsisOptions EllipsisOptions { get; set; }

        protected override void OnTextChanged(Java.Lang.ICharSequence text, int start, int before, int after)
        {
            base.OnTextChanged(text, start, before, after);
            // Trimmed text written by ResetText is skipped here, and any other change replaces the
            // stored full text.
            if (!_programmaticChange)
            {
                _fullText = text.ToString();
                IsStale = true;
            }
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();
        }

        public override void SetMaxLines(int maxlines)
        {
            base.SetMaxLines(maxlines);
            _maxLines = maxlines;
            IsStale = true;
        }

        protected override void OnDraw(Canvas canvas)
        {
            if (IsStale)
            {
                // Native ellipsizing is switched off so that only this class shortens the text.
                base.Ellipsize = null;
                prepareEllipsisSpan();
                ResetText();
            }
            base.OnDraw(canvas);
        }

        private void prepareEllipsisSpan()
        {
            var ellipsisOptions = this.EllipsisOptions;

            // if we have an ellipsisOptions then we have a string and
            // probably spans to go with it as well.
            if (ellipsisOptions.Text != null)
            {
                // Each configured span is applied to the custom ellipsis text at its own start and
                // end offsets, which must fall within that text.
                _ellipsis = SpannableFactory.Instance.NewSpannable(this.EllipsisOptions.Text);

                foreach (var option in this.EllipsisOptions.SpanOptions)
                {
                    option.apply(_ellipsis);
                }
                return;
            }

            // Otherwise we are defaulting back to the native implementation which is "..."
            // without any spans or information added.
            _ellipsis = SpannableFactory.Instance.NewSpannable(DefaultEllipsis);
        }

        private void ResetText()
        {
            var newEllipsizedState = false; // Assume fit and change only if we're convinced otherwise

            // start with the full text and work backwards
            string newText = _fullText;
            if (MaxLines != -1)
            {

                var workingLayout = CreateWorkingLayout(newText);
                // Example with MaxLines 2 and a four-line layout: the text is cut at the end
                // offset of line index 1, the second line, and trimmed. Whole trailing words are
                // then dropped until that text plus "..." fits in two lines, stopping early when
                // no space is left.
                if (workingLayout.LineCount > MaxLines)
                {
                    // common case, we need to trim for sure
                    newText = newText.Substring(0, workingLayout.GetLineEnd(MaxLines - 1)).Trim();
                    while (CreateWorkingLayout(newText + DefaultEllipsis).LineCount > MaxLines)
                    {
                        int lastSpace = newText.LastIndexOf(' ');
                        if (lastSpace == -1)
                        {
                            break;
                        }
                        newText = newText.Substring(0, lastSpace);
                    }

                    newText += _ellipsis; // instead of dirtiness with trying to insert after we just put it at the end


                    newEllipsizedState = true;
                }
            }

            // Do not modify the text if it is the same -- that will trigger a relayout
            if (!newText.Equals(Text))
            {
                // The flag is reset in finally, so a failed assignment cannot leave later outside
                // edits ignored.
                _programmaticChange = true;
                try
                {
                    Text = newText;
                }
                finally
                {
                    _programmaticChange = false;
                }
            }

            // In either case we've addressed any staleness
            // This must be set _before_ any event notification; events are likely
            // to trigger re-queries of our state.
            IsStale = false;

            // The event fires only when the trimmed state changes, not on every trim.
            if (newEllipsizedState != IsEllipsized)
            {
                IsEllipsized = newEllipsizedState;

                var handler = EllipsizeStateChanged;
                if (handler != null)
                {
                    var args = new EllipsiszeStateChangedEventArgs(newEllipsizedState);
                    handler(this, args);
                }
            }
        }

        /// <summary>
        /// The layout width excludes horizontal padding and uses the view's current paint and
        /// spacing, so the measured line counts match the drawn text.
        /// </summary>
        private global::Android.Text.Layout CreateWorkingLayout(string workingText)
        {
            return new StaticLayout(workingText, Paint,
              Width - PaddingLeft - PaddingRight,
              global::Android.Text.Layout.Alignment.AlignNormal,
              _lineSpacingMultiplier,
              _lineAdditionalVerticalPadding, false);
        }

        private global::Android.Text.Layout CreateWorkingLayout(Java.Lang.ICharSequence workingText)
        {
            return new StaticLayout(workingText, Paint,
              Width - PaddingLeft - PaddingRight,
              global::Android.Text.Layout.Alignment.AlignNormal,
              _lineSpacingMultiplier,
              _lineAdditionalVerticalPadding, false);
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);
            GlobalLayoutAction();
        }

        private void GlobalLayoutAction()
        {
            // This is integer division: a height of 100 with a line height of 30 gives 3 lines.
            var currentNumberOfLines = Height / LineHeight;

            if (MaxLines == -1 || MaxLines != currentNumberOfLines) // Give me all you got Cap'n
            {
                // A height shorter than one line still keeps one line.
                var newLines = (currentNumberOfLines <= 0 ? 1 : currentNumberOfLines);
                // The cached limit is set directly and the text is marked stale, so the next draw
                // trims to the new line count.
                SetLines(newLines);
                _maxLines = newLines;
                IsStale = true;
            }
        }
    }

    
    public struct EllipsisOptions
    {
        public string Text;

        private System.Collections.Generic.List<EllipsisSpanOptions> _spanOptions;
        public EllipsisSpanOptions[] SpanOptions 
        { 
            get
            {
                return 
                    _spanOptions == null ?
                        new EllipsisSpanOptions[] { } :
                        _spanOptions.ToArray();         
            }
        }

        public void AddSpanOption(EllipsisSpanOptions option) 
        {
            if (_spanOptions == null)
            {
                _spanOptions = new System.Collections.Generic.List<EllipsisSpanOptions>();
            }
            _spanOptions.Add(option);
        }
    }

    /// <summary>
    /// One span placed on the custom ellipsis text. Start and End are offsets into that text, and
    /// Types sets how the span behaves at its edges.
    /// </summary>
    public struct EllipsisSpanOptions
    {
        public Java.Lang.Object Span;
        public int Start;
        public int End;
        public SpanTypes Types;

        public void apply(global::Android.Text.ISpannable spannable)
        {
            spannable.SetSpan(Span, Start, End, Types);
        }
    }
}
