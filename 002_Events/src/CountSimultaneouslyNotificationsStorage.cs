/*
 * Counts scheduled notifications per start time in memory and mirrors the counts into one
 * preference string. The constructor's Sync runs while storage is null, so it loads the saved
 * string or starts empty; every later Sync writes the whole dictionary back instead. Both public
 * mutators change a count under one lock and save right away.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cirrious.CrossCore;
using Events.PlatformBridge;

namespace Events
{
    public class CountSimultaneouslyNotificationsStorage : ICountSimultaneouslyNotificationsStorage
    {
        private const char separator = ',';

        /// <summary>
        /// Null only until the constructor's first Sync, which uses that null to choose loading
        /// over saving.
        /// </summary>
        private Dictionary<DateTime, long> storage;

        private object lockCtx = new Object();
        private string Key { get; set; }

        public CountSimultaneouslyNotificationsStorage()
        {
            Key = "CountSimultaneouslyNotificationsStorage";
            Sync();
        }

        #region ICountSimultaneouslyNotificationsStorage impl
        public void ScheduleNotification(DateTime startTime)
        {
            lock (lockCtx)
            {
                if (storage.ContainsKey(startTime))
                    storage[startTime]++;
                else
                    storage.Add(startTime, 1);

                Sync();
            }
        }

        public void CancelNotification(DateTime startTime)
        {
            lock (lockCtx)
            {
                try
                {
                    // The entry is decremented, not removed, so the start time stays in the
                    // dictionary; an unknown start time changes nothing but still triggers a save.
                    if (storage.ContainsKey(startTime))
                        storage[startTime]--;

                    Sync();
                }
                catch (Exception)
                {}
            }
        }
        #endregion

        /// <summary>
        /// Returns the live field, not a copy, so callers see later changes and read it outside the
        /// lock.
        /// </summary>
        public Dictionary<DateTime,long> All()
        {
            return storage;
        }

        private void Sync()
        {
            var provider = Mvx.GetSingleton<AbstractPreferencesProvider>();

            if (storage == null)
            {
                var input = provider.GetPreference(Key);
                if (input.Value != null)
                    storage = Deserialize(input.Value);
                else
                    storage = new Dictionary<DateTime, long>();
            }
            else
            {
                var output = Serialize(storage);
                provider.PutPreference(new Preference(Key,output));
            }
        }

        private string Serialize(Dictionary<DateTime,long> dictionary)
        {
            StringBuilder builder = new StringBuilder();
            foreach (var i in dictionary)
                builder.Append(i.Key).Append(separator).Append(i.Value).Append(separator);
            string result = builder.ToString();
            // Drops the comma left after the last pair, so two entries give date1,3,date2,1 with
            // no trailing separator.
            result = result.TrimEnd(separator);
            return result;
        }

        private Dictionary<DateTime, long> Deserialize(string stream)
        {
            string[] splited = stream.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries);
            Dictionary<DateTime, long> result = new Dictionary<DateTime, long>();
            // Steps two tokens at a time, pairing each date with the count after it; a pair that
            // fails to parse, or a last date with no count after it, is skipped by the empty
            // catch.
            for (int i = 0; i < splited.Length; i += 2)
            {
                string key = splited[i];
                try
                {
                    DateTime builtKey = DateTime.Parse(key);

                    string val = splited[i + 1];
                    long builtValue = long.Parse(val);
                    result.Add(builtKey, builtValue);
                }
                catch (Exception)
                {
                }
            }
            return result;
        }
    }
}
