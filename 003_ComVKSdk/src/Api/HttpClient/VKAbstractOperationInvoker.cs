/*
 * Lets managed code hold a Java object known only by its abstract operation type, and forwards
 * Start to that object's Java start method through JNI.
 */
using System;
using Android.Runtime;

namespace Com.VK.Sdk.Api.HttpClient
{
	[Register("com/vk/sdk/api/httpClient/VKAbstractOperation", DoNotGenerateAcw = true)]
	internal class VKAbstractOperationInvoker : VKAbstractOperation
	{
		static IntPtr id_start;

		public VKAbstractOperationInvoker(IntPtr handle, JniHandleOwnership transfer)
			: base(handle, transfer)
		{
		}

		protected override Type ThresholdType
		{
			get { return typeof(VKAbstractOperationInvoker); }
		}

		[Register("start", "()V", "GetStartHandler")]
		public override void Start()
		{
			// The method ID is kept in a static field shared by all instances, so later calls skip
			// the lookup.
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID(VKAbstractOperation.class_ref, "start", "()V");
			JNIEnv.CallVoidMethod(Handle, id_start);
		}
	}
}
