/*
 * Caches entities in memory per entity type, so repositories can serve whole tables and single-id
 * lookups without going back to storage. Lists are keyed by type, and GetTable either returns the
 * cached list or fills it from a loader callback. When a data-updated notification arrives, the
 * whole dictionary is swapped for an empty one and a cache-cleared notification is posted. As a
 * result, every type is reloaded on its next access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Events.Domain.Entities;
using Events.Utils;

namespace Events.DAL
{
    public class IdentityMap : IIdentityMap
    {
        private Dictionary<Type, List<IEntity>> map;
        private object _lock = new object();

        public IdentityMap()
        {
            map = new Dictionary<Type, List<IEntity>>();

            Mvx.Resolve<NotificationCenter>()
               .AddObserverForNotification(StandartNotificationsList.DataIsUpdated, () => {
                    // Replacing the dictionary rather than clearing it leaves any list a caller
                    // already holds intact.
                    map = new Dictionary<Type, List<IEntity>>();
                    Mvx.Resolve<NotificationCenter>()
                       .PostNotification(StandartNotificationsList.CacheCleared);
                });
        }
        public I Find<I>(I o) where I : class, IEntity
        {
            var id = o.Id;

            return Find<I>(id);
        }

        public I Find<I>(long id) where I : class, IEntity
        {
            if (!map.ContainsKey(typeof(I)))
                return null;
            // Linear scan of the cached list: the first entity with a matching Id wins, and the
            // cast yields null if it is not an I.
            var ret = map[typeof(I)].Where(e => e.Id == id).FirstOrDefault();
            return ret as I;
        }

        public void Add(IEntity entity)
        {
            if (!map.ContainsKey(entity.GetType()))
            {
                map.Add(entity.GetType(), new List<IEntity>());
            }

            map[entity.GetType()].Add(entity);
        }

        public void Clear<I>() where I : class, IEntity
        {
            map.Remove(typeof(I));
        }

        public void AddTable<I>(IEnumerable<I> tableData) where I : class, IEntity
        {
            var type = typeof(I);
            try
            {
                if (!map.ContainsKey(type))
                {
                    // Constructing the list enumerates tableData once. If that throws, the
                    // exception is swallowed and the type stays uncached or keeps its previous
                    // list.
                    map.Add(type, new List<IEntity>(tableData));
                }
                else
                {
                    map[type] = new List<IEntity>(tableData);
                }
            }
            catch (Exception) { /* do nothing */ }
        }

        /// <summary>
        /// Only this method takes the lock. On a miss it calls the loader once, caches a copy
        /// through AddTable and returns the loader's own sequence, so later calls get the cached
        /// copy instead.
        /// </summary>
        public IEnumerable<I> GetTable<I>(Func<IEnumerable<I>> loadIfNeeded = null) where I : class, IEntity
        {
            lock (_lock)
            {
                if (map.ContainsKey(typeof(I)))
                {
                    return map[typeof(I)].Cast<I>();
                }
                else
                {
                    var returnedList = loadIfNeeded == null ? null : loadIfNeeded();
                    AddTable(returnedList);
                    return returnedList;
                }
            }

        }
    }
}
