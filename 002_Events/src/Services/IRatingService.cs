/*
 * Submits a user's rating for an event, reads it back synchronously, and fetches the total rating
 * asynchronously.
 */
using System.Threading.Tasks;

namespace Events.Services
{
    public interface IRatingService
    {
        Task SubmitRatingAsync (int eventId, float rating);

        float GetUserRating (int eventId);

        Task<float> GetTotalRatingAsync (int eventId);
    }
}
