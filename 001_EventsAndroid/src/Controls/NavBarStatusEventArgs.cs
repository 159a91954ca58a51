/*
 * Event arguments that carry the navigation bar view an event is about.
 */
using System;

using Android.Views;

namespace Events.Android.Controls
{
    public sealed class NavBarStatusEventArgs : EventArgs
    {
        public NavBarStatusEventArgs(View navBar)
        {
            NavBar = navBar;
        }

        public View NavBar { get; private set; }
    }
}
