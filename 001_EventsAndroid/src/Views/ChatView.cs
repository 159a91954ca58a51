/*
 * Chat screen fragment bound to a ChatViewModel. It inflates the chat layout, attaches the message
 * adapter, blocks newlines in the input, and colors the send button by the view model's CanSend
 * state. OnCreate subscribes to the sign-in and property-change events and OnDestroy removes them.
 * OnResume restarts the view model, and OnPause hides the keyboard and recycles it. Scrolling
 * records whether the list sits at its bottom and which position is selected. A cancelable sign-in
 * progress dialog is built once and disposed together with the fragment's handler.
 */
namespace Events.Android.Views
{
    using System.ComponentModel;
    using System.Linq;

    using Cirrious.MvvmCross.Binding.Droid.Views;
    using Cirrious.MvvmCross.ViewModels;

    using Events.Android.Controls.Adapters;
    using Events.Android.Utils;
    using Events.Services;
    using Events.ViewModels;

    using global::Android.App;
    using global::Android.Graphics;
    using global::Android.OS;
    using global::Android.Views;
    using global::Android.Widget;

    public sealed partial class ChatView : BaseView<ChatViewModel>
    {
        private const string LTAG = "ChatView";

        private const long DismissSigningInDialogMillis = 1500;

        private ProgressDialog _signUpProgress;

        private Handler _handler;

        /// <summary>
        /// True when the list is empty, or when the last item is visible and its bottom lies within
        /// ScrollBottomDelta pixels of the list height.
        /// </summary>
        private bool _isScrolledToBotton;

        /// <summary>
        /// Pixel tolerance: a last child whose bottom is up to 5 pixels past the list height still
        /// counts as at the bottom.
        /// </summary>
        private const int ScrollBottomDelta = 5;
            
        private int _selectedPosition;

        protected override View InflateView()
        {
            _handler = new Handler();
            var view = BindingInflate(Resource.Layout.chat_layout);

            var listView = view.FindViewById<MvxListView>(Resource.Id.fragment_chat_list);
            listView.Adapter = new ChatMessagesAdapter(view.Context, BindingContext);
            listView.Scroll += OnContentListScroll;

          

            var messageEditView = view.FindViewById<EditText>(Resource.Id.chatEditView);
            messageEditView.AddTextChangedListener(EditTextDisableCharacters.CreateNewLineDisabledListener());
            // The send button starts gray until CanSend changes.
            view.FindViewById<Button>(Resource.Id.chatSendButton).SetTextColor(Color.LightGray);

            // The dialog is only built here, not shown.
            BuildSigninProgressDialog();

            return view;
        }

        public override void PrepareToFadeOut()
        {
            base.PrepareToFadeOut();
            if (View != null)
            {
                // Removes the chat root layout from the fragment view before the fade-out. This is
                // skipped when either view is missing.
                var rootView = View.FindViewById<ViewGroup>(Resource.Id.fragment_chat_root);
                if (rootView != null)
                {
                    (View as ViewGroup).RemoveView(rootView);
                }
            }
        }

        private void BuildSigninProgressDialog()
        {
            // Guarded so that repeated inflations reuse one dialog.
            if (_signUpProgress == null)
            {
                _signUpProgress = new ProgressDialog(Activity);
                _signUpProgress.SetTitle(Strings.Chat_signingInProgress);
                _signUpProgress.SetMessage(Strings.Chat_signingInProgressMessage);
                _signUpProgress.SetCancelable(true);
                _signUpProgress.Indeterminate = true;
            }
        }

        private void OnContentListScroll(object sender, AbsListView.ScrollEventArgs e)
        {
            /// Is scrolled to bottom
            var listView = View.FindViewById<MvxListView>(Resource.Id.fragment_chat_list); 
            // With 20 items, last visible position 19, height 800 and a last child bottom of 803,
            // 803 - 5 = 798 ≤ 800, so the flag is true. With a bottom of 810 it is false.
            _isScrolledToBotton = (listView.Adapter.Count <= 0 || listView.LastVisiblePosition == listView.Adapter.Count - 1) &&
            (listView.ChildCount <= 0 || listView.GetChildAt(listView.ChildCount - 1).Bottom - ScrollBottomDelta <=
            (listView.Height));
            _selectedPosition = listView.SelectedItemPosition;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The view model is restarted on every resume and recycled in OnPause, so the two must
            // stay paired.
            ViewModel.Restart();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // When the fragment is recreated without a view model, a new one is made so the
            // subscriptions below have a target.
            if (ViewModel == null)
            {
                ViewModel = new ChatViewModel();
            }

            ViewModel.SignInStart += OnSignInStart;
            ViewModel.SignInEnd += OnSignInEnd;


            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only CanSend changes recolor the button: the conference color when sending is
            // allowed, light gray otherwise.
            if (e.PropertyName.Equals("CanSend"))
            {
                View.FindViewById<Button>(Resource.Id.chatSendButton).SetTextColor(ViewModel.CanSend ?
                    global::Android.Graphics.Color.ParseColor(ViewModel.CurrentConferenceColor)
                : Color.LightGray);
            }
        }

        public override void OnPause()
        {
            // The view may be null here, and then hiding the keyboard is skipped.
            var editView = View == null ? null : View.FindViewById(Resource.Id.chatEditView);
            if (editView != null)
            {
                KeyboardUtils.HideKeyboadForWindow(editView.WindowToken);
            }
            ViewModel.Recycle();
            base.OnPause();
        }

        public override void OnDestroy()
        {
            // Removes the same handlers added in OnCreate, so the view model no longer references
            // this fragment.
            ViewModel.SignInStart -= OnSignInStart;
            ViewModel.SignInEnd -= OnSignInEnd;

            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnDestroy();
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed disposal frees the dialog and the handler; the base class handles the
            // rest.
            if (disposing)
            {
                if (_signUpProgress != null)
                {
                    _signUpProgress.Dispose();
                }

                if (_handler != null)
                {
                    _handler.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
