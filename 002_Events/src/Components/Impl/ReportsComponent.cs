/*
 * Menu component for the timetable, opening NewTimeTableViewModel without a bundle. Its interface
 * members are public rather than explicit, and it is the only component here with a segment image,
 * "ic_schedule".
 */
using System;
using Events.ViewModels;
using Cirrious.MvvmCross.ViewModels;
using Events.Data;

namespace Events.Components.Impl
{
    [ComponentAttribute("NewTimeTableViewModel")]
    internal class ReportsComponent : IUIComponent
    {
        public ReportsComponent()
        { }

        #region IUIComponent implementation

        public Type ViewModelType
        {
            get { return typeof(NewTimeTableViewModel); }
        }

        public MvxBundle Bundle
        {
            get
            {
                return null;
            }
        }

        public string Name
        {
            get { return Strings.MenuItem_reports; }
        }

        public string ImageResourceName
        {
            get { return "ic_menu_icon_timetable"; }
        }

        public void InitComponent()
        {}

        #endregion

        public bool IsValid()
        {
            return true;
        }

        /// <summary>
        /// Non-empty, unlike the empty segment names returned by the other components.
        /// </summary>
        public string SegmentImageName
        {
            get { return "ic_schedule"; }
        }
    }
}
