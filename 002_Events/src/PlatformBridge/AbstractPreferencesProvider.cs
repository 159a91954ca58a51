/*
 * Stores settings as string key/value pairs behind an abstract provider. Typed puts turn values
 * into strings with ToString, and the explicit casts parse them back, falling back to 0 or false.
 * Subclasses supply only GetPreference(string) and PutPreference(Preference). Every other
 * overload, async wrapper and the extension method go through those two.
 */
using System;
using System.Threading.Tasks;

namespace Events.PlatformBridge
{
	public struct Preference
	{
		public readonly string Key;
		public readonly string Value;
		public Preference(string key, string value)
		{
			this.Key = key;
			this.Value = value;
		}
		public Preference(string key, object value)
		{
			this.Key = key;
			// Non-string values are stored through ToString, so 5 becomes "5" and true becomes
			// "True". A null object gives a null Value, which HasValue reports as missing.
			this.Value = value != null ? value.ToString() : null;
		}

		public bool HasValue{ get { return Value != null; } }

		public override string ToString()
		{
			return string.Format("[Preference {0}={1}]", Key ?? string.Empty, Value ?? string.Empty);
		}

		public static explicit operator int(Preference @this)
		{
			int val;
			// A missing or non-numeric value such as "abc" yields 0, so a stored "0" and an absent
			// key read the same.
			return @this.Value != null && Int32.TryParse(@this.Value, out val) ? val : 0;
		}

		public static explicit operator string(Preference @this)
		{
			return @this.Value;
		}

		public static explicit operator bool(Preference @this)
		{
			bool val;
			// bool.TryParse ignores case, so the "True" written by the object constructor reads
			// back as true. Any other text gives false.
			return @this.Value != null && bool.TryParse(@this.Value, out val) ? val : false;
		}
	}

	public abstract class AbstractPreferencesProvider
	{
		// recorded preferences
		public const string KeyApplicationId = "events.global.appId";
		public const string KeyAuthId = "events.global.authId";
		public const string KeyAuthType = "events.global.authType";
		public const string KeyUserName = "events.questions.userName";
		public const string KeyCurrentVersion = "events.global.versionCode";
		public const string KeyChatUserId = "events.global.chatUserId";
		public const string KeyNotFirstAppStart = "events.global.notFirstStart";


		#region Provider methods

		public abstract Preference GetPreference(string key);

		public void PutPreference(string key, string value)
		{
			PutPreference(new Preference(key, value));
		}

		public void PutPreference(string key, int value)
		{
			PutPreference(new Preference(key, value));
		}

		public void PutPreference(string key, bool value)
		{
			PutPreference(new Preference(key, value));
		}

		public abstract void PutPreference(Preference pref);

		/// <summary>
		/// Each async overload runs the synchronous put on a separate task. Concurrent async puts
		/// may therefore complete in any order.
		/// </summary>
		public async Task PutPreferenceAsync(Preference pref)
		{
			await Task.Factory.StartNew(() => PutPreference(pref));
		}

		public async Task PutPreferenceAsync(string key, string value)
		{
			await Task.Factory.StartNew(() => PutPreference(key, value));
		}

		public async Task PutPreferenceAsync(string key, int value)
		{
			await Task.Factory.StartNew(() => PutPreference(key, value));
		}

		public async Task PutPreferenceAsync(string key, bool value)
		{
			await Task.Factory.StartNew(() => PutPreference(key, value));
		}

		#endregion

		#region Util methods

		/// <summary>
		/// The default is used only when the stored Value is null, and it is converted the same
		/// way: a default of 10 comes back with Value "10" under the requested key.
		/// </summary>
		public Preference GetPreference(string key, object defaultValue)
		{
			var result = GetPreference(key);
			return result.HasValue ? result : new Preference(key, defaultValue);
		}

		public bool ContainsKey(string key)
		{
			// This is the same test as HasValue, so a key stored with a null value counts as
			// absent.
			return GetPreference(key).Value != null;
		}

		#endregion
	}

	public static class PreferenceProviderExtensions
	{
		/// <summary>
		/// Writes each preference separately, in array order.
		/// </summary>
		public static void PutPreferences(this AbstractPreferencesProvider provider, params Preference[] preferences)
		{
			foreach (var pref in preferences)
			{
				provider.PutPreference(pref);
			}
		}
	}
}
