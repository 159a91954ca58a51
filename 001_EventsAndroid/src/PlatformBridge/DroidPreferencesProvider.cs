/*
 * Stores string preferences for shared code in a private SharedPreferences file, opening it anew
 * through the application context for each read and write.
 */
using Android.App;
using Android.Content;
using Events.PlatformBridge;

namespace Events.Android.PlatformBridge
{
    internal class DroidPreferencesProvider : AbstractPreferencesProvider
    {
        public DroidPreferencesProvider()
        {
        }

        private ISharedPreferences CreatePreferences()
        {
            return Application.Context.GetSharedPreferences("BravodorPreferences", FileCreationMode.Private);
        }

        public override Preference GetPreference(string key)
        {
            string outValue = null;

            using(ISharedPreferences prefs = CreatePreferences())
            {
                // A missing key yields a Preference whose Value is null.
                outValue = prefs.GetString(key, null);
            }

            return new Preference(key, outValue);
        }

        public override void PutPreference(Preference pref)
        {
            using(ISharedPreferences prefs = CreatePreferences())
            {
                // Commit performs the write synchronously instead of in the background, so the
                // value is stored by the time PutPreference returns.
                prefs.Edit().PutString(pref.Key, pref.Value).Commit();
            }
        }
    }
}
