/*
 * Fragment behind a timetable item's report dialog, with a rating button and a question button. On
 * resume it subscribes to QuestionsCount changes, reloads the count, refreshes the rating button
 * on a background task and enlarges both buttons' touch areas. Rating opens a RateDialog, submits
 * the chosen value through IRatingService and then refreshes the button again. Background work
 * updates widgets only through a Handler created in OnCreate, which runs the updates on the thread
 * that created the fragment.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Events.Android.Controls;
using Events.ViewModels;
using Events.Services;

using Android.Runtime;
using Android.Views;

namespace Events.Android.Views
{
    public sealed class ReportView : BaseView<TimeTableItemViewModel>
    {
        #region Constants

        private const string LTAG = "ReportView";

        #endregion

        #region Fields

        private Handler _handler;
        
        /// <summary>
        /// Resolved from the MvvmCross IoC container once, when the fragment is constructed.
        /// </summary>
        private readonly IRatingService _ratingService = Mvx.Resolve<IRatingService>();

        #endregion

        #region Construction

        public ReportView() { }

        protected override View InflateView()
        {
			var view = this.BindingInflate(Resource.Layout.reportDialog, null);

			view.FindViewById<Button>(Resource.Id.btnRate).Click += (s, e) => ShowRatingView();

            return view;
        }

        #endregion

        #region Fragment lifecycle

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate (savedInstanceState);

            _handler = new Handler();
        }

        private async void ShowRatingView()
        {
            // Ratings are refused before the item's start time: a long toast is shown and no
            // dialog opens.
            if (ViewModel.StartTime > DateTime.Now)
            {
                Toast.MakeText(Application.Context, "Проголосовать можно будет после начала доклада", ToastLength.Long).Show();
                return;
            }

            var rating = _ratingService.GetUserRating(ViewModel.Id);

            var dialog = RateDialog.CreateAndShowDialog(Activity);

            // The Closed handler detaches itself and disposes the dialog.
            dialog.Closed += OnRateDialogClosed;
            dialog.RateButtonClicked += OnRateDialogButtonClick;

            dialog.SetTitle(Strings.Rate_dialog_unrated_title);
            // A positive stored rating is preselected and switches the dialog to the rated title.
            if (rating > 0)
            {
                dialog.SetRating(rating);
                dialog.SetTitle(Strings.Rate_dialog_rated_title);
            }

            dialog.ExtendTouchAreasForButtons();
        }

        private void OnRateDialogClosed(object sender, EventArgs e)
        {
            Log.Debug(LTAG, "OnRateDialogClosed");
            var dialog = sender as RateDialog;
            dialog.Closed -= OnRateDialogClosed;
            dialog.Dispose();
        }

        private void OnRateDialogButtonClick(object sender, RateDialog.RateButtonClickedEventArgs e)
        {
            Log.Debug(LTAG, string.Format("OnRateDialogButtonClick: val={0}", e.RatingValue));
            // The continuation runs off the UI thread. On a fault it logs and posts an error
            // toast; on success it recomputes the rating button.
            _ratingService.SubmitRatingAsync(ViewModel.Id, e.RatingValue).ContinueWith(t => 
            {
                if (t.IsFaulted)
                {
                    Log.Warning(LTAG, "SubmitRatingAsync failed: {0}", t.Exception);
                    _handler.Post(() => Toast.MakeText(Application.Context, Strings.Error_failedPost, ToastLength.Long).Show());
                    return;
                }
				CheckRateButtonStateAsync();
            });
        }
        
        public override void OnResume()
        {
            base.OnResume();

            // Subscribed here and detached in OnPause, so each resume adds exactly one handler.
            ViewModel.PropertyChanged += OnViewModelPropertyChanged;

            ViewModel.ReloadQuestionsCount();
            CheckRateButtonStateAsync();

            // Runs later through the handler. Each button's hit rect grows by 80 pixels on every
            // side, so a rect of 0,0,100,40 becomes -80,-80,180,120, and the enlarged rect becomes
            // a TouchDelegate on the button's parent.
            _handler.Post(() => 
            {
                var questionBtn = View.FindViewById<Button>(Resource.Id.btnQuestion);
                var ratingBtn = View.FindViewById<Button>(Resource.Id.btnRate);
                var questionBtnParent = (View)questionBtn.Parent;
                var ratingBtnParent = (View)ratingBtn.Parent;

                var questionBtnRect = new Rect();
                questionBtn.GetHitRect (questionBtnRect);
                questionBtnRect.Bottom += 80;
                questionBtnRect.Right += 80;
                questionBtnRect.Left -= 80;
                questionBtnRect.Top -= 80;

                var ratingBtnRect = new Rect();
                ratingBtn.GetHitRect (ratingBtnRect);
                ratingBtnRect.Bottom += 80;
                ratingBtnRect.Right += 80;
                ratingBtnRect.Left -= 80;
                ratingBtnRect.Top -= 80;

                var questionBtnTouchDelegate = new TouchDelegate (questionBtnRect, questionBtn);
                var ratingBtnTouchDelegate = new TouchDelegate (ratingBtnRect, ratingBtn);

                questionBtnParent.TouchDelegate = questionBtnTouchDelegate;
                ratingBtnParent.TouchDelegate = ratingBtnTouchDelegate;
            });
        }

        public override void OnPause()
        {
            base.OnPause();

            ViewModel.PropertyChanged -= OnViewModelPropertyChanged;
        }

        #endregion

        #region Event handlers

        private void OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only QuestionsCount changes update the question button.
            if (e.PropertyName.Equals ("QuestionsCount")) 
            {
            	var vm = sender as TimeTableItemViewModel;
                var count = vm.QuestionsCount;
                SetQuestionsCount (count);
            }
        }

        #endregion

        #region Actions


        /// <summary>
        /// Works on a thread-pool task and starts from defaults: icon ic_rate, alpha 1 and no text.
        /// Before the start time, alpha drops to 0.5. After it, if the user has rated, the icon
        /// becomes ic_rated and the text shows the total rating, or the user's own rating when the
        /// total is 0 or less. For example, a total of 4 shows "4.0", and a negative value shows
        /// "0".
        /// </summary>
        private void CheckRateButtonStateAsync()
        {
            Task.Run(() =>
            {
                Log.Debug(LTAG, "CheckRateButtonStateAsync");

                var btnResourceId = Resource.Drawable.ic_rate;
                float btnAlpha = 1;
                string btnText = null;
                
                Task task = null;

                if (View != null && ViewModel != null)
                {
                    if (ViewModel.StartTime > DateTime.Now)
                    {
                        btnAlpha = 0.5f;
                    }
                    else
                    {
                        var userRate = _ratingService.GetUserRating(ViewModel.Id);

                        if (userRate > 0)
                        {
                            task = _ratingService.GetTotalRatingAsync(ViewModel.Id).ContinueWith(t => {
                                var r = t.Result;
                                btnResourceId = Resource.Drawable.ic_rated;
                                if (r <= 0)
                                {
                                    r = _ratingService.GetUserRating(ViewModel.Id);
                                }
                                btnText = r >= 0 ? r.ToString("0.0") : "0";
                            });
                        }
                    }

                    if (task != null)
                    {
                        // Blocks the background task until the continuation has set the icon and
                        // text, so the posted update reads the final values.
                        Task.WaitAll(task);
                    }

                    _handler.Post(()=> {

                        // View is checked again on the handler thread, because the fragment may
                        // have lost its view in the meantime.
                        var btn = View?.FindViewById<Button>(Resource.Id.btnRate);
                        if (btn != null)
                        {
                            btn.SetBackgroundResource(btnResourceId);
                            btn.Alpha = btnAlpha;
                            btn.SetText(btnText, TextView.BufferType.Normal);
                        }
                    });
                }
                else
                {
                    Log.Warning(LTAG, "CheckRateButtonStateAsync: View={0}, ViewModel={1}", View, ViewModel);
                }
            });
        }

        private void SetQuestionsCount(int count)
        {
            // For example, a count of 5 shows "5" and a count of 150 shows "99+". A count of 0
            // switches to ic_quection and leaves the existing text unchanged.
            int resourceId = count > 0 ? Resource.Drawable.ic_has_questions : Resource.Drawable.ic_quection;
            string text = count > 0 ? (count >= 99 ? "99+" : count.ToString()) : null;

            _handler.Post(()=> {
                var btn = View?.FindViewById<Button>(Resource.Id.btnQuestion);
                if (btn != null)
                {
                    btn.SetBackgroundResource(resourceId);
                    if (text != null)
                    {
                        btn.SetText(text, TextView.BufferType.Normal);
                    }
                }
            });
        }
        
        #endregion
    }
}
