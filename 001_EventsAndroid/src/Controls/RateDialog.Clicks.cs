using System;
using Android.Widget;

namespace Events.Android.Controls
{
    public sealed partial class RateDialog
    {
        /// <summary>
        /// Raises RateButtonClicked with the clicked button's tag value and closes.
        /// </summary>
        private void OnRateButtonClicked(object sender, EventArgs e)
        {
            lock (_clickSynchronizator)
            {
                if (_closeRequested)
                {
                    return;
                }
                _closeRequested = true;
            }

            float value;
            Single.TryParse(((Button) sender).Tag.ToString(), out value);

            var handler = RateButtonClicked;
            if (handler != null)
            {
                handler(this, new RateButtonClickedEventArgs(value));
            }

            Close();
        }

        /// <summary>
        /// A click outside the rate buttons closes the dialog without rating.
        /// </summary>
        private void OnBackgroundClick(object sender, EventArgs e)
        {
            lock (_clickSynchronizator)
            {
                if (_closeRequested)
                {
                    return;
                }
                _closeRequested = true;
            }

            Close();
        }

        /// <summary>
        /// Detaches the dismiss handler before dismissing and raises Closed once itself.
        /// </summary>
        private void Close()
        {
            _view.Click -= OnBackgroundClick;
            UnsibscribeButtonEvents();
            _dialog.Dismiss();
            OnDialogDismissed(_dialog, EventArgs.Empty);
        }
    }
}
