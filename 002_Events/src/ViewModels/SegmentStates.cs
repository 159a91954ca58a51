/*
 * Four segment states. Selected, Hover, Wating and SelectedHover are aliases of the first four, in
 * that order.
 */
namespace Events.ViewModels
{
    public enum SegmentStates
    {
        LeftSelected,
        RightSelected,
        Left,
        Right,
        Selected = LeftSelected,
        Hover = RightSelected,
        Wating = Left,
        SelectedHover = Right
    }
}
