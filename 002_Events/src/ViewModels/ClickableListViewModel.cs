/*
 * A list view model whose items can show themselves: ItemClick runs the clicked item's
 * ShowSelfCommand with a null parameter.
 */
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;

namespace Events.ViewModels
{
    public abstract class ClickableListViewModel<T> : BaseListViewModel<T> where T : IShowable 
    {
        public ClickableListViewModel(LoadData data)
            : base(data)
        {
        }

        public ICommand ItemClick
        {
            get
            {
                // A new command object is created each time ItemClick is read.
                return new MvxCommand<T>(OnItemClick);
            }
        }

        private void OnItemClick(T itemViewModel)
        {
            itemViewModel.ShowSelfCommand.Execute(null);
        }


    }
}
