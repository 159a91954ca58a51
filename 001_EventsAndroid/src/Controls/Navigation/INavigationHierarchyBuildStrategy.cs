/*
 * Steps for building a navigation item: setters for the icon, content and additional views, a
 * click command, and Apply, which takes a root ViewGroup.
 */
using System.Windows.Input;
using Android.Views;

namespace Events.Android.Controls.Navigation
{
    interface INavigationHierarchyBuildStrategy
    {
        void SetActionIcon(View view);
        void SetActionContent(View view);
        void SetAdditional(View view);
        void SetActionClickCommand(ICommand command);
        void Apply (ViewGroup root);
    }
}
