// Stand-in of Android's Dialog, AlertDialog and ProgressDialog: a dialog holds a view tree; open dialogs are listed for the host to print and tap.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        private static readonly List<Dialog> Open = new List<Dialog>();

        public Dialog(Context context) : this(context, 0) { }

        public Dialog(Context context, int theme)
        {
            Context = context;
            Theme = theme;
            Window = new Window(context);
        }

        public static IList<Dialog> OpenDialogs { get { return Open.AsReadOnly(); } }

        public Context Context { get; private set; }
        public int Theme { get; private set; }
        public Window Window { get; private set; }
        public View ContentView { get; private set; }
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; private set; } = true;
        public string Title { get; private set; }

        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;

        public void SetContentView(View view) { ContentView = view; Window.DecorView = view; }
        public void SetContentView(int layoutResID) { SetContentView(LayoutInflater.From(Context).Inflate(layoutResID, null)); }
        public void SetCancelable(bool flag) { Cancelable = flag; }
        // The message replaces the dismiss listener; sending a message is not modelled, so listeners just stop.
        public void SetDismissMessage(Android.OS.Message msg) { DismissEvent = null; }
        public virtual void SetTitle(string title) { Title = title; }
        public void SetTitle(int titleId) { SetTitle(Context.Resources.GetString(titleId)); }
        public View FindViewById(int id) { return ContentView == null ? null : ContentView.FindViewById(id); }
        public T FindViewById<T>(int id) where T : View { return FindViewById(id) as T; }

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState) { }

        private bool _created;

        public virtual void Show()
        {
            if (!_created)
            {
                _created = true;
                OnCreate(null);
            }
            if (IsShowing)
                return;
            IsShowing = true;
            Open.Add(this);
        }

        public void Hide() { IsShowing = false; Open.Remove(this); }

        public virtual void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            Open.Remove(this);
            // Raised at once here, where Android posts the dismiss listener to the dialog's
            // handler so it runs after Dismiss returns.
            if (DismissEvent != null)
                DismissEvent(this, EventArgs.Empty);
        }

        public virtual void Cancel()
        {
            // Raised on every call, even for a dialog that is not showing, where Android raises
            // the cancel listener at most once per showing.
            if (CancelEvent != null)
                CancelEvent(this, EventArgs.Empty);
            Dismiss();
        }

        public virtual void OnBackPressed()
        {
            if (Cancelable)
                Cancel();
        }
    }

    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2,
        Neutral = -3,
    }

    public class AlertDialog : Dialog
    {
        public class Builder : Java.Lang.Object
        {
            private readonly Context _context;
            private readonly int _theme;
            private string _title, _message;
            private View _view;
            private bool _cancelable = true;
            private readonly List<KeyValuePair<DialogButtonType, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>> _buttons = new List<KeyValuePair<DialogButtonType, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>>();
            private EventHandler _cancel, _dismiss;

            public Builder(Context context) : this(context, 0) { }
            public Builder(Context context, int theme) { _context = context; _theme = theme; }

            public Context Context { get { return _context; } }

            public Builder SetTitle(string title) { _title = title; return this; }
            public Builder SetTitle(int titleId) { return SetTitle(_context.Resources.GetString(titleId)); }
            public Builder SetMessage(string message) { _message = message; return this; }
            public Builder SetMessage(int messageId) { return SetMessage(_context.Resources.GetString(messageId)); }
            public Builder SetView(View view) { _view = view; return this; }
            public Builder SetCancelable(bool cancelable) { _cancelable = cancelable; return this; }

            private Builder AddButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                _buttons.RemoveAll(b => b.Key == which);
                _buttons.Add(new KeyValuePair<DialogButtonType, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>(which, new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler)));
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { return AddButton(DialogButtonType.Positive, text, handler); }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) { return SetPositiveButton(_context.Resources.GetString(textId), handler); }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { return AddButton(DialogButtonType.Negative, text, handler); }
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) { return SetNegativeButton(_context.Resources.GetString(textId), handler); }

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(_context, _theme);
                dialog.SetCancelable(_cancelable);
                if (_title != null)
                    dialog.SetTitle(_title);
                if (_message != null)
                    dialog.SetMessage(_message);
                if (_view != null)
                    dialog.SetView(_view);
                foreach (var button in _buttons)
                    dialog.SetButton(button.Key, button.Value.Key, button.Value.Value);
                if (_cancel != null)
                    dialog.CancelEvent += _cancel;
                if (_dismiss != null)
                    dialog.DismissEvent += _dismiss;
                return dialog;
            }

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }

        private readonly LinearLayout _layout;
        private readonly TextView _titleView, _messageView;
        private readonly FrameLayout _custom;
        private readonly LinearLayout _buttonBar;

        public AlertDialog(Context context) : this(context, 0) { }

        public AlertDialog(Context context, int theme) : base(context, theme)
        {
            _layout = new LinearLayout(context) { Orientation = Orientation.Vertical };
            _titleView = new TextView(context) { Tag = new Java.Lang.String("title"), Visibility = ViewStates.Gone };
            _messageView = new TextView(context) { Tag = new Java.Lang.String("message"), Visibility = ViewStates.Gone };
            _custom = new FrameLayout(context);
            _buttonBar = new LinearLayout(context);
            _layout.AddView(_titleView);
            _layout.AddView(_messageView);
            _layout.AddView(_custom);
            _layout.AddView(_buttonBar);
            SetContentView(_layout);
        }

        public override void SetTitle(string title)
        {
            base.SetTitle(title);
            _titleView.Text = title;
            // An empty title still shows, where Android hides the title for null or empty text.
            _titleView.Visibility = title == null ? ViewStates.Gone : ViewStates.Visible;
        }

        public void SetMessage(string message)
        {
            _messageView.Text = message;
            _messageView.Visibility = message == null ? ViewStates.Gone : ViewStates.Visible;
        }

        public void SetView(View view)
        {
            _custom.RemoveAllViews();
            _custom.AddView(view);
        }

        public Button GetButton(int whichButton)
        {
            return _buttonBar.FindViewWithTag(new Java.Lang.String(ButtonName((DialogButtonType)whichButton))) as Button;
        }

        private static string ButtonName(DialogButtonType which) { return which == DialogButtonType.Positive ? "button1" : which == DialogButtonType.Negative ? "button2" : "button3"; }

        public void SetButton(DialogButtonType whichButton, string text, EventHandler<DialogClickEventArgs> handler)
        {
            var old = GetButton((int)whichButton);
            if (old != null)
                _buttonBar.RemoveView(old);
            var button = new Button(Context) { Tag = new Java.Lang.String(ButtonName(whichButton)), Text = text };
            button.Click += (sender, e) =>
            {
                if (handler != null)
                    handler(this, new DialogClickEventArgs((int)whichButton));
                Dismiss();
            };
            _buttonBar.AddView(button);
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        public ProgressDialog(Context context, int theme) : base(context, theme) { }

        public bool Indeterminate { get; set; }
        public int Progress { get; set; }
        public int Max { get; set; }

        public static ProgressDialog Show(Context context, string title, string message) { return Show(context, title, message, false); }

        /// <summary>
        /// Leaves the dialog cancelable, where Android's Show overloads without a cancelable
        /// argument make the progress dialog not cancelable.
        /// </summary>
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            var dialog = new ProgressDialog(context);
            dialog.SetTitle(title);
            dialog.SetMessage(message);
            dialog.Indeterminate = indeterminate;
            dialog.Show();
            return dialog;
        }
    }
}

namespace Android.Content
{
    public interface IDialogInterface : Android.Runtime.IJavaObject
    {
        void Cancel();
        void Dismiss();
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; private set; }
    }
}
