/*
 * Keeps one in-memory set of integer ids per key, loaded from preferences and written back as
 * comma-separated text after every change. SyncForKey does both jobs: it loads a key that is not
 * yet in the dictionary and writes one that is. The constructor loads exactly three keys, so any
 * other key is ignored: lookups return false or null, and adds or removes do nothing. Any change
 * under FavoriteKey also posts FavoritesHasChanged with the affected id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cirrious.CrossCore;
using Events.Services;
using Events.Utils;
using Events.PlatformBridge;
using Events.DAL;

namespace Events.DAL
{
    public class IdStorage : IIdStorage
    {
        /// <summary>
        /// Stays null until the first SyncForKey call creates it. Keys are added only while
        /// loading.
        /// </summary>
        private Dictionary<IdStorageKeys, HashSet<int>> storage;

        /// <summary>
        /// Guards changes to the sets and their write-back. It is taken after the key check, and
        /// only ContainsIdForKey also reads under it.
        /// </summary>
        private object lockCtx = new object();

        public IdStorage()
        {
            SyncForKey(IdStorageKeys.FavoriteKey);
            SyncForKey(IdStorageKeys.SystemNotificationKey);
            SyncForKey(IdStorageKeys.ReportNotificationKey);
        }

        /// <summary>
        /// Returns false for any key the constructor did not load.
        /// </summary>
        public bool ContainsIdForKey(int id, IdStorageKeys key)
        {
            if (storage.ContainsKey(key))
            {
                lock (lockCtx)
                {
                    return storage[key].Contains(id);
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Adding an id that is already present leaves the set unchanged but still rewrites the
        /// preference and posts the notification.
        /// </summary>
        public void AddIdForKey(int id, IdStorageKeys key)
        {
            if (storage.ContainsKey(key))
            {
                lock (lockCtx)
                {
                    storage[key].Add(id);
                    SyncForKey(key);
                }

                // Posted after the lock is released, so notification handlers do not run while the
                // lock is held.
                PostNotification(id, key);
            }
        }

        /// <summary>
        /// Removing an absent id still rewrites the preference and posts the notification.
        /// </summary>
        public void RemoveIdForKey(int id, IdStorageKeys key)
        {
            if (storage.ContainsKey(key))
            {
                lock (lockCtx)
                {
                    storage[key].Remove(id);
                    SyncForKey(key);
                }

                PostNotification(id, key);
            }
        }

        /// <summary>
        /// Return all identifiers for key
        /// </summary>
        /// <returns> Set with integers. used for create string of identifiers </returns>
        public ISet<int> AllForKey(IdStorageKeys key)
        {
            // Returns the live set, not a copy. Changes made by the caller are not written to
            // preferences.
            if (storage.ContainsKey(key))
            {
                return storage[key];
            }
            else
                return null;
        }

        /// <summary>
        /// Removes ids one at a time, so each id causes its own write and notification. The lock is
        /// re-entered inside RemoveIdForKey, which C# monitors allow.
        /// </summary>
        public void ClearForKey(IdStorageKeys key)
        {
            if (storage.ContainsKey(key))
            {
                lock (lockCtx)
                {
                    // Iterates over a snapshot because RemoveIdForKey changes the set during the
                    // loop.
                    foreach (var value in storage[key].ToArray())
                    {
                        RemoveIdForKey(value, key);
                    }
                }
            }
        }

        private void PostNotification(int id, IdStorageKeys key)
        {
            if (key.Equals(IdStorageKeys.FavoriteKey))
            {
                Mvx.Resolve<NotificationCenter>().PostNotification(StandartNotificationsList.FavoritesHasChanged, id);
            }
        }

        /// <summary>
        /// The load branch runs only from the constructor. Calls from Add and Remove always take
        /// the write branch, because their key is already present.
        /// </summary>
        private void SyncForKey(IdStorageKeys key)
        {
            var prefProvider = Mvx.GetSingleton<AbstractPreferencesProvider>();

            if (storage == null || !storage.ContainsKey(key))
            {
                var pref = prefProvider.GetPreference(key.ToString());
                Mvx.Resolve<Logger>().Debug("Favorites", string.Format("Read: {0}", pref.Value));
                if (storage == null)
                {
                    storage = new Dictionary<IdStorageKeys, HashSet<int>>();
                }
                // A missing preference value starts the key with an empty set.
                if (pref.Value != null)
                {
                    storage.Add(key, Deserialize(pref.Value));
                }
                else
                {
                    storage.Add(key, new HashSet<int>());
                }
            }
            else
            {
                // Stores the whole set under the enum name of the key, replacing the earlier
                // value.
                var data = Serialize(storage[key]);
                Mvx.Resolve<Logger>().Debug("Favorites", string.Format("Write: {0}", data));
                prefProvider.PutPreference(new Preference(key.ToString(), data));
            }
        }

        /// <summary>
        /// Example: {3, 7} becomes "3,7", and an empty set becomes "". Element order follows the
        /// HashSet's enumeration order.
        /// </summary>
        private string Serialize(HashSet<int> dictionary)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var element in dictionary)
            {
                sb.Append(element).Append(',');
            }

            var dataStr = sb.ToString();
            // Removes the trailing separator left by the loop.
            dataStr = dataStr.TrimEnd(',');

            return dataStr;
        }

        /// <summary>
        /// Example: "3,,7" gives {3, 7}, because empty entries are dropped. Text with no numbers
        /// gives an empty set, and a non-numeric entry makes int.Parse throw.
        /// </summary>
        private HashSet<int> Deserialize(string stream)
        {
            var strs = stream.Split(new char[]{','}, StringSplitOptions.RemoveEmptyEntries);
            HashSet<int> dictionary = new HashSet<int>();

            for (int i = 0; i < strs.Length; i++)
            {
                var str = strs[i]; 
                int sessionId = int.Parse(str);

                dictionary.Add(sessionId);
            }

            return dictionary;
        }

    }
}
