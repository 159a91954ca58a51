/*
 * Defines the UI section registered under the "Image" component key. It opens ImageViewModel with
 * no bundle and uses an about-style menu icon with no segment image.
 */
using System;
using System.Windows;
using Cirrious.MvvmCross.ViewModels;
using Events.ViewModels;

namespace Events.Components.Impl
{
	[Component("Image")]
	internal class ImageComponent : IUIComponent
    {
		public ImageComponent()
		{
		}

		public Type ViewModelType
		{
			get { return typeof (ImageViewModel); }
	}

		public MvxBundle Bundle
		{
            get { return null; }
        }

		public string Name
		{
			get { return Strings.Title_map; }
		}

		public string ImageResourceName
		{
			get { return "ic_menu_icon_about"; }
		}

		public void InitComponent()
		{
		}
        
        /// <summary>
        /// Has no precondition, so it always reports itself valid.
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
