/*
 * Question list fragment for one event, where users type a question and post it. The keyboard
 * opens automatically when the list has no questions. OnCreate rebuilds the view model from the
 * saved event id and draft text when needed, and OnSaveInstanceState writes those two values back.
 * OnStart hooks property changes and either checks the keyboard at once or waits for loading to
 * finish. OnResume starts auto-update, hooks question posting and restores the draft, and OnPause
 * and OnStop undo those steps. Sending and the header's extra action both hide the keyboard first.
 */
namespace Events.Android.Views
{
    using global::Android.Widget;

    using Events.Android.Controls.Adapters;
    using Events.Android.Controls.Navigation;
    using Events.Android.Utils;
    using Events.Services;
    using Events.ViewModels;

    using global::Android.Graphics;
    using global::Android.OS;
    using global::Android.Views;

    using System.ComponentModel;
    using System.Linq;

    using Cirrious.MvvmCross.Binding.Droid.Views;
    using Cirrious.MvvmCross.ViewModels;

    public sealed class EventQuestionsView : BaseView<EventQuestionListViewModel>
    {
        /// <summary>
        /// Bundle keys for the event id and the unsent question text, prefixed with the full class
        /// name.
        /// </summary>
        private const string KeyEventId = "Events.Android.Views.EventQuestionsView#eventId";
        private const string KeyQuestionMessage = "Events.Android.Views.EventQuestionsView#questionMessage";

        private const string LTAG = "EventQuestionsView";

        private Handler _handler;
        /// <summary>
        /// Set when the keyboard is shown here and cleared when it is hidden here.
        /// </summary>
        private volatile bool _isKeyboardOpen = false;

        public EventQuestionsView()
        {        
        }

        protected override View InflateView()
        {
            var view = BindingInflate(Resource.Layout.event_question_list_layout);

            var editText = view.FindViewById<EditText>(Resource.Id.fragment_event_question_post_message);
            var sendButton = view.FindViewById<Button>(Resource.Id.fragment_event_question_post_button);

            var header = view.FindViewById<NavigationHeader>(Resource.Id.eventQuestionsViewHeader);

            sendButton.SetTextColor(Color.LightGray);
            // Losing focus on the text field hides the keyboard.
            editText.FocusChange += OnEditNameFocusChanged;
            editText.AddTextChangedListener(EditTextDisableCharacters.CreateNewLineDisabledListener());
            // The keyboard is hidden before the post command runs.
            sendButton.Click += (sender, e) =>
            {
                HideKeyboard();
                ViewModel.PostQuestionMessageCommand.Execute(null);
            };

            // The header's extra button runs the view model's command after hiding the keyboard.
            header.AdditionalClickCommand = new MvxCommand(
                () => 
                {
                    HideKeyboard();   
                    ViewModel.AdditionalClickCommand.Execute(null);
                });

            return view;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (ViewModel == null)
            {
                // Rebuilds from the values OnSaveInstanceState stored. A missing event id reads as
                // 0 and a missing draft as empty text.
                var eventId = savedInstanceState.GetInt(KeyEventId);
                var model = new EventQuestionListViewModel();
                model.Init(eventId);
                model.NewQuestionMesssage = savedInstanceState.GetString(KeyQuestionMessage, string.Empty);
                ViewModel = model;
            }

            _handler = new Handler();
        }

        private void ViewModel_QuestionsLoaded(object sender, System.EventArgs e)
        {
            // Unsubscribes itself so the keyboard check runs once per wait for loading.
            ViewModel.QuestionsLoaded -= this.ViewModel_QuestionsLoaded;

            // Posted through the handler created in OnCreate, so the check runs later on that
            // thread's queue instead of inside the event.
            _handler.Post(this.ShowKeyboardIfNeeded);
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            outState.PutInt(KeyEventId, ViewModel.EventId);
            outState.PutString(KeyQuestionMessage, ViewModel.NewQuestionMesssage);
            base.OnSaveInstanceState(outState);
        }

        public override void OnStart()
        {
            base.OnStart();

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            // While loading is in progress, the keyboard decision waits for QuestionsLoaded,
            // because it depends on whether any questions came back.
            if (ViewModel.LoadingNow)
            {
                ViewModel.QuestionsLoaded += ViewModel_QuestionsLoaded;
            }
            else
            {
                ShowKeyboardIfNeeded();
            }
        }

        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("CanSend"))
            {
                View.FindViewById<Button>(Resource.Id.fragment_event_question_post_button).SetTextColor(ViewModel.CanSend ?
                    Color.ParseColor(ViewModel.CurrentConferenceColor)
                : Color.LightGray);
            }
        }

        public override void OnStop()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnStop();
        }

        private void ShowKeyboardIfNeeded()
        {
            // An empty list opens the keyboard; with one or more questions nothing happens.
            var questionIsEmpty = ViewModel.Items.Count() == 0;
            Log.Debug(LTAG, "Should show keyboard = {0}", questionIsEmpty);
            if (questionIsEmpty)
            {
                // The view may not exist yet, and then only a debug line is logged.
                var messageEditText = View == null ? null : View.FindViewById<EditText>(Resource.Id.fragment_event_question_post_message);
                
                if (messageEditText != null)
                {
                    KeyboardUtils.ShowKeyboardForWindow(messageEditText.WindowToken);
                    _isKeyboardOpen = true;
                }
                else
                {
                    Log.Debug(LTAG, "Can't show keyboard: view is null!");
                }
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            HideKeyboard();
            // Detaches the handler added in OnResume and stops the auto-update started there.
            ViewModel.QuestionPosted -= OnQuestionPosted;
            ViewModel.StopAutoUpdate();
        }

        private void OnQuestionPosted(object sender, EventQuestionListViewModel.QuestionPostedEventArgs args)
        {
            HideKeyboard();
        }
        private void HideKeyboard()
        {
            var messageEditText = View == null ? null : View.FindViewById<EditText>(Resource.Id.fragment_event_question_post_message);

            if (messageEditText != null)
            {
                Log.Debug(LTAG, "Hidding keyboard");
                KeyboardUtils.HideKeyboadForWindow(messageEditText.WindowToken);
                // Moves focus to the root so the text field no longer holds it.
                View.FindViewById(Resource.Id.fragment_event_question_root).RequestFocus();
                _isKeyboardOpen = false;
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel.QuestionPosted += OnQuestionPosted;
            ViewModel.StartAutoUpdate();

            if (View != null)
            {
                // Writes the view model's draft back into the text field on each resume, including
                // after a state restore.
                View.FindViewById<TextView>(Resource.Id.fragment_event_question_post_message).Text = ViewModel.NewQuestionMesssage;
            }
        }

        private void OnEditNameFocusChanged(object sender, View.FocusChangeEventArgs e)
        {
            // Only losing focus hides the keyboard; gaining focus does nothing here.
            if (!e.HasFocus)
            {
                KeyboardUtils.HideKeyboadForWindow(((EditText)sender).WindowToken);
            }
        }
    }
}
