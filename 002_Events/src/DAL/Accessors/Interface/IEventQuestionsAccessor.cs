/*
 * Asynchronous access to the questions for an event: fetch all for an event id, post or delete one
 * question, and insert a device record.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Events.Data.General;
using Events.Domain.Entities;

namespace Events.DAL.Accessors.Interface
{
    public interface IEventQuestionsAccessor
    {
        Task<List<EventQuestion>> FetchAsync(int eventId);

        Task PostQuestionAsync(EventQuestion question);

        Task DeleteQuestionAsync(EventQuestion question);
        Task InsertDevice(Device device);
    }
}
