/*
 * Converts scheduled-event model coordinates into timetable pixel rectangles and converts between
 * the domain NodeRect and Android's Rect.
 */
using Android.Graphics;
using Events.Android.Views;
using Events.Domain;

namespace Events.Android
{
	public class RectExtension : IRectExtension
	{
		public RectExtension()
		{
		}

		public NodeRect FromModel(IScheduledEvent measurable)
		{
			// Horizontal values scale by column width: with X 2, Width 1 and LocationWidth 100,
			// left is 200 and right is 300.
			var left = measurable.X * NewTimeTableView.LocationWidth;
			// Vertical values scale by PixelsPerMinute and are truncated by each int cast, so
			// bottom is top plus the truncated height.
			var top = (int)(measurable.Y * NewTimeTableView.PixelsPerMinute);
			var right = (measurable.Width * NewTimeTableView.LocationWidth) + left;
			var bottom = ((int)(measurable.Minutes * NewTimeTableView.PixelsPerMinute)) + top;

			return new NodeRect(left, top, right, bottom);
		}
	}

	public static class RectExtensions
	{
		/// <summary>
		/// Both conversions copy the four edges one by one.
		/// </summary>
		public static Rect ToRect(this NodeRect nodeRect)
		{
			return new Rect
			{
				Bottom = nodeRect.Bottom,
				Left = nodeRect.Left,
				Right = nodeRect.Right,
				Top = nodeRect.Top
			};
		}

		public static NodeRect ToNodeRect(this Rect rect)
		{
			return new NodeRect
			{
				Bottom = rect.Bottom,
				Left = rect.Left,
				Right = rect.Right,
				Top = rect.Top
			};
		}
	}
}
