/*
 * Turns a raw string into EllipsisOptions through Parse.
 */
using Android.Runtime;

namespace Events.Android.Controls.ValueConverters
{
    interface OptionsParser
    {
        EllipsisOptions Parse(string raw);
    }
}
