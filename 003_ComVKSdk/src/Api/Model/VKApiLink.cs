/*
 * Exposes a Java object of class com/vk/sdk/api/model/VKApiLink to C# through JNI, so C# code can
 * create instances, read and write its five string fields and its static Parcelable creator, and
 * call its overridable methods. Every member looks up a JNI field or method ID on first use and
 * caches it in a static, all keyed on class_ref, which caches the class handle itself. Calls made
 * from C# go out to Java. When Java calls an overridden method, it reaches one of the n_ static
 * callbacks through a delegate built by the Get...Handler method named in that member's Register
 * attribute, and the callback finds the managed object and calls the C# member. For C# subclasses,
 * Java methods are called non-virtually on ThresholdClass, so that a C# override calling its base
 * does not loop back into itself.
 */
using System;
using Android.Runtime;
using Android.OS;
using Com.VK.Sdk.Api.Model;
using VKAttachments;
using Java.Lang;

namespace Com.VK.Sdk.Api.Model
{
	[Register("com/vk/sdk/api/model/VKApiLink", DoNotGenerateAcw = true)]
	public class VKApiLink : VKApiAttachment
	{
        /// <summary>
        /// Cached JNI field IDs, zero until the matching property is first used; the zero check in
        /// each accessor is what triggers the lookup.
        /// </summary>
        private static IntPtr CREATOR_jfieldId;
        private static IntPtr description_jfieldId;
        private static IntPtr image_src_jfieldId;
        private static IntPtr preview_page_jfieldId;
        private static IntPtr title_jfieldId;
        private static IntPtr url_jfieldId;
        /// <summary>
        /// Filled in by JNIEnv.FindClass on the first read of class_ref and reused after that.
        /// </summary>
        internal static IntPtr java_class_handle;
        private static IntPtr id_ctor;
        private static IntPtr id_ctor_Ljava_lang_String_;
        /// <summary>
        /// Each cb_ field holds the wrapped delegate handed to the runtime for one Java method,
        /// built once by its Get...Handler method.
        /// </summary>
        private static Delegate cb_getId;
        private static IntPtr id_getId;
        private static Delegate cb_getType;
        private static IntPtr id_getType;
        private static Delegate cb_describeContents;
        private static IntPtr id_describeContents;
        private static Delegate cb_toAttachmentString;
        private static IntPtr id_toAttachmentString;
        private static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
        private static IntPtr id_writeToParcel_Landroid_os_Parcel_I;
        /// <summary>
        /// The raw delegates to the n_ callbacks, stored in statics so they stay referenced for as
        /// long as the wrapped versions are in use.
        /// </summary>
        private static Func<IntPtr, IntPtr, int> getIdDelegate;
        private static Func<IntPtr, IntPtr, IntPtr> getTypeDelegate;
        private static Func<IntPtr, IntPtr, int> describeContentsDelegate;
        private static Func<IntPtr, IntPtr, IntPtr> toAttachmentStringDelegate;
        private static Action<IntPtr, IntPtr, IntPtr, int> writeToParcelDelegate;

        /// <summary>
        /// Every field and method lookup below starts from this class reference, so the class is
        /// resolved by name only once.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/vk/sdk/api/model/VKApiLink", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark this class as the point where C# and Java dispatch
        /// meet; the overridable members compare GetType() against ThresholdType to choose a
        /// virtual or a non-virtual Java call.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override System.Type ThresholdType
        {
            get { return typeof(VKApiLink); }
        }

        /// <summary>
        /// Wraps a Java reference that already exists; transfer tells the base class whether it
        /// takes over, copies or leaves ownership of that reference.
        /// </summary>
        protected VKApiLink(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [Register(".ctor", "()V", "")]
        public VKApiLink() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor was given IntPtr.Zero, so a non-zero Handle means a peer is
            // already attached and no Java object should be created here.
            if (Handle != IntPtr.Zero)
                return;

            // For a C# subclass, the instance is created from the managed type with only a
            // signature string, so the runtime can instantiate the Java type that matches the
            // subclass rather than VKApiLink itself.
            if (GetType() != typeof(VKApiLink))
            {
                // Creation is split in two so the handle is set on this object before the Java
                // constructor runs through FinishCreateInstance.
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
                return;
            }

            // Only the exact VKApiLink type reaches this branch, so the constructor ID is cached
            // against class_ref.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
        }

        [Register(".ctor", "(Ljava/lang/String;)V", "")]
        public VKApiLink(string p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The Java string is made once before the branch and used by both paths; each path
            // deletes the local reference only after FinishCreateInstance has finished with it.
            IntPtr nativeP0 = JNIEnv.NewString(p0);
            if (GetType() != typeof(VKApiLink))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Ljava/lang/String;)V", new JValue[] { new JValue(nativeP0) }), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "(Ljava/lang/String;)V", new JValue[] { new JValue(nativeP0) });
                JNIEnv.DeleteLocalRef(nativeP0);
                return;
            }

            if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
                id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Ljava/lang/String;)V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Ljava_lang_String_, new JValue[] { new JValue(nativeP0) }), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Ljava_lang_String_, new JValue[] { new JValue(nativeP0) });
            JNIEnv.DeleteLocalRef(nativeP0);
        }

        /// <summary>
        /// Reads and writes the Java instance field directly, with no getter or setter method in
        /// between.
        /// </summary>
        [Register("description")]
        public string Description
        {
            get
            {
                if (description_jfieldId == IntPtr.Zero)
                    description_jfieldId = JNIEnv.GetFieldID(class_ref, "description", "Ljava/lang/String;");
                IntPtr value = JNIEnv.GetObjectField(Handle, description_jfieldId);
                // TransferLocalRef lets GetString release the local reference that GetObjectField
                // returned, once the text has been copied into a C# string.
                return JNIEnv.GetString(value, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (description_jfieldId == IntPtr.Zero)
                    description_jfieldId = JNIEnv.GetFieldID(class_ref, "description", "Ljava/lang/String;");
                // The new Java string is a local reference that the setter deletes after SetField;
                // the field keeps its own reference to the string.
                IntPtr nativeValue = JNIEnv.NewString(value);
                JNIEnv.SetField(Handle, description_jfieldId, nativeValue);
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        /// <summary>
        /// Static field on the Java class, not on an instance, so the setter replaces the creator
        /// seen by all instances of the class.
        /// </summary>
        [Register("CREATOR")]
        public static IParcelableCreator Creator
        {
            get
            {
                if (CREATOR_jfieldId == IntPtr.Zero)
                    CREATOR_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
                IntPtr value = JNIEnv.GetStaticObjectField(class_ref, CREATOR_jfieldId);
                return Java.Lang.Object.GetObject<IParcelableCreator>(value, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (CREATOR_jfieldId == IntPtr.Zero)
                    CREATOR_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
                // ToLocalJniHandle produces a local reference for the managed creator, which is
                // freed once the static field holds it.
                IntPtr nativeValue = JNIEnv.ToLocalJniHandle(value);
                JNIEnv.SetStaticField(class_ref, CREATOR_jfieldId, nativeValue);
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        /// <summary>
        /// Follows the same cached-ID pattern as Description, for the Java field image_src.
        /// </summary>
        [Register("image_src")]
        public string ImageSrc
        {
            get
            {
                if (image_src_jfieldId == IntPtr.Zero)
                    image_src_jfieldId = JNIEnv.GetFieldID(class_ref, "image_src", "Ljava/lang/String;");
                IntPtr value = JNIEnv.GetObjectField(Handle, image_src_jfieldId);
                return JNIEnv.GetString(value, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (image_src_jfieldId == IntPtr.Zero)
                    image_src_jfieldId = JNIEnv.GetFieldID(class_ref, "image_src", "Ljava/lang/String;");
                IntPtr nativeValue = JNIEnv.NewString(value);
                JNIEnv.SetField(Handle, image_src_jfieldId, nativeValue);
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        /// <summary>
        /// Follows the same cached-ID pattern as Description, for the Java field preview_page.
        /// </summary>
        [Register("preview_page")]
        public string PreviewPage
        {
            get
            {
                if (preview_page_jfieldId == IntPtr.Zero)
                    preview_page_jfieldId = JNIEnv.GetFieldID(class_ref, "preview_page", "Ljava/lang/String;");
                IntPtr value = JNIEnv.GetObjectField(Handle, preview_page_jfieldId);
                return JNIEnv.GetString(value, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (preview_page_jfieldId == IntPtr.Zero)
                    preview_page_jfieldId = JNIEnv.GetFieldID(class_ref, "preview_page", "Ljava/lang/String;");
                IntPtr nativeValue = JNIEnv.NewString(value);
                JNIEnv.SetField(Handle, preview_page_jfieldId, nativeValue);
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        /// <summary>
        /// Follows the same cached-ID pattern as Description, for the Java field title.
        /// </summary>
        [Register("title")]
        public string Title
        {
            get
            {
                if (title_jfieldId == IntPtr.Zero)
                    title_jfieldId = JNIEnv.GetFieldID(class_ref, "title", "Ljava/lang/String;");
                IntPtr value = JNIEnv.GetObjectField(Handle, title_jfieldId);
                return JNIEnv.GetString(value, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (title_jfieldId == IntPtr.Zero)
                    title_jfieldId = JNIEnv.GetFieldID(class_ref, "title", "Ljava/lang/String;");
                IntPtr nativeValue = JNIEnv.NewString(value);
                JNIEnv.SetField(Handle, title_jfieldId, nativeValue);
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        /// <summary>
        /// Follows the same cached-ID pattern as Description, for the Java field url.
        /// </summary>
        [Register("url")]
        public string Url
        {
            get
            {
                if (url_jfieldId == IntPtr.Zero)
                    url_jfieldId = JNIEnv.GetFieldID(class_ref, "url", "Ljava/lang/String;");
                IntPtr value = JNIEnv.GetObjectField(Handle, url_jfieldId);
                return JNIEnv.GetString(value, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (url_jfieldId == IntPtr.Zero)
                    url_jfieldId = JNIEnv.GetFieldID(class_ref, "url", "Ljava/lang/String;");
                IntPtr nativeValue = JNIEnv.NewString(value);
                JNIEnv.SetField(Handle, url_jfieldId, nativeValue);
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        /// <summary>
        /// Named in the Register attribute on the Id getter; the runtime calls it to obtain the
        /// callback that Java uses when a C# subclass overrides Id.
        /// </summary>
        private static Delegate GetGetIdHandler()
        {
            if (cb_getId == null)
            {
                if (getIdDelegate == null)
                    getIdDelegate = new Func<IntPtr, IntPtr, int>(n_GetId);
                cb_getId = JNINativeWrapper.CreateDelegate(getIdDelegate);
            }
            return cb_getId;
        }

        /// <summary>
        /// Entry point from Java. DoNotTransfer is used because the this reference belongs to the
        /// calling Java frame, and the result comes from the C# Id, including any override.
        /// </summary>
        private static int n_GetId(IntPtr jnienv, IntPtr native__this)
        {
            VKApiLink self = Java.Lang.Object.GetObject<VKApiLink>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.Id;
        }

        public override int Id
        {
            [Register("getId", "()I", "GetGetIdHandler")]
            get
            {
                if (id_getId == IntPtr.Zero)
                    id_getId = JNIEnv.GetMethodID(class_ref, "getId", "()I");
                // On the exact type a normal virtual call is enough. A subclass instead calls
                // VKApiLink's own getId non-virtually, because a virtual call would go back
                // through n_GetId into the override.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_getId);
                // The non-virtual path looks up the method ID on every call instead of caching it.
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getId", "()I"));
            }
        }

        private static Delegate GetGetTypeHandler()
        {
            if (cb_getType == null)
            {
                if (getTypeDelegate == null)
                    getTypeDelegate = new Func<IntPtr, IntPtr, IntPtr>(n_GetType);
                cb_getType = JNINativeWrapper.CreateDelegate(getTypeDelegate);
            }
            return cb_getType;
        }

        /// <summary>
        /// Returns a new local Java string built from the managed Type, and Java receives it as the
        /// method's return value.
        /// </summary>
        private static IntPtr n_GetType(IntPtr jnienv, IntPtr native__this)
        {
            VKApiLink self = Java.Lang.Object.GetObject<VKApiLink>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.Type);
        }

        /// <summary>
        /// Same dispatch rule as Id, except the returned Java string is turned into a C# string and
        /// its local reference released.
        /// </summary>
        public override string Type
        {
            [Register("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
            get
            {
                if (id_getType == IntPtr.Zero)
                    id_getType = JNIEnv.GetMethodID(class_ref, "getType", "()Ljava/lang/String;");
                if (GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getType), JniHandleOwnership.TransferLocalRef);
                return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        private static Delegate GetDescribeContentsHandler()
        {
            if (cb_describeContents == null)
            {
                if (describeContentsDelegate == null)
                    describeContentsDelegate = new Func<IntPtr, IntPtr, int>(n_DescribeContents);
                cb_describeContents = JNINativeWrapper.CreateDelegate(describeContentsDelegate);
            }
            return cb_describeContents;
        }

        /// <summary>
        /// Forwards Java's describeContents call to the C# method, so an override in a subclass is
        /// the one that answers.
        /// </summary>
        private static int n_DescribeContents(IntPtr jnienv, IntPtr native__this)
        {
            VKApiLink self = Java.Lang.Object.GetObject<VKApiLink>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.DescribeContents();
        }

        /// <summary>
        /// Reaches Parcelable.describeContents on the Java object, choosing a virtual or a
        /// non-virtual call by the same type test as Id.
        /// </summary>
        [Register("describeContents", "()I", "GetDescribeContentsHandler")]
        public override int DescribeContents()
        {
            if (id_describeContents == IntPtr.Zero)
                id_describeContents = JNIEnv.GetMethodID(class_ref, "describeContents", "()I");
            if (GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(Handle, id_describeContents);
            return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "describeContents", "()I"));
        }

        private static Delegate GetToAttachmentStringHandler()
        {
            if (cb_toAttachmentString == null)
            {
                if (toAttachmentStringDelegate == null)
                    toAttachmentStringDelegate = new Func<IntPtr, IntPtr, IntPtr>(n_ToAttachmentString);
                cb_toAttachmentString = JNINativeWrapper.CreateDelegate(toAttachmentStringDelegate);
            }
            return cb_toAttachmentString;
        }

        /// <summary>
        /// Converts the managed ICharSequence into a local JNI handle that is returned to Java.
        /// </summary>
        private static IntPtr n_ToAttachmentString(IntPtr jnienv, IntPtr native__this)
        {
            VKApiLink self = Java.Lang.Object.GetObject<VKApiLink>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return CharSequence.ToLocalJniHandle(self.ToAttachmentStringFormatted());
        }

        /// <summary>
        /// Binds the Java method toAttachmentString, which returns a CharSequence; the result is
        /// wrapped as ICharSequence and its local reference is taken over.
        /// </summary>
        [Register("toAttachmentString", "()Ljava/lang/CharSequence;", "GetToAttachmentStringHandler")]
        public override ICharSequence ToAttachmentStringFormatted()
        {
            if (id_toAttachmentString == IntPtr.Zero)
                id_toAttachmentString = JNIEnv.GetMethodID(class_ref, "toAttachmentString", "()Ljava/lang/CharSequence;");
            if (GetType() == ThresholdType)
                return Java.Lang.Object.GetObject<ICharSequence>(JNIEnv.CallObjectMethod(Handle, id_toAttachmentString), JniHandleOwnership.TransferLocalRef);
            return Java.Lang.Object.GetObject<ICharSequence>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "toAttachmentString", "()Ljava/lang/CharSequence;")), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Plain-string form of ToAttachmentStringFormatted; returns null when the Java method
        /// returns null rather than failing on ToString.
        /// </summary>
        public string ToAttachmentString()
        {
            ICharSequence formatted = ToAttachmentStringFormatted();
            return formatted != null ? formatted.ToString() : null;
        }

        /// <summary>
        /// Wires the Java writeToParcel callback to n_WriteToParcel_Landroid_os_Parcel_I, built
        /// once and then reused.
        /// </summary>
        private static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler()
        {
            if (cb_writeToParcel_Landroid_os_Parcel_I == null)
            {
                if (writeToParcelDelegate == null)
                    writeToParcelDelegate = new Action<IntPtr, IntPtr, IntPtr, int>(n_WriteToParcel_Landroid_os_Parcel_I);
                cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate(writeToParcelDelegate);
            }
            return cb_writeToParcel_Landroid_os_Parcel_I;
        }

        /// <summary>
        /// Wraps the Java Parcel without taking ownership and casts the raw int flags to
        /// ParcelableWriteFlags before calling the C# method. For example, a value of 1 becomes
        /// ParcelableWriteFlags.ReturnValue.
        /// </summary>
        private static void n_WriteToParcel_Landroid_os_Parcel_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
        {
            VKApiLink self = Java.Lang.Object.GetObject<VKApiLink>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Parcel parcel = Java.Lang.Object.GetObject<Parcel>(native_p0, JniHandleOwnership.DoNotTransfer);
            ParcelableWriteFlags flags = (ParcelableWriteFlags)native_p1;
            self.WriteToParcel(parcel, flags);
        }

        /// <summary>
        /// Sends the parcel and the flags, cast back to int, to the Java writeToParcel method,
        /// calling it virtually or non-virtually by the same type test as the other overridable
        /// members.
        /// </summary>
        [Register("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
        public override void WriteToParcel(Parcel p0, [GeneratedEnum] ParcelableWriteFlags p1)
        {
            if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
                id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID(class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_writeToParcel_Landroid_os_Parcel_I, new JValue[] { new JValue(p0), new JValue((int)p1) });
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "writeToParcel", "(Landroid/os/Parcel;I)V"), new JValue[] { new JValue(p0), new JValue((int)p1) });
        }
	}
}
