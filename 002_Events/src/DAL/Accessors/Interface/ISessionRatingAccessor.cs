/*
 * Asynchronous rating storage: saves or updates a user's session rating, fetches it by user id and
 * event id, and returns the calculated rating.
 */
using System.Threading.Tasks;
using Events.Data.Domain.Entities;

namespace Events.DAL.Accessors.Interface
{
    public interface ISessionRatingAccessor
    {
        Task SaveOrUpdateAsync(SessionRating rating);

        Task<SessionRating> GetForCurrentUserByEventIdAsync(string userId, int eventId);

        Task<SessionCalculatedRating> GetCalculatedRating(int eventId);
    }
}
