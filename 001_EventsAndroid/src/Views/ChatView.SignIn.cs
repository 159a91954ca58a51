namespace Events.Android.Views
{
    using System;

    using Events.ViewModels;

    public sealed partial class ChatView
    {
        /// <summary>
        /// The view model may raise sign-in events off the UI thread, so the dialog is driven
        /// through the handler.
        /// </summary>
        private void OnSignInStart(object sender, EventArgs e)
        {
            _handler.Post(() => _signUpProgress.Show());
        }

        /// <summary>
        /// The progress dialog stays up for DismissSigningInDialogMillis after sign-in ends.
        /// </summary>
        private void OnSignInEnd(object sender, ChatViewModel.SignInEndEventArgs e)
        {
            _handler.PostDelayed(() => _signUpProgress.Dismiss(), DismissSigningInDialogMillis);
        }
    }
}
