/*
 * Lays out a schedule grid and supplies a view for each node in it. Event items and track titles
 * are indexed in a TreeHolder split into a fixed number of location columns. The constructor
 * clears every model's ViewState and wraps each track in a Node with a rect. It then adds all
 * items first and the visible tracks second, so track visibility is tested against the items
 * already indexed. A track is visible only when the cut-down band of its rect overlaps nothing the
 * holder's Search returns, and ViewForItem builds or reuses the view for one node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.Plugins.File;
using Events.Android.Views;
using Events.Data.Domain;
using Events.Domain;

namespace Events.Android.Controls.Adapters
{
    public class ScheduleAdapter : BaseAdapter
    {
        public IBindingInflater Infalter { get; set; }

        /// <summary>
        /// One Node per track, built once in the constructor; VisibleTracks filters this list again
        /// on every read.
        /// </summary>
        List<Node> Tracks;

        /// <summary>
        /// Spatial index of the added nodes, created with the location count and queried by
        /// ModelsToAddForRectNew.
        /// </summary>
        TreeHolder _holder;

        /// <summary>
        /// Pixel width of one location column, used to turn x coordinates into column indexes.
        /// </summary>
        private int _locationWidth;

        TimeSpan total;

		public ScheduleAdapter (IEnumerable<ScheduledViewModel> items, IBindingInflater inflater, int locations, int locationWidth, List<NewTrackViewModel> tracks)
		{
            foreach (var item in items)
            {
                item.ViewState = ViewState.Empty;
            }
            foreach (var track in tracks)
            {
                track.ViewState = ViewState.Empty;
            }

            Tracks = new List<Node>(tracks.Select((track) => new Node(new RectExtension().FromModel(track), track)));
            _holder = new TreeHolder(locations);
            _locationWidth = locationWidth;

            _holder.Add(items, null);
            _holder.Add(VisibleTracks.Select(node => node.Model), null);

			Infalter = inflater;
		}

		public void Reset()
		{
			_holder.Reset();
		}

		/// <summary>
		/// Narrows the rect to a horizontal band. The bottom first moves up by a third of the
		/// height, then the top moves down by half of the height as Height() reports it after that
		/// first change; r is modified and returned.
		/// </summary>
		private NodeRect CuttedRec(NodeRect r)
		{
			r.Bottom = r.Bottom - r.Height() / 3;
			r.Top = r.Top + r.Height() / 2;
			return r;
		}

        public IEnumerable<Node> VisibleTracks
        {
            get
            {
				// Evaluated lazily on each enumeration, so the result follows whatever the holder
				// contains at that moment.
				return Tracks.Where(track => !ModelsToAddForRectNew(CuttedRec(track.Rect)).Any());
            }
        }

		/// <summary>
		/// Maps the rect's x range to location columns and asks the holder for nodes in those
		/// columns that overlap its vertical span. Left divides down and Right rounds up, so partly
		/// covered columns count: with a width of 100, Left 150 and Right 320 give columns 1 to 4.
		/// </summary>
		public List<Node> ModelsToAddForRectNew(NodeRect rect)
        {
            var itemWidth = _locationWidth;
            var leftLocationIndex = rect.Left / itemWidth;
            var rightLocationIndex = (int) Math.Ceiling((rect.Right/(float) itemWidth));

            var neighbors = _holder.Search(leftLocationIndex, rightLocationIndex,
                rect.Top, rect.Height());

            return neighbors;
        }
				
		public override int Count
		{
			get { return 0; }
		}

		/// <summary>
		/// The view type is the model's EventStyle as an integer; Android requires it to be below
		/// ViewTypeCount, which is 5 here.
		/// </summary>
		public int GetItemViewType(Node model)
		{
			return (int) model.Model.Type;
		}

		public override int ViewTypeCount
		{
			get { return 5; }
		}

		/// <summary>
		/// Track titles always get a freshly inflated TrackTitleView. Other styles reuse
		/// convertView when it is already the matching view class, and otherwise inflate the layout
		/// for that style. An unknown style, or an inflated layout that is not the expected class,
		/// raises ArgumentException, and the chosen view then receives the node through Prerender.
		/// </summary>
		public ScheduledEventView ViewForItem(Node model, View convertView, ViewGroup parent)
        {
            ScheduledEventView view = null;
            var trackTitle = model.Model as NewTrackViewModel;

            if (trackTitle != null)
            {
                using (Infalter.BindingContext())
                {
                    if (view == null)
                    {
						view = Infalter.Inflate(Resource.Layout.track_title_view) as TrackTitleView;
                    }
                }
            }
            else
            {
                switch (model.Model.Type)
                {
                    case EventStyle.FillerStyle:
                        view = convertView as FillerView;
                        using (Infalter.BindingContext())
                        {
                            if (view == null)
                            {
                                view = Infalter.Inflate(Resource.Layout.filler_view) as FillerView;
                            }
                        }
                        break;

                    case EventStyle.PlaceTitleStyle:
                        view = convertView as TrackEventView;
                        using (Infalter.BindingContext())
                        {
                            if (view == null)
                            {
                                view = Infalter.Inflate(Resource.Layout.schedule_track_event_view) as TrackEventView;
                            }
                        }
                        break;

                    case EventStyle.EventStyle:
                        view = convertView as CommonEventView;
                        using (Infalter.BindingContext())
                        {
                            if (view == null)
                            {
                                view = Infalter.Inflate(Resource.Layout.schedule_common_event_view) as CommonEventView;
                            }
                        }
                        break;

                    case EventStyle.ReportStyle:
                        view = convertView as ScheduleReportView;
                        using (Infalter.BindingContext())
                        {
                            if (view == null)
                            {
                                view = Infalter.Inflate(Resource.Layout.schedule_report_view) as ScheduleReportView;
                            }
                        }
                        break;

                    default:
                        throw new ArgumentException("This viewtype is not supported", "model");
                }
            }

            if (view == null)
            {
				throw new ArgumentException ("This viewtype is not supported");
            }

            view.Prerender(model);

			return view;
		}

		#region Unimpleted members

		public override Java.Lang.Object GetItem(int position)
		{
			throw new NotImplementedException ();
		}

		public override long GetItemId(int position)
		{
			throw new NotImplementedException ();
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			throw new NotImplementedException ();
		}
		#endregion
    }
}
