/*
 * Lets managed code call the Java class com/vk/sdk/api/methods/VKApiWall over JNI. Each wall
 * operation takes a VKParameters object and returns a VKRequest that comes back from Java. The
 * class reference, the constructor ID and one method ID per operation are looked up lazily and
 * kept in static fields shared by all instances. Each public method makes a virtual JNI call when
 * the instance is exactly VKApiWall, and a nonvirtual one when it is a managed subclass. For each
 * operation, a handler getter and a static n_ callback let Java calls on a subclass's Java peer
 * reach the managed override. The Register attributes link the three by name.
 */
using System;
using Android.Runtime;

namespace Com.VK.Sdk.Api.Methods {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiWall']"
	[global::Android.Runtime.Register ("com/vk/sdk/api/methods/VKApiWall", DoNotGenerateAcw=true)]
	public class VKApiWall : global::Com.VK.Sdk.Api.VKApiBase {
		/// <summary>
		/// Cached JNI reference to the Java class. It stays zero until class_ref is first read;
		/// FindClass then stores the reference through its ref parameter, and later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// The constructor path and every method ID lookup below resolve the class through this
		/// property, so after the first successful lookup the class is not searched for again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/api/methods/VKApiWall", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by the else branches of the wrapped methods. For a managed subclass they call the
		/// implementation declared on this Java class instead of dispatching virtually to the
		/// subclass's Java peer.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each wrapped method compares this with GetType(). Equality means the object is exactly
		/// VKApiWall, so no managed override exists for a virtual JNI call to loop back into.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (VKApiWall); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The transfer argument
		/// tells the base whether this wrapper takes over javaReference or leaves it with the
		/// caller.
		/// </summary>
		protected VKApiWall (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		/// <summary>
		/// JNI ID of the Java no-argument constructor. It is looked up on the first direct
		/// construction of an exact VKApiWall and reused afterwards.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiWall']/constructor[@name='VKApiWall' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public VKApiWall () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this managed object is already bound to a Java instance, as
			// when the runtime builds the wrapper for an object created on the Java side. Creating
			// a second Java object here would rebind the wrapper away from that instance.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs an instance of its own Java peer class, not of VKApiWall,
			// so that Java can route overridden methods back to managed code. The subclass type
			// together with the "()V" signature selects that peer class's no-argument constructor.
			if (GetType () != typeof (VKApiWall)) {
				// Creation is split into two calls so that SetHandle can take ownership of the
				// returned local reference, and Handle is already set when FinishCreateInstance
				// runs the Java constructor on it.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// The return keeps the exact-type path below from building a second Java object
				// for the same wrapper.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Only the exact-type path needs this cached ID. It is looked up against class_ref on
			// first use.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with the cached ID. From here on, the wrapper holds its
			// own reference to a constructed Java VKApiWall.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Keeps the addComment callback delegate in a static field, so one instance is built and
		/// stays reachable. Native code may keep calling through it, and this reference stops the
		/// garbage collector from reclaiming it.
		/// </summary>
		static Delegate cb_addComment_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		static Delegate GetAddComment_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_addComment_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_addComment_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddComment_Lcom_vk_sdk_api_VKParameters_);
			return cb_addComment_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Java enters here when addComment runs on the Java peer of a managed subclass. The
		/// callback turns both references into managed wrappers, calls the virtual AddComment so
		/// the override runs, and returns the result as a new local reference for Java.
		/// </summary>
		static IntPtr n_AddComment_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer, because these references belong to the calling Java frame and the
			// wrappers must not delete them. Passing jnienv resolves the object that Java used as
			// this.
			global::Com.VK.Sdk.Api.Methods.VKApiWall __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiWall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Java needs a local reference it can own as the return value. The managed VKRequest
			// keeps its own reference independently.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddComment (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for addComment on VKApiWall. Zero means it has not been looked up yet, and
		/// only the exact-type branch reads it.
		/// </summary>
		static IntPtr id_addComment_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiWall']/method[@name='addComment' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("addComment", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetAddComment_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest AddComment (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			// The lookup happens once and precedes the type check. The signature string must match
			// the Java declaration exactly, or the lookup fails.
			if (id_addComment_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_addComment_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "addComment", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");

			global::Com.VK.Sdk.Api.VKRequest __ret;
			// Example: new VKApiWall().AddComment(p) makes the virtual call. A subclass whose
			// override calls base.AddComment takes the else branch. There, the nonvirtual call
			// runs VKApiWall's Java addComment; a virtual call would hit the peer's addComment,
			// re-enter the override and recurse without end.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_addComment_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addComment", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			// On both branches, TransferLocalRef gives the returned local reference to the
			// VKRequest wrapper, so nothing here needs to release it.
			return __ret;
		}
		/// <summary>
		/// Filled lazily by the delete handler below and never reset, so each binding of the native
		/// delete method receives the same delegate.
		/// </summary>
		static Delegate cb_delete_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type Func&lt;IntPtr, IntPtr, IntPtr, IntPtr&gt; matches n_Delete: the JNI
		/// environment, the Java this, the VKParameters reference and, as the result, the VKRequest
		/// reference.
		/// </summary>
		static Delegate GetDelete_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_delete_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_delete_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Delete_Lcom_vk_sdk_api_VKParameters_);
			return cb_delete_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Because Delete is virtual and __this is the subclass's own wrapper, an override of
		/// Delete handles calls that Java makes on the peer.
		/// </summary>
		static IntPtr n_Delete_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiWall __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiWall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Delete (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for delete with the signature
		/// (Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;. That signature describes one
		/// object argument of class VKParameters and a returned VKRequest.
		/// </summary>
		static IntPtr id_delete_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiWall']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("delete", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetDelete_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest Delete (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_delete_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_delete_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "delete", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");

			global::Com.VK.Sdk.Api.VKRequest __ret;
			// The nonvirtual branch looks the method ID up again on every call instead of reading
			// the cache. Both lookups target the same class, because ThresholdClass returns
			// class_ref.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_delete_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "delete", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		/// <summary>
		/// Delegate cache for deleteComment. It stays null until the handler below first runs.
		/// </summary>
		static Delegate cb_deleteComment_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		/// <summary>
		/// CreateDelegate wraps n_DeleteComment with the runtime's native-callback handling before
		/// the delegate is stored and returned.
		/// </summary>
		static Delegate GetDeleteComment_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_deleteComment_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_deleteComment_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DeleteComment_Lcom_vk_sdk_api_VKParameters_);
			return cb_deleteComment_Lcom_vk_sdk_api_VKParameters_;
		}

		static IntPtr n_DeleteComment_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// For a Java peer of a managed subclass, GetObject returns the managed instance
			// already paired with that peer, so the subclass's override is what runs.
			global::Com.VK.Sdk.Api.Methods.VKApiWall __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiWall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DeleteComment (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Static, so the ID found by one instance is reused by all later calls on any instance.
		/// </summary>
		static IntPtr id_deleteComment_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiWall']/method[@name='deleteComment' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("deleteComment", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetDeleteComment_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest DeleteComment (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_deleteComment_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_deleteComment_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "deleteComment", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");

			global::Com.VK.Sdk.Api.VKRequest __ret;
			// p0 is wrapped in a JValue and passed as the only argument of the Java call.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_deleteComment_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deleteComment", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		/// <summary>
		/// Delegate cache for the edit callback, built once by
		/// GetEdit_Lcom_vk_sdk_api_VKParameters_Handler.
		/// </summary>
		static Delegate cb_edit_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		static Delegate GetEdit_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_edit_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_edit_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Edit_Lcom_vk_sdk_api_VKParameters_);
			return cb_edit_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Java passes the JNI environment, its this and the VKParameters reference. Only the
		/// lookup of this uses the jnienv overload of GetObject.
		/// </summary>
		static IntPtr n_Edit_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiWall __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiWall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Edit (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java edit, which takes VKParameters and returns VKRequest.
		/// </summary>
		static IntPtr id_edit_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiWall']/method[@name='edit' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("edit", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetEdit_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest Edit (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_edit_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_edit_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "edit", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");

			global::Com.VK.Sdk.Api.VKRequest __ret;
			// When the types are equal, the Java object is a plain VKApiWall with no managed
			// overrides to reach, so the ordinary virtual call is enough.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_edit_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "edit", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			// A Java exception thrown by edit surfaces as a managed exception from the JNIEnv
			// call, and no wrapper is created.
			return __ret;
		}
		/// <summary>
		/// Delegate cache for editComment, filled on the first request for the handler.
		/// </summary>
		static Delegate cb_editComment_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		static Delegate GetEditComment_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_editComment_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_editComment_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_EditComment_Lcom_vk_sdk_api_VKParameters_);
			return cb_editComment_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Follows the same path as n_Edit but calls EditComment, and hands its managed result back
		/// as a JNI local reference.
		/// </summary>
		static IntPtr n_EditComment_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiWall __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiWall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.EditComment (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_editComment_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiWall']/method[@name='editComment' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("editComment", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetEditComment_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest EditComment (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			// The cache check runs before the type test, so the first call fills the ID whichever
			// branch follows.
			if (id_editComment_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_editComment_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "editComment", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");

			global::Com.VK.Sdk.Api.VKRequest __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_editComment_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "editComment", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			// GetObject may return a wrapper that already exists for that Java object rather than
			// a new one. Callers should not rely on getting a distinct instance each time.
			return __ret;
		}
		/// <summary>
		/// Callback cache for the Java get method, which managed code sees as Get.
		/// </summary>
		static Delegate cb_get_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		/// <summary>
		/// Named in Get's Register attribute. It builds the native-to-managed delegate on the first
		/// request.
		/// </summary>
		static Delegate GetGet_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_get_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_get_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Lcom_vk_sdk_api_VKParameters_);
			return cb_get_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Lets a managed override of Get answer Java calls to get on the subclass's peer object.
		/// </summary>
		static IntPtr n_Get_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiWall __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiWall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Get (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for Java get with the shared (VKParameters)VKRequest signature, resolved against
		/// class_ref.
		/// </summary>
		static IntPtr id_get_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiWall']/method[@name='get' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("get", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetGet_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest Get (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_get_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_get_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "get", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");

			global::Com.VK.Sdk.Api.VKRequest __ret;
			// Only exact VKApiWall instances make the virtual call. Any derived type goes through
			// CallNonvirtualObjectMethod with ThresholdClass.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_get_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		/// <summary>
		/// Delegate cache for the getById callback.
		/// </summary>
		static Delegate cb_getById_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		static Delegate GetGetById_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_getById_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_getById_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetById_Lcom_vk_sdk_api_VKParameters_);
			return cb_getById_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Callback for getById. Both incoming references stay owned by Java (DoNotTransfer), and
		/// the returned handle is a fresh local reference.
		/// </summary>
		static IntPtr n_GetById_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiWall __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiWall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetById (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java getById(VKParameters) returning VKRequest.
		/// </summary>
		static IntPtr id_getById_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiWall']/method[@name='getById' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("getById", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetGetById_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest GetById (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_getById_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_getById_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "getById", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");

			global::Com.VK.Sdk.Api.VKRequest __ret;
			// Same dispatch rule as the other wrapped methods: an exact VKApiWall makes the
			// virtual call, and a subclass makes a nonvirtual call to VKApiWall's implementation.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getById_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getById", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		/// <summary>
		/// Delegate cache for the getComments callback.
		/// </summary>
		static Delegate cb_getComments_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the single delegate that the binding of getComments on a subclass peer uses.
		/// </summary>
		static Delegate GetGetComments_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_getComments_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_getComments_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetComments_Lcom_vk_sdk_api_VKParameters_);
			return cb_getComments_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Entry from Java for getComments. The result comes from the virtual GetComments, so a
		/// subclass override decides what Java receives.
		/// </summary>
		static IntPtr n_GetComments_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiWall __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiWall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetComments (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java getComments with the one-parameter signature.
		/// </summary>
		static IntPtr id_getComments_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiWall']/method[@name='getComments' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("getComments", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetGetComments_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest GetComments (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_getComments_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_getComments_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "getComments", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");

			global::Com.VK.Sdk.Api.VKRequest __ret;
			// The returned local reference is owned by the new or existing VKRequest wrapper once
			// GetObject returns.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getComments_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getComments", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		/// <summary>
		/// Delegate cache for getReposts.
		/// </summary>
		static Delegate cb_getReposts_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		static Delegate GetGetReposts_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_getReposts_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_getReposts_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetReposts_Lcom_vk_sdk_api_VKParameters_);
			return cb_getReposts_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Turns Java's getReposts call into a managed GetReposts call on the peer's wrapper and
		/// returns its result to Java.
		/// </summary>
		static IntPtr n_GetReposts_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiWall __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiWall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetReposts (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java getReposts. Zero means not yet resolved.
		/// </summary>
		static IntPtr id_getReposts_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiWall']/method[@name='getReposts' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("getReposts", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetGetReposts_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest GetReposts (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_getReposts_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_getReposts_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "getReposts", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");

			global::Com.VK.Sdk.Api.VKRequest __ret;
			// Example: in a subclass, GetType() differs from typeof(VKApiWall), so this takes the
			// nonvirtual branch, and a base.GetReposts call from an override reaches the Java code
			// of VKApiWall.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getReposts_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReposts", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		/// <summary>
		/// Delegate cache for the post callback.
		/// </summary>
		static Delegate cb_post_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by Post's Register attribute. The delegate it builds wraps n_Post.
		/// </summary>
		static Delegate GetPost_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_post_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_post_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Post_Lcom_vk_sdk_api_VKParameters_);
			return cb_post_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Java reaches managed Post through this callback when post is called on a subclass peer.
		/// </summary>
		static IntPtr n_Post_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiWall __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiWall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Post (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java post(VKParameters) returning VKRequest.
		/// </summary>
		static IntPtr id_post_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiWall']/method[@name='post' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("post", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetPost_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest Post (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_post_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_post_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "post", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");

			global::Com.VK.Sdk.Api.VKRequest __ret;
			// The virtual call is used only when the wrapper's type is exactly VKApiWall. A Java
			// exception from post is raised here as a managed exception.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_post_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "post", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		/// <summary>
		/// Delegate cache for the reportComment callback.
		/// </summary>
		static Delegate cb_reportComment_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		static Delegate GetReportComment_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_reportComment_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_reportComment_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ReportComment_Lcom_vk_sdk_api_VKParameters_);
			return cb_reportComment_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Callback for reportComment. It resolves this and p0 without taking ownership, then runs
		/// the managed ReportComment.
		/// </summary>
		static IntPtr n_ReportComment_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiWall __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiWall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ReportComment (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java reportComment, taking VKParameters and returning VKRequest.
		/// </summary>
		static IntPtr id_reportComment_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiWall']/method[@name='reportComment' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("reportComment", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetReportComment_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest ReportComment (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_reportComment_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_reportComment_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "reportComment", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");

			global::Com.VK.Sdk.Api.VKRequest __ret;
			// As in the other wrapped methods, the nonvirtual branch keeps a subclass's base call
			// from dispatching back into its own override.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_reportComment_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reportComment", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		/// <summary>
		/// Delegate cache for reportPost.
		/// </summary>
		static Delegate cb_reportPost_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		static Delegate GetReportPost_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_reportPost_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_reportPost_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ReportPost_Lcom_vk_sdk_api_VKParameters_);
			return cb_reportPost_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Entry from Java for reportPost on a subclass peer. The managed ReportPost result is
		/// returned as a local reference.
		/// </summary>
		static IntPtr n_ReportPost_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiWall __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiWall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ReportPost (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java reportPost with the shared signature.
		/// </summary>
		static IntPtr id_reportPost_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiWall']/method[@name='reportPost' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("reportPost", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetReportPost_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest ReportPost (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_reportPost_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_reportPost_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "reportPost", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");

			global::Com.VK.Sdk.Api.VKRequest __ret;
			// A plain VKApiWall takes the first branch, and a subclass takes the second.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_reportPost_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reportPost", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		/// <summary>
		/// Delegate cache for the repost callback.
		/// </summary>
		static Delegate cb_repost_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		static Delegate GetRepost_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_repost_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_repost_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Repost_Lcom_vk_sdk_api_VKParameters_);
			return cb_repost_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Callback for repost. A managed override of Repost receives Java's VKParameters argument
		/// as a wrapper.
		/// </summary>
		static IntPtr n_Repost_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiWall __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiWall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Repost (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java repost, resolved on the first call.
		/// </summary>
		static IntPtr id_repost_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiWall']/method[@name='repost' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("repost", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetRepost_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest Repost (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_repost_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_repost_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "repost", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");

			global::Com.VK.Sdk.Api.VKRequest __ret;
			// Whichever branch runs, the VKRequest returned to the caller wraps the local
			// reference produced by the JNI call.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_repost_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "repost", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		/// <summary>
		/// Delegate cache for the restore callback.
		/// </summary>
		static Delegate cb_restore_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		static Delegate GetRestore_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_restore_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_restore_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Restore_Lcom_vk_sdk_api_VKParameters_);
			return cb_restore_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Entry from Java for restore, forwarding to the virtual Restore on the peer's wrapper.
		/// </summary>
		static IntPtr n_Restore_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiWall __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiWall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Restore (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java restore(VKParameters) returning VKRequest.
		/// </summary>
		static IntPtr id_restore_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiWall']/method[@name='restore' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("restore", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetRestore_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest Restore (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_restore_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_restore_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "restore", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");

			global::Com.VK.Sdk.Api.VKRequest __ret;
			// The exact-type test decides between virtual dispatch and calling VKApiWall's own
			// restore.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_restore_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "restore", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		/// <summary>
		/// Delegate cache for the restoreComment callback.
		/// </summary>
		static Delegate cb_restoreComment_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		static Delegate GetRestoreComment_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_restoreComment_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_restoreComment_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_RestoreComment_Lcom_vk_sdk_api_VKParameters_);
			return cb_restoreComment_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Callback for restoreComment. It uses the same ownership rules as the other callbacks:
		/// borrowed arguments and an owned local reference returned.
		/// </summary>
		static IntPtr n_RestoreComment_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiWall __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiWall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RestoreComment (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java restoreComment with the one-parameter signature.
		/// </summary>
		static IntPtr id_restoreComment_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiWall']/method[@name='restoreComment' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("restoreComment", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetRestoreComment_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest RestoreComment (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_restoreComment_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_restoreComment_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "restoreComment", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");

			global::Com.VK.Sdk.Api.VKRequest __ret;
			// For derived types, the method ID is looked up again from ThresholdClass on each call
			// rather than taken from the cached field.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_restoreComment_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "restoreComment", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		/// <summary>
		/// Delegate cache for savePost, the last callback kept by this class.
		/// </summary>
		static Delegate cb_savePost_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		static Delegate GetSavePost_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_savePost_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_savePost_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SavePost_Lcom_vk_sdk_api_VKParameters_);
			return cb_savePost_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Entry from Java for savePost on a subclass peer. The managed SavePost result goes back
		/// as a new local reference.
		/// </summary>
		static IntPtr n_SavePost_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiWall __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiWall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SavePost (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java savePost, taking VKParameters and returning VKRequest.
		/// </summary>
		static IntPtr id_savePost_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiWall']/method[@name='savePost' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("savePost", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetSavePost_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest SavePost (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_savePost_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_savePost_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "savePost", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");

			global::Com.VK.Sdk.Api.VKRequest __ret;
			// Same two-way dispatch as every other wrapped method. The cached ID feeds only the
			// virtual branch.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_savePost_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "savePost", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
