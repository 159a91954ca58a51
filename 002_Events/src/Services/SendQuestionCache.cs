/*
 * A cache of question lists kept per event. It can add a list, read it as read-only, remove it,
 * test whether it is present, or run an action on the cached list for an event id.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Events.Domain.Entities;

namespace Events.Services
{
    public delegate void CachedQuestionsAction(List<EventQuestion> cached);

    public interface IEventQuestionsCache
    {
        void AddQuestionsToCache(int eventId, List<EventQuestion> value);

        ReadOnlyCollection<EventQuestion> GetQuestionsFromCache(int eventId);

        void Remove(int eventId);

        bool Contains(int eventId);

        void PerformAction(int eventId, CachedQuestionsAction action);
    }
}
