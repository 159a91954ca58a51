/*
 * Registers hosts by view model type, unregisters or clears them, and receives a call when the
 * menu is hidden.
 */
using System;
using Cirrious.MvvmCross.Views;

namespace Events
{
	public interface ICustomPresenter
	{
	    void Register(Type viewModelType, IComponentContainer host);
	    void Unregister(IComponentContainer host);
	    void ClearHosts();
        void MenuHidden ();
	}


}
