/*
 * Holds one conference's settings together with its lists of UI components and service components,
 * both empty after construction. The context is built lazily on first read. The update path is
 * built from the resolved server preferences and the Id.
 */
using Cirrious.CrossCore;
using System.Collections.Generic;

namespace Events.Components
{
	public class Conference : IConference
	{

		#region Constructor

		public Conference()
		{
			UIComponents = new List<IUIComponent>();
			Services = new List<IServiceComponent>();
		}
		#endregion


		#region IConference implementation

		private ConferenceContext _context;

		/// <summary>
		/// Конфигурация модуля (из конфигурационного файла)
		/// </summary>
		public ConferenceContext Context
		{
			get
			{
				if (_context == null)
				{
					// Created once with a reference to this conference, then cached and returned
					// on every later read.
					_context = ConferenceContext.Create(this);
				}

				return _context;
			}
		}

		/// <summary>
		/// Список всех UI компонентов модуля
		/// </summary>
		public List<IUIComponent> UIComponents
		{
			get;
			set;
		}
		
		/// <summary>
		/// Список всех компонентов-сервисов модуля
		/// </summary>
		public List<IServiceComponent> Services
		{
			get;
			set;
		}
		
		public uint Id
		{
			get;
			set;
		}
		
		public int LocalTimeOffset
		{
			get;
			set;
		}

		public string UpdatePath
		{
			// Resolved on every read. For example, a ServerUrl of S and an Id of 7 give S/event-7.
			get { return Mvx.Resolve<IServerPreferences>().ServerUrl + "/event-" + Id; }
		}
		
		public string ConferenceColor
		{
			get;
			set;
		}

		public bool InvertedTracks
		{
			get;
			set;
		}

#endregion
	}
}
