/*
 * Describes the "Tracks" menu entry as a UI component. It points to TrackListViewModel, takes its
 * title from the Strings resource and uses a fixed icon name. It passes no bundle and needs no
 * setup.
 */
using System;
using Events.Domain.Entities;
using System.Runtime.CompilerServices;

namespace Events.Components.Impl
{
    [Component("Tracks")]
    internal class TracksComponent : IUIComponent
    {
        public TracksComponent() { }

        public Type ViewModelType
        {
            get {
                return typeof(Events.ViewModels.TrackListViewModel);
            }
        }

        public Cirrious.MvvmCross.ViewModels.MvxBundle Bundle { 
            get {
                return null;
            }
        }

        public string Name
        {
            get { return Strings.MenuItem_tracks; }
        }

        public string ImageResourceName
        {
            get { return "ic_menu_icon_tracks"; }
        }

        public void InitComponent()
        {
        }

        /// <summary>
        /// Returns a constant false, unlike the hashtag component, whose IsValid returns true.
        /// </summary>
        public bool IsValid()
        {
            return false;
        }

        public string SegmentImageName
        {
            get
            {
                return string.Empty;
            }
        }
    }
}
