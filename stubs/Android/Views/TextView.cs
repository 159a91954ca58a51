// Stand-in of Android's TextView family (TextView, EditText, Button, CheckBox...): keeps the text, its style and listeners.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Widget
{
    public class TextView : View
    {
        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

        private ICharSequence _text = new Java.Lang.String(string.Empty);
        private readonly List<ITextWatcher> _watchers = new List<ITextWatcher>();
        private readonly TextPaint _paint = new TextPaint();

        public TextView(Context context) : base(context) { ReadAttributes(); }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { ReadAttributes(); }
        public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { ReadAttributes(); }
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        private void ReadAttributes()
        {
            if (Attributes == null)
                return;
            var text = Attributes.GetAttributeValue(LayoutInflater.AndroidNamespace, "text");
            if (text != null)
                SetText(new Java.Lang.String(Resolve(text)), BufferType.Normal);
            var hint = Attributes.GetAttributeValue(LayoutInflater.AndroidNamespace, "hint");
            if (hint != null)
                Hint = Resolve(hint);
        }

        private string Resolve(string value) { return LayoutInflater.ResolveString(Context, value); }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Text
        {
            get { return _text == null ? null : _text.ToString(); }
            set { SetText(new Java.Lang.String(value ?? string.Empty), BufferType.Normal); }
        }

        public ICharSequence TextFormatted
        {
            get { return _text; }
            set { SetText(value, BufferType.Normal); }
        }

        public void SetText(string text, BufferType type) { SetText(new Java.Lang.String(text ?? string.Empty), type); }
        public void SetText(ICharSequence text) { SetText(text, BufferType.Normal); }
        public void SetText(int resid) { Text = Resources.GetString(resid); }

        /// <summary>
        /// The buffer type is not applied here, so TextFormatted returns the sequence that was
        /// passed in and an EditText holds no IEditable, unlike Android, which wraps the text as a
        /// spannable or editable buffer. AfterTextChanged receives a copy, and any change a watcher
        /// makes to that copy is written back through a second SetText call, which notifies all
        /// watchers again.
        /// </summary>
        public virtual void SetText(ICharSequence text, BufferType type)
        {
            var old = _text;
            var before = old == null ? 0 : old.Length();
            foreach (var w in _watchers.ToArray())
                w.BeforeTextChanged(old, 0, before, text == null ? 0 : text.Length());
            _text = text ?? new Java.Lang.String(string.Empty);
            OnTextChanged(_text, 0, before, _text.Length());
            if (TextChanged != null)
                TextChanged(this, new TextChangedEventArgs(_text.ToString(), 0, before, _text.Length()));
            foreach (var w in _watchers.ToArray())
                w.OnTextChanged(_text, 0, before, _text.Length());
            if (_watchers.Count == 0)
                return;
            var editable = new SpannableStringBuilder(_text);
            foreach (var w in _watchers.ToArray())
                w.AfterTextChanged(editable);
            if (editable.ToString() != _text.ToString())
                SetText(editable, type);
        }

        protected virtual void OnTextChanged(ICharSequence text, int start, int before, int after) { }

        public void AddTextChangedListener(ITextWatcher watcher) { _watchers.Add(watcher); }

        public int Length() { return _text.Length(); }
        public string Hint { get; set; }
        public Color CurrentTextColor { get; private set; } = Color.Black;
        public void SetTextColor(Color color) { CurrentTextColor = color; }
        public float TextSize { get { return _paint.TextSize; } set { _paint.TextSize = value; } }
        /// <summary>
        /// The unit is ignored here and the size is stored as given, whereas Android converts sp or
        /// dp values to pixels.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) { _paint.TextSize = size; }
        public Typeface Typeface { get { return _paint.Typeface; } set { _paint.SetTypeface(value); } }
        /// <summary>
        /// The style is ignored here, whereas Android chooses a bold or italic variant of the
        /// typeface, or fakes one.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style) { _paint.SetTypeface(tf); }
        public Paint Paint { get { return _paint; } }
        public virtual GravityFlags Gravity { get; set; }
        public virtual TextUtils.TruncateAt Ellipsize { get; set; }
        private int _maxLines = int.MaxValue;
        public virtual int MaxLines { get { return _maxLines; } }
        public virtual void SetMaxLines(int maxlines) { _maxLines = maxlines; }
        /// <summary>
        /// This sets only the maximum line count here, whereas Android's SetLines also fixes the
        /// minimum line count.
        /// </summary>
        public void SetLines(int lines) { _maxLines = lines; }
        public float LineSpacingExtra { get; private set; }
        public float LineSpacingMultiplier { get; private set; } = 1f;
        public virtual void SetLineSpacing(float add, float mult) { LineSpacingExtra = add; LineSpacingMultiplier = mult; }
        public int LineHeight { get { return (int)(TextSize * LineSpacingMultiplier + LineSpacingExtra); } }
        public int LineCount { get { return Layout == null ? 0 : Layout.LineCount; } }
        /// <summary>
        /// A new layout is built on every read, and it is never null, even before the view has a
        /// width; the width is clamped to at least 1. Android returns null until the view has been
        /// laid out.
        /// </summary>
        public Layout Layout { get { return new StaticLayout(TextFormatted, _paint, System.Math.Max(Width, 1), Layout.Alignment.AlignNormal, LineSpacingMultiplier, LineSpacingExtra, false); } }
        public IMovementMethod MovementMethod { get; set; }
        /// <summary>
        /// Drawables are not stored or drawn here, so the compound padding values below equal the
        /// plain padding.
        /// </summary>
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }
        public virtual int ExtendedPaddingBottom { get { return PaddingBottom; } }
        public virtual int ExtendedPaddingTop { get { return PaddingTop; } }
        public virtual int CompoundPaddingLeft { get { return PaddingLeft; } }
        public virtual int CompoundPaddingRight { get { return PaddingRight; } }
        public virtual int CompoundPaddingBottom { get { return PaddingBottom; } }
        public virtual int CompoundPaddingTop { get { return PaddingTop; } }
        public virtual int CompoundPaddingStart { get { return PaddingLeft; } }
        public virtual int CompoundPaddingEnd { get { return PaddingRight; } }
        public void Append(string text) { SetText(new Java.Lang.String(Text + text), BufferType.Normal); }
        public void Append(ICharSequence text) { Append(text == null ? string.Empty : text.ToString()); }

        // With LinkMovementMethod a tap on the text goes to its link span.
        private Android.Text.Style.URLSpan Link
        {
            get
            {
                var spanned = _text as SpannableStringInternal;
                return MovementMethod is LinkMovementMethod && spanned != null ? spanned.Spans.OfType<Android.Text.Style.URLSpan>().FirstOrDefault() : null;
            }
        }

        public override bool HasClickHandler { get { return Link != null || base.HasClickHandler; } }

        public override bool PerformClick()
        {
            var link = Link;
            if (link == null)
                return base.PerformClick();
            link.OnClick(this);
            return true;
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public EditText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Neither overload moves a cursor in this stub, whereas Android's EditText places the
        /// selection at the given offsets.
        /// </summary>
        public void SetSelection(int index) { }
        public void SetSelection(int start, int stop) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Button(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class CompoundButton : Button
    {
        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; private set; }
        }

        private bool _checked;

        public CompoundButton(Context context) : base(context) { }
        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CompoundButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected CompoundButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                if (CheckedChange != null)
                    CheckedChange(this, new CheckedChangeEventArgs(value));
            }
        }

        public void Toggle() { Checked = !Checked; }

        /// <summary>
        /// The result is always true here, whereas Android's CompoundButton returns whether a click
        /// listener handled the click.
        /// </summary>
        public override bool PerformClick()
        {
            Toggle();
            base.PerformClick();
            return true;
        }

        public override bool HasClickHandler { get { return true; } }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CheckBox(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
    }
}
