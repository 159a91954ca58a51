/*
 * Holds code that references the widget events and properties MvvmCross data binding uses, such as
 * Click, Text, Checked, Progress and CollectionChanged. These static references let the Xamarin
 * linker see those members and keep them, although binding reaches them only through reflection.
 * Each method subscribes to one event, and the assignment inside each handler touches the bound
 * property's getter and setter.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Input;
using Android.Views;
using Android.Text;
using Android.Widget;

namespace Events.Android
{
    public class LinkerPleaseInclude
    {
        public void Include(Button button)
        {
            button.Click += (s, e) => button.Text = button.Text + string.Empty;
        }

        public void Include(CheckBox checkBox)
        {
            checkBox.CheckedChange += (object sender, CompoundButton.CheckedChangeEventArgs args) => {
                checkBox.Checked = !checkBox.Checked;
            };
        }

        public void Include(View view)
        {
            view.Click += (s, e) => view.ContentDescription = view.ContentDescription + string.Empty;
        }

        public void Include(TextView text)
        {
            text.TextChanged += (object sender, TextChangedEventArgs args) => {
                text.Text = string.Empty + text.Text;
            };

            text.Hint = string.Empty + text.Hint;
        }

        public void Include(CompoundButton cb)
        {
            cb.CheckedChange += (object sender, CompoundButton.CheckedChangeEventArgs args) => {
                    cb.Checked = !cb.Checked;
            };
        }

        public void Include(SeekBar sb)
        {
            sb.ProgressChanged += (object sender, SeekBar.ProgressChangedEventArgs args) => {
                sb.Progress = sb.Progress + 1;
            };
        }

        public void Include(INotifyCollectionChanged changed)
        {
            changed.CollectionChanged += (s, e) => {
                var test = string.Format("{0}{1}{2}{3}{4}", e.Action, e.NewItems, e.NewStartingIndex, e.OldItems, e.OldStartingIndex);
            };
        }

        /// <summary>
        /// Referencing CanExecute, Execute and CanExecuteChanged keeps the ICommand members that
        /// command bindings call.
        /// </summary>
        public void Include(ICommand command)
        {
            command.CanExecuteChanged += (s, e) => {
                if (command.CanExecute(null))
                    command.Execute(null);
            };
        }
    }
}
