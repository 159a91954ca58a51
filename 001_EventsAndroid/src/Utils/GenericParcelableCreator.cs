/*
 * An IParcelableCreator that rebuilds type T from a Parcel. CreateFromParcel delegates to the
 * supplied function. NewArray returns a T array of the requested size, which array covariance lets
 * it return as a Java.Lang.Object array.
 */
using System;
using Android.OS;

namespace Events.Android.Utils
{
    public sealed class GenericParcelableCreator<T> : Java.Lang.Object, IParcelableCreator where T : Java.Lang.Object, new()
    {
        private readonly Func<Parcel, T> _createFunc;

        public GenericParcelableCreator(Func<Parcel, T> createFromParcelFunc)
        {
            this._createFunc = createFromParcelFunc;
        }

        #region IParcelableCreator implementation

        public Java.Lang.Object CreateFromParcel(Parcel source)
        {
            return (Java.Lang.Object)_createFunc(source);
        }

        public Java.Lang.Object[] NewArray(int size)
        {
            return new T[size];
        }

        #endregion
    }
}
