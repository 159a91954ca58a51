/*
 * Each method carries [Preserve] and references members such as Visibility, Click, ListItem's
 * commands and MenuButtonClick, so the linker keeps those members together with the methods.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Events.Android.Views;

namespace Events.Android.Utils
{
	[Preserve]
	class LinkerIncludePlease  
	{
		[Preserve]
		void IncludeVisibility(View widget)
		{
			// Reading and then writing Visibility keeps both the getter and the setter.
			widget.Visibility = widget.Visibility + 1;
		}

		[Preserve]
		void IncludeClick(View widget)
		{
			widget.Click += (s, e) => { };
		}

		[Preserve]
        void IncludeRelativeLayout(RelativeLayout relativeLayout)
        {
            relativeLayout.Click += (s, e) => { };
        }

		[Preserve]
		void IncludeListItem(ListItem listItem)
		{
			listItem.SetOnClickListener (null);
            listItem.Click += (s, e) => { };
			listItem.TouchCommand.Execute (null);
			listItem.UntouchCommand.Execute (null);
		}

        [Preserve]
        void IncludeListItemViewModel(Events.ViewModels.MenuItemViewModel itemVM)
        {
            var command = itemVM.MenuButtonClick;
            command.Execute(null);
        }
	}
}
