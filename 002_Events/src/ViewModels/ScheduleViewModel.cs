/*
 * Builds the schedule screen from three segments: reports, favorites and what's on. Other code can
 * preselect one segment through the static ShowHack value, which is cleared after it is applied.
 */
#region

using System;
using Events.Components;
using Events.Components.Impl;
using Events.Utils;

#endregion

namespace Events.ViewModels
{
    public class ScheduleViewModel : SegmentedViewModel
    {
        public static ScheduleHack ShowHack = ScheduleHack.None;

        public ScheduleViewModel()
        {
        }

        public override void Init()
        {
            Segments.Add(new ReportsComponent());
            Segments.Add(new FavoritesComponent());
            Segments.Add(new WhatsOnComponent());
            base.Init();
            // The enum value is shifted down by one. For example, a value of 3 gives index 2,
            // which is applied only if at least three segment items exist. Index 0 is excluded by
            // the greater-than-zero check.
            var hackIndex = ((int) ShowHack) - 1;
            if (ShowHack != ScheduleHack.None && hackIndex > 0 && hackIndex < SegmentItems.Count)
            {
                InvokeOnMainThread(() =>
                {
                    SelectedItem = SegmentItems[hackIndex];
                });

                // The reset runs only when a selection was scheduled, so an out-of-range value
                // stays set for the next Init.
                ShowHack = ScheduleHack.None;
            }
        }
    }
}
