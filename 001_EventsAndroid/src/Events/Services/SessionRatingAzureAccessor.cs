/*
 * Saves and reads session ratings through tables that AzureServices hands out, as the
 * ISessionRatingAccessor implementation. A save looks the rating up by Id and updates the stored
 * row if one comes back; otherwise it inserts the rating. The two reads filter a table, by user
 * and session or by session alone, and return the first match or null. Every failure is logged as
 * a warning and then rethrown, so callers still see the exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Events.Android.Azure;
using Events.DAL.Accessors.Interface;
using Events.Data.Domain.Entities;
using Events.Utils;
using Microsoft.WindowsAzure.MobileServices;
using Events.Services;

namespace Events.Services
{
	internal sealed class SessionRatingAzureAccessor : ISessionRatingAccessor
	{
		private const string LTAG = "SessionRatingAzureAccessor";

		private readonly AzureServices _azureServices;

		public SessionRatingAzureAccessor(AzureServices azureServices)
		{
			this._azureServices = azureServices;
		}

		async Task ISessionRatingAccessor.SaveOrUpdateAsync(SessionRating rating)
		{
			Log.Debug(LTAG, string.Format("SaveOrUpdateAsync: rating={0}", rating));
			var ratingTable = _azureServices.GetTable<SessionRating>();
			// Set only after a successful update. It stays false when Id is empty or the lookup
			// returns null, and that sends the rating to InsertAsync.
			bool flag = false;
			
			try
			{
				if (!string.IsNullOrEmpty(rating.Id))
				{
					var existing = await ratingTable.LookupAsync(rating.Id);
					if (existing != null)
					{
						await ratingTable.UpdateAsync(rating);
						flag = true;
					}
				}
				if (!flag)
					await ratingTable.InsertAsync(rating);
			}
			catch (Exception ex)
			{
				Log.Warning(LTAG, "Failed to save rating: {0}", ex.Message);
				throw;
			}
		}

		async Task<SessionRating> ISessionRatingAccessor.GetForCurrentUserByEventIdAsync(string userId, int eventId)
		{

			List<SessionRating> ratings = new List<SessionRating>();
			try
			{
				ratings = await _azureServices.GetTable<SessionRating>()
					.Where(r => r.UserId == userId && r.SessionId == eventId).ToListAsync();
			}
			catch (Exception ex)
			{
				Log.Warning(LTAG, "Failed to get rating: {0}", ex.Message);
				throw;
			}

			// With no matching row this returns null rather than throwing. If several rows match,
			// the first in query order wins.
			return ratings.FirstOrDefault();
		}

		async Task<SessionCalculatedRating> ISessionRatingAccessor.GetCalculatedRating(int eventId)
		{
			List<SessionCalculatedRating> ratings = new List<SessionCalculatedRating>();
			try
			{
				ratings = await _azureServices.GetTable<SessionCalculatedRating>()
					.Where(r => r.SessionId == eventId).ToListAsync();
			}
			catch (Exception ex)
			{
				Log.Warning(LTAG, "Failed to get calculated rating: {0}", ex.Message);
				throw;
			}

			// Same rule as above: null when no calculated rating exists yet for the session.
			return ratings.FirstOrDefault();
		}
	}
}
