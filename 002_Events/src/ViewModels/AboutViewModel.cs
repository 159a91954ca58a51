/*
 * View model for the About screen, holding only a Type string whose setter raises no change
 * notification.
 */
using System;

namespace Events.ViewModels
{
	public class AboutViewModel : BaseViewModel
	{
        private string _type;

        public AboutViewModel()
		{
		}

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}
