/*
 * Describes the schedule screen as a UI component registered under "Schedule". It opens
 * ScheduleViewModel with no bundle and is labelled with the reports menu string and the timetable
 * icon. InitComponent does nothing, and IsValid always returns true.
 */
using System;
using Cirrious.MvvmCross.ViewModels;
using Events.ViewModels;

namespace Events.Components.Impl
{
    [Component("Schedule")]
    class ScheduleComponent : IUIComponent
    {
        #region IUIComponent implementation
        public Type ViewModelType
        {
            get { return typeof(ScheduleViewModel); }
        }

        public MvxBundle Bundle
        {
            get { return null; }
        }

        public string Name
        {
            // The label comes from the reports string resource, so changing that resource also
            // renames this menu item.
            get { return Strings.MenuItem_reports; }
        }

        public string ImageResourceName
        {
            get { return "ic_menu_icon_timetable"; }
        }

        public void InitComponent()
        {
        }

        public bool IsValid()
        {
            return true;
        }

        public string SegmentImageName { get { return String.Empty; } }
        #endregion
    }
}
