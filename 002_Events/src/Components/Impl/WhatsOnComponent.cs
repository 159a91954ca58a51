/*
 * Defines the UI section registered under the "WhatsOn" component key. It opens
 * WhatsOnListViewModel with the what's-on title and timetable menu icon, and, unlike the image and
 * map components, supplies a named segment image.
 */
using System;
using Cirrious.MvvmCross.ViewModels;
using Events.ViewModels;

namespace Events.Components.Impl
{
	[Component("WhatsOn")]
	public class WhatsOnComponent : IUIComponent
	{
	    public WhatsOnComponent()
		{
		}

		public Type ViewModelType
		{
		    get { return typeof (WhatsOnListViewModel); }
		}

		public MvxBundle Bundle
		{
            get { return null; }
        }

		public string Name
		{
			get { return Strings.Title_whatsOn; }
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

        public string SegmentImageName
        {
            get { return "ic_whats_on"; }
        }
	}
}
