/*
 * Defines the UI section registered under the "Map" component key. It opens MapViewModel with the
 * map title and map menu icon, passes no bundle and has no segment image. It also stores a
 * latitude and longitude, both 0 until set.
 */
using System;
using System.Windows;
using Cirrious.MvvmCross.ViewModels;
using Events.ViewModels;

namespace Events.Components.Impl
{
	[Component("Map")]
	internal class MapComponent : IUIComponent
    {
		private double latitude;
		private double longitude;

		public MapComponent()
		{
		}

		public Type ViewModelType
		{
            get { return typeof(MapViewModel); }
        }

		public MvxBundle Bundle
		{
            get { return null; }
        }

		public string Name
		{
			get { return Strings.Title_map; }
		}

		public double Latitude
		{
			get { return latitude; }
			set { latitude = value; }
		}

		public double Longitude
		{
			get { return longitude; }
			set { longitude = value; }
		}

		public string ImageResourceName
		{
			get{ return "ic_menu_icon_map"; }
		}

		public void InitComponent()
		{
		}

		/// <summary>
		/// Validity does not depend on the coordinates, so this returns true even when they are
		/// still 0,0.
		/// </summary>
		public bool IsValid()
		{
            return true;
		}


        public string SegmentImageName
        {
            get { return string.Empty; }
        }
    }
}
