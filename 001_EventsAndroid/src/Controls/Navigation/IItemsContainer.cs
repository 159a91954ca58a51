/*
 * Contract for a selectable item list: a settable items source, a read-only selected Java object,
 * SetSelection by position, and a selection event using ColoredSpinner's args.
 */
using System;
using System.Collections;
using Android.Widget;

namespace Events.Android.Controls.Navigation
{
    interface IItemsContainer
    {
        event EventHandler<ColoredSpinner.SelectedItemChangedEventArgs> SelectedItemChanged;

        System.Collections.IEnumerable ItemsSource {get; set;}
        Java.Lang.Object SelectedItem { get; }

        void SetSelection (int position);
    }
}
