using System;

namespace Events.Utils
{
    /// <summary>
    /// The culture the app formats dates with, whatever the device language.
    /// </summary>
    public interface IApplicationCulture : IFormatProvider
    {
    }
}
