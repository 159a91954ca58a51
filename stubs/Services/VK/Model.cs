// Stand-in of the VK SDK's model bases (lists, owners, attachments): parcelable peers with nothing to write.
using System;
using Android.OS;
using Android.Runtime;
using Java.Lang;

namespace Com.VK.Sdk.Api.Model
{
    public class VKList : Java.Lang.Object
    {
        protected VKList(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual int DescribeContents() { return 0; }
        /// <summary>
        /// Writes nothing, where the SDK writes the list's items to the parcel.
        /// </summary>
        public virtual void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags) { }
    }

    public class VKApiOwner : Java.Lang.Object
    {
        protected VKApiOwner(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual int DescribeContents() { return 0; }
        /// <summary>
        /// Likewise writes nothing of the owner.
        /// </summary>
        public virtual void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags) { }
    }
}

namespace VKAttachments
{
    public abstract class VKApiAttachment : Java.Lang.Object, IParcelable
    {
        protected VKApiAttachment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int Id { get; }
        public abstract string Type { get; }
        public abstract int DescribeContents();
        public abstract ICharSequence ToAttachmentStringFormatted();
        public abstract void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
    }
}
