/*
 * Wraps a full-screen Android alert dialog that shows a row of rating buttons. Each button's label
 * and value come from its Tag. CreateAndShowDialog inflates the layout, creates a Handler on the
 * activity's main looper, wires the buttons and dismissal in the constructor, then shows the
 * dialog and stretches its window. Title, rating highlight and touch-area changes are posted
 * through that handler, so they run later on the UI thread. Dispose detaches the dismiss handler
 * and releases the view, dialog and handler wrappers.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Events.Services;

namespace Events.Android.Controls
{
    public sealed partial class RateDialog : IDisposable
    {
        /// <summary>
        /// Drawable resource ids for an unselected and a selected rating button.
        /// </summary>
        private static readonly int _rateButtonBackgroundClear = Resource.Drawable.rate_button;
        private static readonly int _rateButtonBackgroundRated = Resource.Drawable.rate_button_rated;

        private const string LTAG = "RateDialog";

        public sealed class RateButtonClickedEventArgs : EventArgs
        {
            public RateButtonClickedEventArgs(float value)
                : base()
            {
                RatingValue = value;
            }

            public float RatingValue { get; private set; }
        }

        /// <summary>
        /// Occurs when rate button was clicked
        /// </summary>
        public event EventHandler<RateButtonClickedEventArgs> RateButtonClicked;

        /// <summary>
        /// Occurs when dialog was closed
        /// </summary>
        public event EventHandler Closed;

        private volatile object _clickSynchronizator = new object();

        private bool _closeRequested;

        private View _view;

        private Dialog _dialog;
        private Handler _handler;

        /// <summary>
        /// Buttons are wired before the dialog is shown, and the view's Click is hooked so that
        /// taps anywhere on the full-screen view are seen.
        /// </summary>
        private RateDialog(View view, Dialog dialog, Handler handler)
        {
            _view = view;
            _dialog = dialog;
            _handler = handler;

            SetupRateButtons(_view);

            // search all touches not only on the dialog window
            _view.Click += OnBackgroundClick;

            _dialog.DismissEvent += OnDialogDismissed;

            var buttonsLayout = view.FindViewById<ViewGroup>(Resource.Id.rate_buttons_layout);
            // default handler to block all background clicks
            buttonsLayout.Click += (sender, ev) =>
            {
                // do nothing
            };
        }

        /// <summary>
        /// Copies the event to a local first, so an unsubscribe between the null check and the call
        /// cannot leave a null delegate.
        /// </summary>
        private void OnDialogDismissed(object sender, EventArgs e)
        {
            var handler = Closed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Sets dialog's title.
        /// </summary>
        /// <param name="resId">Resource identifier.</param>
        public void SetTitle(int resId)
        {
            // Posted, so the text changes after this method returns, once the main looper runs the
            // action.
            _handler.Post(() =>
            {
                var textView = _view.FindViewById<TextView>(Resource.Id.rate_title);
                textView.SetText(resId);
            });
        }

        /// <summary>
        /// Sets dialog's title.
        /// </summary>
        /// <param name="title">title</param>
        public void SetTitle(String title)
        {
            _handler.Post(() =>
            {
                var textView = _view.FindViewById<TextView>(Resource.Id.rate_title);
                textView.SetText(title, TextView.BufferType.Normal);
            });
        }

        /// <summary>
        /// Sets current rating.
        /// </summary>
        /// <param name="rating">Rating.</param>
        public void SetRating(float rating)
        {
            // Compares each button's parsed Tag with the rating by exact float equality, so
            // SetRating(3) highlights only the button tagged "3" and clears all the others.
            // Colours are chosen on the calling thread and applied in one posted action per
            // button.
            foreach (var button in GetRatingButtons(_view))
            {
                float tagValue;
                // The TryParse result is ignored, and a tag that does not parse leaves tagValue at
                // 0.
                Single.TryParse(button.Tag.ToString(), out tagValue);

                var background = tagValue != rating ? _rateButtonBackgroundClear : _rateButtonBackgroundRated;
                var buttonTextColor = tagValue != rating ? Color.Black : Color.White;

                // change ui in UI thread
                _handler.Post(
                    () =>
                    {
                        button.SetBackgroundResource(background);
                        button.SetTextColor(buttonTextColor);
                    }
                );
            }
        }

        /// <summary>
        /// Counts a button only when it is the first child of a RelativeLayout that is a direct
        /// child of rate_buttons_layout. Other children are skipped. The list is rebuilt on each
        /// call, in layout order.
        /// </summary>
        private IEnumerable<Button> GetRatingButtons(View view)
        {
            var buttonList = new List<Button>();

            var buttonsLayout = view.FindViewById<ViewGroup>(Resource.Id.rate_buttons_layout);

            int childCount = buttonsLayout.ChildCount;
            for (int index = 0; index < childCount; ++index)
            {
                var child = buttonsLayout.GetChildAt(index) as RelativeLayout;
                if (child != null)
                {
                    var button = child.GetChildAt(0) as Button;
                    if (button != null)
                    {
                        buttonList.Add(button);
                    }
                }
            }

            return buttonList;
        }

        private void SetupRateButtons(View view)
        {
            foreach (var button in GetRatingButtons(view))
            {
                button.Click += OnRateButtonClicked;
                // The label is the Tag text, so the layout defines each button's value and caption
                // in one place.
                button.SetText(button.Tag.ToString(), TextView.BufferType.Normal);
            }
        }

        /// <summary>
        /// Grows each button's hit rectangle by 50 px on every side, measured in pixels and not dp.
        /// A rect of (10,10)-(110,90) becomes (-40,-40)-(160,140) in the parent's coordinates. A
        /// parent holds only one TouchDelegate, so this works per button because each button sits
        /// in its own RelativeLayout.
        /// </summary>
        public void ExtendTouchAreasForButtons()
        {
            if (_handler != null
                && _view != null)
            {
                _handler.Post(() =>
                    {
                        foreach (var button in GetRatingButtons(_view))
                        {
                            var parent = (View) button.Parent;
                            var touchRect = new Rect();
                            button.GetHitRect(touchRect);
                            touchRect.Bottom += 50;
                            touchRect.Right += 50;
                            touchRect.Left -= 50;
                            touchRect.Top -= 50;
                            var delegater = new TouchDelegate(touchRect, button);
                            parent.TouchDelegate = delegater;
                        }
                    }
                );
            }
        }

        /// <summary>
        /// Removes the dismiss handler and the rating buttons' click handlers, but leaves the
        /// background and layout click handlers attached.
        /// </summary>
        private void UnsibscribeButtonEvents()
        {
            _dialog.DismissEvent -= OnDialogDismissed;

            if (_view != null)
            {
                foreach (var button in GetRatingButtons(_view))
                {
                    button.Click -= OnRateButtonClicked;
                }
            }
        }

        /// <summary>
        /// Detaches OnDialogDismissed first, so Closed is no longer raised. It then disposes the
        /// managed wrappers; the dialog itself is not dismissed here.
        /// </summary>
        public void Dispose()
        {
            Log.Debug(LTAG, "Dispose");
            _dialog.DismissEvent -= OnDialogDismissed;

            if (_view != null)
            {
                _view.Dispose();
            }

            if (_dialog != null)
            {
                _dialog.Dispose();
            }

            if (_handler != null)
            {
                _handler.Dispose();
            }
        }

        /// <summary>
        /// Copies the current window attributes so that unrelated fields survive, overrides size,
        /// gravity, margins and offsets to fill the screen, and applies them by assigning
        /// Attributes back.
        /// </summary>
        private static void SetupLayoutParams(Dialog dialog)
        {
            var wLayouParams = new WindowManagerLayoutParams();
            wLayouParams.CopyFrom (dialog.Window.Attributes);
            wLayouParams.Width = WindowManagerLayoutParams.MatchParent;
            wLayouParams.Height = WindowManagerLayoutParams.MatchParent;
            wLayouParams.Gravity = GravityFlags.Fill;
            wLayouParams.HorizontalMargin = 0;
            wLayouParams.VerticalMargin = 0;
            wLayouParams.X = 0;
            wLayouParams.Y = 0;
            dialog.Window.Attributes = wLayouParams;
        }

        private static View CreateView(LayoutInflater layoutInflater)
        {
            // Inflated with no root, so the view gets no parent layout parameters; its size comes
            // from the window attributes set later.
            var result = layoutInflater.Inflate(Resource.Layout.rate_dialog_layout, null);
            return result;
        }

        public static RateDialog CreateAndShowDialog(Activity activity)
        {
            Log.Debug(LTAG, "ShowDialog");
            var alert = new AlertDialog.Builder(activity, Resource.Style.Dialog_Fullscreen_Alert);

            var dialog = alert.SetCancelable(true).Create();

            var view = CreateView(activity.LayoutInflater);
            // Binds the handler to the activity's main looper so every posted UI change runs on
            // the UI thread.
            var handler = new Handler(activity.MainLooper);

            var result = new RateDialog(view, dialog, handler);

            // The dialog is shown first. Its content is then replaced with the inflated view, and
            // only after that is the window stretched.
            dialog.Show();
            dialog.SetContentView(view);
            SetupLayoutParams(dialog);

            return result;
        }
    }
}
