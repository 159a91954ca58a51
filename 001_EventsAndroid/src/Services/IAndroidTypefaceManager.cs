/*
 * Contract returning an Android Typeface for a given name string.
 */
using Android.Graphics;

namespace Events.Android.Services
{
    public interface IAndroidTypefaceManager
    {
        Typeface GetTypeface(string name);
    }
}
