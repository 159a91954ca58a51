/*
 * Converts a time interval, or a start and end time, to a pixel height at a given
 * pixels-per-minute rate. Day breaks can be added one at a time or all removed.
 */
using System;

namespace Events.Services.TimeCurvature
{
    public interface ITimeCurvatureService
    {
        float CalculateHeightInPixels (DateTimeInterval Interval, float pixelsInMinute);

        float CalculateHeightInPixels (DateTime start,  DateTime end , float pixelsInMinute);

        void AddDayBreak (DateTimeInterval interval);

        void RemoveAllbreaks ();
    }
}
