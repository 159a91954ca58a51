/*
 * Routes MvvmCross view-model requests to component containers that registered for a view-model
 * type, and falls back to the base Android presenter when no container handles them. Show parks
 * device-action requests in a queue until a MainMenuViewModel container exists, and Register
 * replays that queue once one is added. OnShow chooses a Host in this order: an exact type match,
 * then the "menu_item" or "segment_item" hints in RequestedBy.AdditionalInfo, then the main-menu
 * container. It then pops, shows through the host with a slide animation key, or hands the request
 * to the base presenter. A static flag records whether the menu is open.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Android.Graphics;
using Cirrious.CrossCore;
using Events.Android.Views;
using Events.Services;
using Events.ViewModels;

namespace Events.Android
{
	internal class EventsPresenter : MvxAndroidViewPresenter, ICustomPresenter
	{
		#region Constants

		public enum AnimationType
		{
			Slide
		}

		/// <summary>
		/// Key under which OnShow stores the animation name in request.PresentationValues for the
		/// host to read.
		/// </summary>
		public const string AnimationKey = "Events.Android.EventsPresenter.AnimationKey";

		#endregion

		#region Fields
		/// <summary>
		/// Static, so all presenter instances share it. It is set when a MainMenuView registers or
		/// the base presenter first shows the menu, and cleared by Unregister, MenuHidden and
		/// ClearHosts.
		/// </summary>
		private static volatile bool _isMenuOpened = false;
		
		/// <summary>
		/// Lock object for Register and Unregister; the show queue is locked on itself.
		/// </summary>
		private object _context = new object();

		#endregion

		#region Private properties

		/// <summary>
		/// Container that last received a request or last registered. OnShow reuses it when nothing
		/// else matches.
		/// </summary>
		private IComponentContainer Host { get; set; }

		/// <summary>
		/// Maps a view-model type to its container. Only the first registration for a type is
		/// stored.
		/// </summary>
		private readonly IDictionary<Type, IComponentContainer> _dictionary = new ConcurrentDictionary<Type, IComponentContainer>();

		#endregion

		#region MvxAndroidViewPresenter overrides
		
		public override void Show(MvxViewModelRequest request)
		{
			// Device-action requests that arrive before a main-menu container exists are deferred,
			// and Register replays them in order.
			if(request.RequestedBy != null && request.RequestedBy.Type == MvxRequestedByType.DeviceAction
			   && !_dictionary.ContainsKey(typeof(MainMenuViewModel))) 
			{
				lock(_showQueue)
				{
					_showQueue.Enqueue(request);
				}
			}
			else
			{
				OnShow(request);
			}
		}

		#endregion
		
		#region Actions

		/// <summary>
		/// FIFO of deferred requests. Every access is made under a lock on the queue itself.
		/// </summary>
		private readonly Queue<MvxViewModelRequest> _showQueue = new Queue<MvxViewModelRequest>();

		private void OnShow(MvxViewModelRequest request)
		{
			var hostFound = false;
			var expectedType = request.ViewModelType;
			if (expectedType != null && _dictionary.ContainsKey(expectedType)) 
			{
				Host = _dictionary [expectedType];
				hostFound = true;
			}
			else if(request.RequestedBy != null && request.RequestedBy.AdditionalInfo != null)
			{
				if(request.RequestedBy.AdditionalInfo.Equals("menu_item"))
				{
					Host = _dictionary[typeof(MainMenuViewModel)];
					hostFound = true;
				}
				else if(request.RequestedBy.AdditionalInfo.Equals("segment_item"))
				{
					// Compares Type.ToString() with the "segment_item" parameter value. The loop
					// does not stop at a match, so if several types match, the last one becomes
					// Host.
					foreach(var keyValue in _dictionary.ToArray())
					{
						if(keyValue.Key.ToString().Equals(request.ParameterValues["segment_item"]))
						{
							Host = keyValue.Value;
							hostFound = true;
						}
					}
				}
			}

			bool menuItemRequest = request.RequestedBy != null && request.RequestedBy.AdditionalInfo != null
			                       && request.RequestedBy.AdditionalInfo.Equals("menu_item");
			IComponentContainer mainMenuItem;
			if(_dictionary.TryGetValue (typeof(MainMenuViewModel), out mainMenuItem))
			{
				// The main-menu container overrides any earlier choice when nothing matched, for
				// menu-item requests, and for every device-action request.
				if(!hostFound || menuItemRequest || (request.RequestedBy != null && request.RequestedBy.Type == MvxRequestedByType.DeviceAction))
				{
					Host = mainMenuItem;
					hostFound = true;
				}
			}
			
			// Assigns a fresh dictionary, so only the animation key added below reaches the host.
			request.PresentationValues = new Dictionary<string, string>();

			// "POP" requests go only to the main-menu container's Pop, and nothing else runs for
			// them.
			if(request.RequestedBy != null && request.RequestedBy.AdditionalInfo == "POP" && mainMenuItem != null)
			{
				Host = mainMenuItem;
				Host.Pop(request);	
				return;
			}

			// A request that has RequestedBy and is not for the main menu goes to Host.Show.
			// Menu-item requests skip the slide animation.
			if(request.RequestedBy != null && request.ViewModelType != typeof(MainMenuViewModel))
			{
				if(!menuItemRequest)
				{
					request.PresentationValues.Add(AnimationKey, AnimationType.Slide.ToString());
				}
				Host.Show(request, false);
			}
			else if(request.ViewModelType == typeof(MainMenuViewModel))
			{
				// If the menu is already open, the host shows it. Otherwise the base presenter
				// starts it and the flag is set, so the next request reuses it.
				if(_isMenuOpened)
					Host.ShowMenu(request);
				else
				{
					base.Show(request);
					_isMenuOpened = true;
                    Log.Error("OnShow", "false");
                }
			}
			else if(Host != null && Host.Show(request, false))
			{
				// do nothing
			}
			else
			{
				// Reached when there is no Host or Host.Show returned false.
				base.Show(request);
			}
		}

		#endregion

		#region ICustomPresenter implementation
		
		/// <summary>
		/// Removes every entry that maps to this host. The menu flag is cleared only when such an
		/// entry existed and the host is a MainMenuView.
		/// </summary>
		public void Unregister(IComponentContainer host)
		{
			lock(_context)
			{
				var pairsToRemove = _dictionary.Where(p => p.Value == host).ToList();
				foreach(var pair in pairsToRemove)
				{
					_dictionary.Remove(pair.Key);
					if(host is MainMenuView)
					{
						_isMenuOpened = false;
                        Log.Error("Unregister", "false");
                    }
				}
			}
		}

		/// <summary>
		/// Marks the menu open for a MainMenuView and maps the type if it is new. Once a
		/// MainMenuViewModel container is mapped, it drains the deferred queue while holding both
		/// locks.
		/// </summary>
		public void Register(Type viewModelType, IComponentContainer host)
		{
		    lock(_context)
			{
				if(host is MainMenuView)
				{
					_isMenuOpened = true;
                    Log.Error("Register", "true");
                }

				if(!_dictionary.ContainsKey(viewModelType))
				{
					_dictionary.Add(viewModelType, host);
				}

				if(_dictionary.ContainsKey(typeof(MainMenuViewModel)))
				{
					lock(_showQueue)
					{
						while(_showQueue.Count > 0)
						{
							// Calls OnShow rather than Show, so replayed requests are never queued
							// again.
							OnShow(_showQueue.Dequeue());
						}
					}
				}
			}

			// Runs outside the lock, and the host becomes current even when its type was already
			// mapped to another container.
			Host = host;
		}
		
		public void MenuHidden()
		{
			_isMenuOpened = false;
            Log.Error("MenuHidden", "false");
        }
		
		#endregion

		/// <summary>
		/// Drops all mappings and the current host; the deferred queue is left as it is.
		/// </summary>
		public void ClearHosts()
		{
			_dictionary.Clear();
			Host = null;
			_isMenuOpened = false;
            Log.Error("ClearHosts", "false");
        }
	}
}
