/*
 * Exposes a Java class's permission-scope string constants to C# and lets callers turn an integer
 * into a list of scope names through the Java static method parseVkPermissionsFromInteger. The
 * constants are C# compile-time strings, so reading them never reaches Java. Only construction and
 * the parse method call into the Java class. Both go through class_ref, and the method IDs they
 * use are looked up on first use and then kept in static fields.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.VK.Sdk {
	[global::Android.Runtime.Register ("com/vk/sdk/VKScope", DoNotGenerateAcw=true)]
	public class VKScope : global::Java.Lang.Object {
		/// <summary>
		/// Each Register attribute ties a C# constant to the Java static field with the quoted
		/// name, but the string value is fixed into calling code at compile time.
		/// </summary>
		[global::Android.Runtime.Register ("ADS")]
		public const  string Ads = (string) "ads";

		[global::Android.Runtime.Register ("AUDIO")]
		public const  string Audio = (string) "audio";

		[global::Android.Runtime.Register ("DOCS")]
		public const  string Docs = (string) "docs";

		[global::Android.Runtime.Register ("FRIENDS")]
		public const  string Friends = (string) "friends";

		[global::Android.Runtime.Register ("GROUPS")]
		public const  string Groups = (string) "groups";

		[global::Android.Runtime.Register ("MESSAGES")]
		public const  string Messages = (string) "messages";

		[global::Android.Runtime.Register ("NOHTTPS")]
		public const  string Nohttps = (string) "nohttps";

		[global::Android.Runtime.Register ("NOTES")]
		public const  string Notes = (string) "notes";

		[global::Android.Runtime.Register ("NOTIFICATIONS")]
		public const  string Notifications = (string) "notifications";

		[global::Android.Runtime.Register ("NOTIFY")]
		public const  string Notify = (string) "notify";

		[global::Android.Runtime.Register ("OFFLINE")]
		public const  string Offline = (string) "offline";

		[global::Android.Runtime.Register ("PAGES")]
		public const  string Pages = (string) "pages";

		[global::Android.Runtime.Register ("PHOTOS")]
		public const  string Photos = (string) "photos";

		[global::Android.Runtime.Register ("STATS")]
		public const  string Stats = (string) "stats";

		[global::Android.Runtime.Register ("STATUS")]
		public const  string Status = (string) "status";

		[global::Android.Runtime.Register ("VIDEO")]
		public const  string Video = (string) "video";

		[global::Android.Runtime.Register ("WALL")]
		public const  string Wall = (string) "wall";

		/// <summary>
		/// Holds the Java class reference that FindClass fills in on the first class_ref access,
		/// and starts as IntPtr.Zero so that first access does the lookup.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Used when a Java object already exists: the wrapper adopts javaReference instead of
		/// creating a new instance, and transfer says who owns that reference.
		/// </summary>
		protected VKScope (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe VKScope ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A C# subclass needs an instance of its own Java peer type rather than plain
				// VKScope, so the object is created from GetType() with the no-argument signature.
				if (GetType () != typeof (VKScope)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For VKScope itself the constructor ID is looked up once and reused, and
				// TransferLocalRef lets the wrapper take over the local reference returned by the
				// creation call.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/VKScope", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKScope); }
		}

		static IntPtr id_parseVkPermissionsFromInteger_I;
		/// <summary>
		/// Passes p0 unchanged as a JNI int and wraps the returned Java ArrayList as a
		/// JavaList&lt;string&gt;, with the wrapper taking ownership of the returned local
		/// reference.
		/// </summary>
		[global::Android.Runtime.Register ("parseVkPermissionsFromInteger", "(I)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<string> ParseVkPermissionsFromInteger (int p0)
		{
			if (id_parseVkPermissionsFromInteger_I == IntPtr.Zero)
				id_parseVkPermissionsFromInteger_I = JNIEnv.GetStaticMethodID (class_ref, "parseVkPermissionsFromInteger", "(I)Ljava/util/ArrayList;");
			try {
				return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_parseVkPermissionsFromInteger_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
