/*
 * Keeps a map from integer id to float rating in memory and mirrors it as JSON under one
 * preference key. The first Sync, run by the constructor, loads the map from that preference, or
 * starts an empty map when the stored value is null or empty. Each SaveRating then changes the map
 * and writes the whole JSON back.
 */
using Events.PlatformBridge;
using Cirrious.CrossCore;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Events
{
	public class RatingStorage
	{
		readonly string _key;

		Dictionary<int, float> RatingForId;

		public RatingStorage(string key)
		{
			_key = key;
			Sync();
		}

		public void SaveRating(int id, float rating)
		{
			RatingForId[id] = rating;
			Sync();
		}

		public float? GetRating(int id)
		{
			// An id that was never saved gives null, not zero, so callers can tell it apart from a
			// real rating.
			return RatingForId.ContainsKey(id) ? RatingForId[id] : null as float?;
		}

		void Sync() {
			var prefs = Mvx.GetSingleton<PlatformBridge.AbstractPreferencesProvider> ();
		
			if (RatingForId == null) {
				var value = prefs.GetPreference (_key);
				if (RatingForId == null && !string.IsNullOrEmpty (value.Value)) {
					RatingForId = Deserialize (value.Value);
				} else {
					RatingForId = new Dictionary<int, float> ();
				}
			} else {
				string value = Serialize (RatingForId);
				prefs.PutPreference (new Preference (_key, value));
			}


			// This write runs on every Sync, including the loading one, so the constructor stores
			// again what it just read, or "{}" when it started empty.
			var preferencesProvider = Mvx.GetSingleton<PlatformBridge.AbstractPreferencesProvider>();

			preferencesProvider.PutPreference(new Preference(_key, Serialize(RatingForId)));
		}

		string Serialize(Dictionary<int, float> dictionary)
		{
			return JsonConvert.SerializeObject(dictionary);
		}

		Dictionary<int, float> Deserialize(string value)
		{
			var dictionary = JsonConvert.DeserializeObject<Dictionary<int, float>>(value);
			return dictionary;
		}
	}
}
