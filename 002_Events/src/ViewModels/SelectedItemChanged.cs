/*
 * Declares a void callback signature whose handlers receive a single SegmentItemViewModel
 * argument.
 */
using Cirrious.MvvmCross.ViewModels;

namespace Events.ViewModels
{
    public delegate void SelectedItemChanged(SegmentItemViewModel item);
}
