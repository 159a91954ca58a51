/*
 * A CultureInfo built from a culture name and exposed through the IApplicationCulture interface.
 */
using System.Globalization;

namespace Events.Utils
{
    public class ApplicationCulture : CultureInfo, IApplicationCulture
    {
        public ApplicationCulture(string appCulture) : base(appCulture)
        {
        }
    }
}
