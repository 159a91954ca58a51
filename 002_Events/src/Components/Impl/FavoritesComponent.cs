/*
 * Menu component registered under the tag "Favorites". It opens FavoritesListViewModel with no
 * bundle, uses the localized favorites title and fixed image names, and is always valid.
 */
using Cirrious.MvvmCross.ViewModels;
using Events.ViewModels;
using System;

namespace Events.Components.Impl
{
	[Component("Favorites")]
	class FavoritesComponent : IUIComponent
	{
		public FavoritesComponent ()
		{
		}

		public Type ViewModelType {
			get{ return typeof(FavoritesListViewModel); }
		}

		public MvxBundle Bundle { 
			get{ return null; }
		}

		public string Name {
			get{ return Strings.Title_favorites; }
		}


		public string ImageResourceName { 
			get
			{ 
				return "ic_menu_icon_timetable";
			}
		}

		public void InitComponent() {
		}

		public bool IsValid() {
			return true;
		}

		public string SegmentImageName { get { return "ic_favorites"; } }
	}
}
