/*
 * A date that can be read and written, used as a data version marker.
 */
using System;

namespace Events.DAL
{
    public interface IDateVersionAccessor
    {
        DateTime Version { get; set; }
    }
}
