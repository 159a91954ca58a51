// Stand-in of Android's TextView family (TextView, EditText, Button, CheckBox...): keeps the text, its style and listeners.
using System;
using System.Collections.Generic;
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

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, Android.Views.InputMethods.ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
            public bool Handled { get; set; }
            public Android.Views.InputMethods.ImeAction ActionId { get; private set; }
            public KeyEvent Event { get; private set; }
        }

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
        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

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

        public virtual void SetText(ICharSequence text, BufferType type)
        {
            var old = _text;
            var before = old == null ? 0 : old.Length();
            if (TextChanged != null || BeforeTextChanged != null || _watchers.Count > 0)
            {
                if (BeforeTextChanged != null)
                    BeforeTextChanged(this, new TextChangedEventArgs(old == null ? string.Empty : old.ToString(), 0, before, text == null ? 0 : text.Length()));
                foreach (var w in _watchers.ToArray())
                    w.BeforeTextChanged(old, 0, before, text == null ? 0 : text.Length());
            }
            _text = text ?? new Java.Lang.String(string.Empty);
            OnTextChanged(_text, 0, before, _text.Length());
            if (TextChanged != null)
                TextChanged(this, new TextChangedEventArgs(_text.ToString(), 0, before, _text.Length()));
            foreach (var w in _watchers.ToArray())
                w.OnTextChanged(_text, 0, before, _text.Length());
            if (AfterTextChanged != null || _watchers.Count > 0)
            {
                var editable = new SpannableStringBuilder(_text);
                if (AfterTextChanged != null)
                    AfterTextChanged(this, new AfterTextChangedEventArgs(editable));
                foreach (var w in _watchers.ToArray())
                    w.AfterTextChanged(editable);
            }
        }

        protected virtual void OnTextChanged(ICharSequence text, int start, int before, int after) { }

        public void AddTextChangedListener(ITextWatcher watcher) { _watchers.Add(watcher); }
        public void RemoveTextChangedListener(ITextWatcher watcher) { _watchers.Remove(watcher); }

        public bool PerformEditorAction(Android.Views.InputMethods.ImeAction actionId)
        {
            if (EditorAction == null)
                return false;
            var args = new EditorActionEventArgs(true, actionId, null);
            EditorAction(this, args);
            return args.Handled;
        }

        public int Length() { return _text.Length(); }
        public string Hint { get; set; }
        public ICharSequence HintFormatted { get { return new Java.Lang.String(Hint ?? string.Empty); } set { Hint = value == null ? null : value.ToString(); } }
        public void SetHint(int resid) { Hint = Resources.GetString(resid); }
        public Color CurrentTextColor { get; private set; } = Color.Black;
        public void SetTextColor(Color color) { CurrentTextColor = color; }
        public void SetHintTextColor(Color color) { }
        public void SetLinkTextColor(Color color) { }
        public float TextSize { get { return _paint.TextSize; } set { _paint.TextSize = value; } }
        public void SetTextSize(ComplexUnitType unit, float size) { _paint.TextSize = size; }
        public Typeface Typeface { get { return _paint.Typeface; } set { _paint.SetTypeface(value); } }
        public void SetTypeface(Typeface tf, TypefaceStyle style) { _paint.SetTypeface(tf); }
        public Paint Paint { get { return _paint; } }
        public virtual GravityFlags Gravity { get; set; }
        public virtual TextUtils.TruncateAt Ellipsize { get; set; }
        private int _maxLines = int.MaxValue;
        public virtual int MaxLines { get { return _maxLines; } }
        public virtual void SetMaxLines(int maxlines) { _maxLines = maxlines; }
        public void SetLines(int lines) { _maxLines = lines; }
        public void SetMinLines(int minlines) { }
        public void SetSingleLine() { _maxLines = 1; }
        public void SetSingleLine(bool singleLine) { _maxLines = singleLine ? 1 : int.MaxValue; }
        public void SetMaxWidth(int maxpixels) { }
        public void SetMinWidth(int minpixels) { }
        public void SetMaxHeight(int maxpixels) { }
        public void SetEms(int ems) { }
        public float LineSpacingExtra { get; private set; }
        public float LineSpacingMultiplier { get; private set; } = 1f;
        public virtual void SetLineSpacing(float add, float mult) { LineSpacingExtra = add; LineSpacingMultiplier = mult; }
        public int LineHeight { get { return (int)(TextSize * LineSpacingMultiplier + LineSpacingExtra); } }
        public int LineCount { get { return Layout == null ? 0 : Layout.LineCount; } }
        public Layout Layout { get { return new StaticLayout(TextFormatted, _paint, System.Math.Max(Width, 1), Layout.Alignment.AlignNormal, LineSpacingMultiplier, LineSpacingExtra, false); } }
        public IMovementMethod MovementMethod { get; set; }
        public bool LinksClickable { get; set; }
        public Android.Text.Util.MatchOptions AutoLinkMask { get; set; }
        public InputTypes InputType { get; set; }
        public Android.Views.InputMethods.ImeAction ImeOptions { get; set; }
        public IInputFilter[] GetFilters() { return Filters; }
        public void SetFilters(IInputFilter[] filters) { Filters = filters; }
        public IInputFilter[] Filters { get; set; } = new IInputFilter[0];
        public void SetHorizontallyScrolling(bool whether) { }
        public void SetIncludeFontPadding(bool includepad) { }
        public void SetShadowLayer(float radius, float dx, float dy, Color color) { }
        public bool HorizontallyScrolling { get; set; }
        public int SelectionStart { get { return _text.Length(); } }
        public int SelectionEnd { get { return _text.Length(); } }
        public Drawable[] CompoundDrawables { get; private set; } = new Drawable[4];
        public int CompoundDrawablePadding { get; set; }
        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) { CompoundDrawables = new[] { left, top, right, bottom }; }
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }
        public void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom) { CompoundDrawables = new[] { left, top, right, bottom }; }
        public virtual int ExtendedPaddingBottom { get { return PaddingBottom; } }
        public virtual int ExtendedPaddingTop { get { return PaddingTop; } }
        public virtual int CompoundPaddingLeft { get { return PaddingLeft; } }
        public virtual int CompoundPaddingRight { get { return PaddingRight; } }
        public virtual int CompoundPaddingBottom { get { return PaddingBottom; } }
        public virtual int CompoundPaddingTop { get { return PaddingTop; } }
        public virtual int CompoundPaddingStart { get { return PaddingLeft; } }
        public virtual int CompoundPaddingEnd { get { return PaddingRight; } }
        public int TotalPaddingLeft { get { return CompoundPaddingLeft; } }
        public int TotalPaddingTop { get { return ExtendedPaddingTop; } }
        public void Append(string text) { SetText(new Java.Lang.String(Text + text), BufferType.Normal); }
        public void Append(ICharSequence text) { Append(text == null ? string.Empty : text.ToString()); }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public EditText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public IEditable EditableText { get { return new SpannableStringBuilder(TextFormatted); } }
        public void SetSelection(int index) { }
        public void SetSelection(int start, int stop) { }
        public void SelectAll() { }
    }

    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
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

    public class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context) : base(context) { }
        public ToggleButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
