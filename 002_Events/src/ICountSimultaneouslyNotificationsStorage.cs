/*
 * Maps notification start times to long counts; schedule and cancel each take a start time.
 */
using System;
using System.Collections.Generic;

namespace Events
{
    public interface ICountSimultaneouslyNotificationsStorage
    {
        void ScheduleNotification(DateTime startTime);
        void CancelNotification(DateTime startTime);
        Dictionary<DateTime, long> All();
    }
}
