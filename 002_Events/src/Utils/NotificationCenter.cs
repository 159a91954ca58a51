/*
 * Provides an in-process publish and subscribe hub keyed by StandartNotificationsList values.
 * Observers register an action with an optional filter. Posting a name runs each action registered
 * for it whose filter is absent or returns true for the posted parameter. Removal matches by
 * delegate equality.
 */
using System;
using System.Collections.Generic;

namespace Events.Utils
{
    public class NotificationCenter
    {
        public delegate bool Filter(object o);

        private struct Holder
        {
            public Action Action { get; set; }

            public Filter Filter { get; set; }
        }

        private IDictionary<StandartNotificationsList, List<Holder>> observers;

        public NotificationCenter()
        {
            observers = new Dictionary<StandartNotificationsList, List<Holder>>();
        }

        public void AddObserverForNotification(StandartNotificationsList name, Action action, Filter filter = null)
        {
            if (action == null)
            {
                throw new ArgumentNullException();
            }

            if (!observers.ContainsKey(name))
            {
                observers.Add(name, new List<Holder>());
            }
            // Duplicates are allowed, so adding the same action twice makes it run twice per post.
            observers[name].Add(new Holder { Action = action, Filter = filter});
        }

        public bool RemoveObserver(StandartNotificationsList name, Action action)
        {
            if (observers.ContainsKey(name))
                return observers[name].RemoveAll((v) => (v.Action == action)) > 0;
            return false;
        }

        public void PostNotification(StandartNotificationsList name, object param = null)
        {
            if (observers.ContainsKey(name))
            {
                var collection = observers[name];
                // Iterating a snapshot lets actions add or remove observers while a post is
                // running; those changes only affect later posts.
                foreach (var o in collection.ToArray())
                {
                    if (o.Filter != null)
                    {
                        // The filter receives the posted parameter as given, which is null when
                        // the caller passes none.
                        if (o.Filter(param))
                        {
                            o.Action();
                        }
                    }
                    else
                        o.Action();
                }
            }
        }
    }
}
