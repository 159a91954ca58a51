/*
 * Wraps one event question for display. The read-only properties read straight from the held
 * model, and UpdateModel swaps in a new model and raises a change notice for each value drawn from
 * it. The delete command first shows a confirmation dialog. On success it raises QuestionDeleted
 * on the main thread and then asks the questions accessor to delete the question. If that call
 * throws, it logs a warning and shows an alert.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Events.DAL.Accessors.Interface;
using Events.Domain.Entities;
using Events.PlatformBridge;
using Events.Services;
using System;
using System.Windows.Input;

namespace Events.ViewModels
{
	public sealed class EventQuestionViewModel : BaseViewModel
	{
		private const string LTAG = "EventQuestionViewModel";

		private EventQuestion _question;

		public EventQuestionViewModel(EventQuestion question)
		{
			_question = question;
		}
		
		public event EventHandler QuestionDeleted;

		internal EventQuestion Model
		{
			get
			{
				return _question;
			}
		}

		/// <summary>
		/// Takes the newer copy of the same question and announces the values shown from it.
		/// </summary>
		internal void UpdateModel(EventQuestion question)
		{
			_question = question;
			// Only model-backed values are announced. Liked returns a constant, so it never
			// changes.
			RaisePropertyChanged(() => QuestionText);
			RaisePropertyChanged(() => LikeCount);
			RaisePropertyChanged(() => QuestionAsker);
			RaisePropertyChanged(() => CanDelete);
			RaisePropertyChanged(() => UpdatedAt);
		}

		public string QuestionText
		{
			get { return _question.Question; }
		}

		public int LikeCount
		{
			get { return _question.LikeCount; }
		}

		public string QuestionAsker
		{
			get { return _question.UserName; }
		}
			
		public bool Liked
		{
			get { return false; }
		}
		
		public bool CanDelete
		{
			get
			{
				// Resolved on every read. The result is true only when a user id exists and equals
				// the id of the question's asker.
				var userId = Mvx.Resolve<AuthService>().UserId;
				return userId != null && userId.Equals(_question.UserId);
			}
		}

		public DateTime UpdatedAt
		{
			get { return _question.Timestamp; }
		}

        public ICommand LikeCommand
		{
			// Each read of this property builds a new command instance. DeleteCommand does the
			// same.
			get { return new MvxCommand(LikeThis); }
		}

        public ICommand DeleteCommand
		{
            get { return new MvxCommand(OnDeleteClick); }
		}

        private void OnDeleteClick()
        {
            // show confirmation dialog
            var deleteQuestion = new Confirmation
            {
                Title = Strings.Confirm_deleteEventQuestionTitle,
                Message = Strings.Confirm_deleteEventQuestionMessage,
                PositiveButtonText = Strings.Confirm_deleteEventQuestionPositiveButton,
                NegativeButtonText = Strings.Confirm_deleteEventQuestionNegativeButton,
                SuccessCallback = DeleteSelf,
            };
            // DeleteSelf is wired only as the dialog's SuccessCallback, so nothing is deleted from
            // this method directly.
            Mvx.Resolve<IConfirmationService>().ShowConfirmationDialog(deleteQuestion);
        }

        private async void DeleteSelf()
        {
            // The handler is copied into a local, so the lambda that runs later on the main thread
            // uses the handlers present at this moment.
            var questionDeleted = QuestionDeleted;
            if (questionDeleted != null)
            {
                // Listeners are notified before the accessor call completes. If that call then
                // throws, the only reaction is the warning and the alert.
                InvokeOnMainThread(() => questionDeleted(this, EventArgs.Empty));
			}
            try
            {
                await Mvx.Resolve<IEventQuestionsAccessor>().DeleteQuestionAsync(_question);
            }
            catch (Exception e)
            {
                Log.Warning(LTAG, "Failed to delete question: {0}", e.Message);
                Mvx.Resolve<IAlertService>()
                    .Show(new UIAlert { Title = Strings.Update_dialog_title, Message = Strings.Error_failedPost });
                return;
            }
        }

        private void LikeThis()
		{
			Log.Debug(LTAG, "LikeThis stub");
		}
	}
}
