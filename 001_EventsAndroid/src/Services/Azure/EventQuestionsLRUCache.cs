using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Android.Runtime;
using Java.Lang;

namespace Events.Android.Services.Azure
{
    /// <summary>
    /// LRU cache of question lists keyed by event id as a boxed Java Integer, with capacity counted
    /// in questions, not entries.
    /// </summary>
    internal sealed class EventQuestionsLRUCache : global::Android.Util.LruCache, Events.Services.IEventQuestionsCache
    {
        /// <summary>
        /// Wraps the managed list in a Java object so the Android cache can store it; the handle
        /// constructor lets the runtime rebuild the wrapper from a Java reference.
        /// </summary>
        private sealed class CacheHolder : Java.Lang.Object
        {
            public List<Events.Domain.Entities.EventQuestion> Value;

            public CacheHolder()
            { }

            public CacheHolder(IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
            { }
        }

        public EventQuestionsLRUCache(int size)
            : base(size)
        { }

        /// <summary>
        /// Each entry weighs its question count, so a cache of size 100 holds e.g. four events of
        /// 25 questions; a null list weighs 0 and never forces eviction.
        /// </summary>
        protected override int SizeOf(Java.Lang.Object key, Java.Lang.Object obj)
        {
            var value = (CacheHolder)obj;

            return value.Value == null ? 0 : value.Value.Count;
        }

        /// <summary>
        /// Runs on eviction, explicit removal and replacement; the old holder's list is dropped and
        /// its Java peer released, so a list handed out earlier stays valid only as a managed
        /// object.
        /// </summary>
        protected override void EntryRemoved(bool evicted, Java.Lang.Object key, Java.Lang.Object oldValue,
            Java.Lang.Object newValue)
        {
            base.EntryRemoved(evicted, key, oldValue, newValue);

            var holder = oldValue.JavaCast<CacheHolder>();
            holder.Value = null;

            oldValue.Dispose();
        }


        void Events.Services.IEventQuestionsCache.AddQuestionsToCache(int eventId, List<Events.Domain.Entities.EventQuestion> value)
        {
            using (var key = new Java.Lang.Integer(eventId))
            {
                // A null list is ignored, so it never creates or clears an entry.
                if (value != null && !((Events.Services.IEventQuestionsCache) this).Contains(eventId))
                {
                    Put(key, new CacheHolder {Value = value});
                }
                else if (value != null)
                {
                    // An existing entry keeps its list instance and gets its contents replaced, so
                    // readers holding that list see the new questions. The entry is removed before
                    // the change and put back after it, so the cache counts the list's new size.
                    var questions = ((CacheHolder) Get(key)).Value;
                    Remove(key);

                    questions.Clear();
                    questions.AddRange(value);
                    Put(key, new CacheHolder {Value = questions});
                }
            }
        }

        ReadOnlyCollection<Events.Domain.Entities.EventQuestion> Events.Services.IEventQuestionsCache.GetQuestionsFromCache(int eventId)
        {
            // A missing event or null list yields an empty read-only collection, never null.
            var value = new ReadOnlyCollection<Events.Domain.Entities.EventQuestion>(new List<Events.Domain.Entities.EventQuestion>());

            if (((Events.Services.IEventQuestionsCache)this).Contains(eventId))
            {
                using (var key = new Java.Lang.Integer(eventId))
                {
                    List<Events.Domain.Entities.EventQuestion> questions = Get(key).JavaCast<CacheHolder>().Value;

                    if (questions != null)
                    {
                        // A read-only view over the cached list, so later updates to the entry
                        // show through it.
                        value = questions.AsReadOnly();
                    }
                }
            }

            return value;
        }

        void Events.Services.IEventQuestionsCache.Remove(int eventId)
        {
            using (var key = new Java.Lang.Integer(eventId))
            {
                Remove(key);
            }
        }

        bool Events.Services.IEventQuestionsCache.Contains(int eventId)
        {
            using (var key = new Java.Lang.Integer(eventId))
            {
                // Get also marks the entry as recently used, so checking presence changes the
                // eviction order.
                return Get(key) != null;
            }
        }

        void Events.Services.IEventQuestionsCache.PerformAction(int eventId, Events.Services.CachedQuestionsAction action)
        {
            // The action runs only if the event is cached and may receive a null list. The entry
            // is removed before the action and put back after it, so a change to the list is
            // counted in the cache's size.
            if (((Events.Services.IEventQuestionsCache)this).Contains(eventId))
            {
                using (var key = new Java.Lang.Integer(eventId))
                {
                    var value = Get(key).JavaCast<CacheHolder>().Value;
                    Remove(key);

                    action(value);
                    Put(key, new CacheHolder {Value = value});
                }
            }
        }
    }
}
