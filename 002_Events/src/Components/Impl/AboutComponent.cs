/*
 * Describes the About menu entry as a component. It points at AboutViewModel and supplies no
 * bundle, a localized name and a fixed icon name. It needs no initialization, is always valid and
 * returns an empty segment image name.
 */
using Cirrious.MvvmCross.ViewModels;
using Events.ViewModels;

namespace Events.Components.Impl
{
	[Component("About")]
	internal class AboutComponent : IUIComponent
	{
	    public const string AboutHtmlFile = "about.html";

		public AboutComponent()
		{
		}

	    public System.Type ViewModelType
	    {
	        get { return typeof (AboutViewModel); }
	    }

	    public MvxBundle Bundle
	    {
	        get { return null; }
	    }

	    public string Name
	    {
	        get { return Strings.MenuItem_about; }
	    }

		public string ImageResourceName
		{
			get { return "ic_menu_icon_about"; }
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
            get { return string.Empty; }
        }
	}
}
