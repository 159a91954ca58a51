/*
 * Records session ratings for the current user and reads them back. A submit first saves the value
 * in a local store keyed by session id, then loads or creates the user's SessionRating, notes the
 * value in an in-memory cache and saves the entity. Any exception on that path queues the rating
 * as pending and asks the network awaiter to schedule a retry. The user's own rating is read only
 * from the local store. The total rating returns the last stored calculated value and refreshes
 * that store from the accessor in the background.
 */
using System;
using System.Threading.Tasks;
using Events.Data.Domain.Entities;
using Events.DAL.Accessors.Interface;
using Events.Domain.Entities;
using Events.IOC;
using Cirrious.CrossCore;

namespace Events.Services
{
	[Implementation(Scope = Scope.Singleton, Lazy = true)]
	internal sealed class RatingService : IRatingService
	{
		const string LTAG = "RatingService";

		readonly ISessionRatingAccessor _sessionRatingAccessor;
		readonly AuthService _authService;
		readonly RatingStorage _userRatingStorage;
		readonly RatingStorage _calculatedRatingStorage;
		readonly System.Collections.Generic.Dictionary<int, float> _simpleRatingByIdCache = new System.Collections.Generic.Dictionary<int, float>();

		public RatingService(ISessionRatingAccessor sessionRatingAccessor, AuthService authService)
		{
			_sessionRatingAccessor = sessionRatingAccessor;
			_authService = authService;
			// The two stores use distinct preference keys, so the user's own ratings and the
			// calculated totals never overwrite each other.
			_userRatingStorage = new RatingStorage("RatingStorageKey");
			_calculatedRatingStorage = new RatingStorage("CalculatedRatingStorageKey");
		}

		string CurrentUserId { get { return _authService.UserId; } }

		async Task IRatingService.SubmitRatingAsync(int eventId, float rating)
		{
			// This is saved before any I/O, so GetUserRating shows the new value even when the
			// remote save fails.
			_userRatingStorage.SaveRating(eventId, rating);
			Log.Debug(LTAG, "SubmitRatingAsync: event={0}, rating={1}", eventId, rating);
			SessionRating ratingEntity = null;
			try
			{
				ratingEntity = await _sessionRatingAccessor.GetForCurrentUserByEventIdAsync(CurrentUserId, eventId);
				Log.Debug(LTAG, "SubmitRatingAsync: 1 ratingEntity={0}", ratingEntity);
				if (ratingEntity != null)
				{
					ratingEntity.Rating = rating;
				}
				else
				{
					ratingEntity = new SessionRating { UserId = CurrentUserId, SessionId = eventId, Rating = rating };
				}
				Log.Debug(LTAG, "SubmitRatingAsync: 2 ratingEntity={0}", ratingEntity);
				// Update the simple cache directly for case when when some SubmitRating call for the same session is 
				// wainting for I/O while current SubmitRating call operating with db already; Ensures we wont overwrite
				// $rating with any outdated values from db.
				lock (_simpleRatingByIdCache)
				{
					_simpleRatingByIdCache[eventId] = rating;
				}
			    await _sessionRatingAccessor.SaveOrUpdateAsync(ratingEntity);
			}
			catch (Exception e)
			{
				Log.Warning(LTAG, "Failed to send rating: {0}", e.Message);
				// If the lookup threw, ratingEntity is still null and is rebuilt from the
				// arguments; if the save threw, the loaded or new entity already carries the new
				// rating.
				ratingEntity = ratingEntity ?? new SessionRating { SessionId = eventId, Rating = rating, UserId = CurrentUserId };
				Mvx.Resolve<IPendingRatingAccessor>().Add(PendingRating.CreateFromRating(ratingEntity));
				Mvx.Resolve<IPendingRatingNetworkAwaiter>().Schedule();
			}
		}

		float IRatingService.GetUserRating(int eventId)
		{
			// A session that was never rated locally reads as 0.
			return _userRatingStorage.GetRating(eventId) ?? 0;
		}

		async Task<float> IRatingService.GetTotalRatingAsync(int eventId)
		{
            var storagedRating = _calculatedRatingStorage.GetRating(eventId);
		    // This is not awaited: the continuation updates the calculated store after the method
		    // has returned, so a fresh value appears only on a later call.
		    var dbRating = _sessionRatingAccessor.GetCalculatedRating(eventId).ContinueWith(task =>
		    {
                var ratingEntity = task.Result;
                if (ratingEntity != null)
                {
                    _calculatedRatingStorage.SaveRating(eventId, ratingEntity.Rating);
                }
            });

		    // -1 means no calculated rating has been stored for the session yet, as on the first
		    // call for a session that has none.
		    return storagedRating ?? -1;
		}
	}
}
