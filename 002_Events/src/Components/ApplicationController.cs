/*
 * Holds the current conference, which Load assigns from OpenConference. OpenConference resolves
 * the MvvmCross file store and reads a modules file as text.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.File;

namespace Events.Components
{
	/// <summary>
	/// Отвечает за работу со списком конференций
	/// </summary>
	public class ApplicationController
	{
		public ApplicationController()
		{
		}

		public IConference CurrentConference
		{
			get;
			// The setter is private, so only this class (through Load) replaces the current
			// conference.
			private set;
		}

        public void Load()
        {
			CurrentConference = OpenConference("404.xml");
		}
		
		public IConference OpenConference(string name)
		{
			var fileStore = Mvx.Resolve<IMvxFileStore>();

			string curConfString;

			var isFileExist = fileStore.TryReadTextFile("./Modules/Modules.xml", out curConfString);

			return null;
		}
	}
}
