/*
 * Retries ratings that were stored as pending, sending each through the rating service and
 * deleting the rows that go through. A pass starts in two ways: the reachability event fires while
 * the status is Reachable, or the timer armed by Schedule fires a minute later. Each pass reads
 * all pending rows and stops at the first failure, so that row and the ones after it stay stored
 * for a later pass.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Events.Data.Domain.Entities;
using Events.DAL.Accessors.Interface;
using Events.Domain.Entities;
using Events.IOC;
using Events.PlatformBridge;
using Cirrious.CrossCore;

namespace Events.Services
{
	[Implementation(Lazy = true, Scope = Scope.Singleton)]
	class PendingRatingNetworkAwaiter : IPendingRatingNetworkAwaiter
	{
		const string LTAG = "PendingRatingNetworkAwaiter";

		readonly INetworkReachability _reachabilityService;
		readonly IPendingRatingAccessor _accessor;
		readonly IRatingService _ratingService;

		/// <summary>
		/// It is created once and never cleared, so only the first Schedule call arms a timer and
		/// later calls only log.
		/// </summary>
		Timer _timer;

		public PendingRatingNetworkAwaiter(INetworkReachability reachabilityService, IPendingRatingAccessor accessor, IRatingService ratingService)
		{
			_reachabilityService = reachabilityService;
			_accessor = accessor;
			_ratingService = ratingService;

			_reachabilityService.ReachabilityChanged += OnReachabilityChanged;
		}

		void IPendingRatingNetworkAwaiter.Schedule()
		{
			Log.Debug(LTAG, "Schedule");
			ScheduleSendRatings();
		}
		async void OnReachabilityChanged(object sender, EventArgs e)
		{
			var reachability = _reachabilityService.InternetConnectionStatus();
			if (reachability == NetworkStatus.Reachable)
			{
				Log.Debug(LTAG, "Network is reachable");
				await SendPendingRatingsAsync();
			}
		}

		async Task SendPendingRatingsAsync()
		{
			// The rows are read again on each pass, so ratings queued since the last pass are
			// included.
			var ratings = _accessor.GetAll();
			foreach (var rating in ratings)
			{
				if (!await SendPendingRatingAsync(rating))
				{
					return; // Send failed, so no reason to continue, stop now
				}
			}
		}

		void ScheduleSendRatings()
		{
			if (_timer == null)
			{
				Log.Debug(LTAG, "Schedule pending ratings for 1 minunute");
				// A one-minute due time with a zero period makes the callback run only once.
				_timer = new Timer(
					async state => await SendPendingRatingsAsync(),
					null,
					TimeSpan.FromMinutes(1),
					TimeSpan.FromMilliseconds(0));
			}
			else
			{
				Log.Debug(LTAG, "Task already scheduled");
			}
		}

		async Task<bool> SendPendingRatingAsync(PendingRating rating)
		{
			var result = false;
			try
			{
				Log.Debug(LTAG, "Sending {0}", rating);
				await _ratingService.SubmitRatingAsync(rating.SessionId, rating.Rating);
				// The row is removed only after the submit call returns without throwing; when it
				// throws, the catch below leaves the row stored and the method returns false.
				_accessor.Delete(rating);
				result = true;
				Log.Debug(LTAG, "Successfully sended pending rating {0}", rating);
			}
			catch (Exception e)
			{
				Log.Warning(LTAG, "Failed to send pending ratng: {0}; Exception: {1}", rating, e.Message);
			}

			return result;
		}
	}
}
