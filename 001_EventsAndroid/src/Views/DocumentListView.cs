/*
 * Document list fragment. It binds the list to an adapter that tints each row's progress bar with
 * the current conference color, and it tells the view model whether the screen is visible. When a
 * document download fails it shows an error alert. The failure handler is attached in OnResume and
 * detached in OnPause, so alerts appear only while the fragment is in the foreground. OnStop and
 * OnResume set and clear the view model's gone-from-screen flag.
 */
namespace Events.Android.Views
{
    using Cirrious.CrossCore;
    using Cirrious.MvvmCross.Binding.Droid.BindingContext;
    using Cirrious.MvvmCross.Binding.Droid.Views;

    using Events.PlatformBridge;
    using Events.ViewModels;

    using global::Android.Content;
    using global::Android.Graphics;
    using global::Android.Graphics.Drawables;
    using global::Android.OS;
    using global::Android.Views;
    using global::Android.Widget;

    using Math = System.Math;

    public sealed class DocumentListView : BaseView<DocumentListViewModel>
    {
        protected override View InflateView()
        {
            var view = this.BindingInflate(Resource.Layout.document_list_layout, null);
            var list = view.FindViewById<MvxListView>(Resource.Id.fragment_document_list_list);
            // The adapter receives the application context rather than the activity.
            list.Adapter = new DocumentListAdapter(Activity.ApplicationContext, BindingContext);
            return view;
        }
        
        public override void OnPause()
        {
            ViewModel.DownloadDocumentFailed -= OnDocumentDownloadFailed;
            base.OnPause();
        }
        
        public override void PrepareToFadeOut()
        {
            base.PrepareToFadeOut();
            if (View != null)
            {
                // Removes the list itself from the fragment root before the fade-out.
                var rootView = View.FindViewById<ViewGroup>(Resource.Id.fragment_document_list_list);
                (View as ViewGroup).RemoveView(rootView);
            }
        }
        
        public override void OnStop()
        {
            base.OnStop();
            ViewModel.SetGoneFromScreen(true);
        }
        
        public override void OnResume()
        {
            base.OnResume();
            ViewModel.SetGoneFromScreen(false);
            ViewModel.DownloadDocumentFailed += OnDocumentDownloadFailed;
        }

        private void OnDocumentDownloadFailed(object sender, System.EventArgs e)
        {
            Mvx.Resolve<IAlertService>().ShowMessage(Strings.Error_failedDownload, MessageType.Error);
        }

        private sealed class DocumentListAdapter : MvxAdapter
        {
            public DocumentListAdapter(Context context, IMvxAndroidBindingContext bindingContext) 
                : base(context, bindingContext)
            {
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var view = base.GetView(position, convertView, parent);
                // Every row, new or recycled, is tinted again after the base binding.
                this.SetupProgressBarColor(view.FindViewById<ProgressBar>(Resource.Id.document_card_progress_bar));
                return view;
            }

            private void SetupProgressBarColor(ProgressBar progressBar)
            {
                // Expects a layer drawable with Android's progress layer. Its clip drawable is
                // recolored with SrcIn, so the filled part takes the color and keeps its alpha.
                var layer = progressBar.ProgressDrawable as LayerDrawable;
                var topmost = (ClipDrawable)layer.FindDrawableByLayerId(global::Android.Resource.Id.Progress);
                topmost.SetColorFilter(_conferenceColorInitializer.Value, PorterDuff.Mode.SrcIn);
            }

            /// <summary>
            /// Parsed once on first use, in a thread-safe way, and then shared by all adapters. A
            /// later change of conference does not change the cached color.
            /// </summary>
            private static System.Lazy<Color> _conferenceColorInitializer = new System.Lazy<Color>(() => Color.ParseColor(Mvx.Resolve<IConferenceManager>().CurrentConferece.ConferenceColor), true);
        }
    }
}
