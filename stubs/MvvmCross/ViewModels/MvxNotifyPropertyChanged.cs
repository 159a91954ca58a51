// Stand-in of MvvmCross's MvxNotifyPropertyChanged: raises INotifyPropertyChanged on the main thread.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using Cirrious.CrossCore.Core;

namespace Cirrious.MvvmCross.ViewModels
{
    public abstract class MvxNotifyPropertyChanged : MvxMainThreadDispatchingObject, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            var body = property.Body as MemberExpression;
            if (body == null && property.Body is UnaryExpression)
                body = ((UnaryExpression)property.Body).Operand as MemberExpression;
            if (body == null)
                throw new ArgumentException("Expression must be a property access", "property");
            RaisePropertyChanged(body.Member.Name);
        }

        protected void RaisePropertyChanged(string whichProperty)
        {
            RaisePropertyChanged(new PropertyChangedEventArgs(whichProperty));
        }

        protected void RaisePropertyChanged(PropertyChangedEventArgs changedArgs)
        {
            InvokeOnMainThread(() =>
            {
                var handler = PropertyChanged;
                if (handler != null)
                    handler(this, changedArgs);
            });
        }
    }
}
