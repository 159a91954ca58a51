/*
 * Picks the background drawable for a segmented-control segment from its SegmentStates value.
 * Convert maps each state to one of four drawable resource names. DrawableCreator then resolves
 * that name to an id and loads it through the top activity's application context, the same steps
 * the resource-name converter uses.
 */
using Android.Graphics.Drawables;
using Cirrious.CrossCore.Converters;
using System;
using Android.Graphics;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Events.ViewModels;

namespace Events.Android.Controls.ValueConverters
{
    public sealed class SegmentBackgroundConverter : MvxValueConverter<SegmentStates, Drawable>
    {
		static readonly string selectedLeftSegmentName = "left_segment_selected2x";
		static readonly string selectedRightSegmentName = "right_segment_selected2x";			
		static readonly string leftSegmentName = "left_segment2x";
		static readonly string rightSegmentName = "right_segment2x";

        protected override Drawable Convert(Events.ViewModels.SegmentStates value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Wating and Selected give left-segment images, and SelectedHover and Hover give
            // right-segment ones. Any other state returns null, so no drawable is produced.
            switch (value)
            {
                case SegmentStates.Wating:
					return DrawableCreator (leftSegmentName);
                case SegmentStates.Selected:
					return DrawableCreator (selectedLeftSegmentName);
                case SegmentStates.SelectedHover:
					return DrawableCreator (rightSegmentName);
                case SegmentStates.Hover:
					return DrawableCreator (selectedRightSegmentName);
                default:
                    return null; 
            }

        }

        private static Drawable DrawableCreator(string resourceName)
        {
            // convert from resource name to resource id
            var currentActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();
            var context = currentActivity.Activity.ApplicationContext;

            var converter = new ResourceFromNameConverter();
            var resourceId = (int)converter.Convert(resourceName, null, null, System.Globalization.CultureInfo.CurrentCulture);

            return context.Resources.GetDrawable(resourceId);
        }
    }
}
