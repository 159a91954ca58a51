/*
 * Wraps the Java class com/vk/sdk/api/VKDefaultParser, a VKParser built from a java.lang.Class
 * argument, offering only the handle constructor and that one-argument constructor.
 */
using System;
using Android.Runtime;

namespace Com.VK.Sdk.Api
{
	/// <java-name>
	/// com/vk/sdk/api/VKDefaultParser
	/// </java-name>
	[global::Android.Runtime.Register ("com/vk/sdk/api/VKDefaultParser", DoNotGenerateAcw=true)]
	public class VKDefaultParser : global::Com.VK.Sdk.Api.VKParser {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/api/VKDefaultParser", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKDefaultParser); }
		}

		protected VKDefaultParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_Class_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKDefaultParser']/constructor[@name='VKDefaultParser' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
		[Register (".ctor", "(Ljava/lang/Class;)V", "")]
		public VKDefaultParser (global::Java.Lang.Class p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java object is already attached, no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass gets a Java object of its own type, created by signature; an
			// exact VKDefaultParser instead uses the constructor ID cached after its first lookup.
			if (GetType () != typeof (VKDefaultParser)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;)V", new JValue (p0));
				return;
			}

			if (id_ctor_Ljava_lang_Class_ == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;)V");
			// SetHandle binds the wrapper before FinishCreateInstance runs the Java constructor
			// with p0.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_, new JValue (p0));
		}

	}
}
