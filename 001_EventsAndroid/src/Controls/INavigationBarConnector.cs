/*
 * Declares NavBarViewAttach and NavBarViewDeattach events, both carrying NavBarStatusEventArgs.
 */
using System;

namespace Events.Android.Controls
{
    public interface INavigationBarConnector
    {
        event EventHandler<NavBarStatusEventArgs> NavBarViewAttach;
        event EventHandler<NavBarStatusEventArgs> NavBarViewDeattach;
    }
}
