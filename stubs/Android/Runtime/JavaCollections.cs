// Stand-in of Mono.Android's Java collection wrappers: JavaDictionary keeps the entries it was given; JavaList has no Java list to read, so a zero handle gives null.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
    [Register("java/util/HashMap", DoNotGenerateAcw = true)]
    public class JavaDictionary : Java.Lang.Object
    {
        readonly Hashtable items;

        public JavaDictionary(IDictionary items) { this.items = items == null ? new Hashtable() : new Hashtable(items); }
    }

    [Register("java/util/ArrayList", DoNotGenerateAcw = true)]
    public class JavaList<T> : Java.Lang.Object
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) { return null; }
    }
}
