using System;
using Android.Runtime;

namespace Com.Zaltavex {

	public partial class Request {

		// The property whose handlers close Request.7.cs.
		static IntPtr id_getThreeDSecureXIDFormat;
		static IntPtr id_setThreeDSecureXIDFormat_Lcom_zaltavex_XIDFormat_;
		public virtual unsafe global::Com.Zaltavex.XIDFormat ThreeDSecureXIDFormat {
			[Register ("getThreeDSecureXIDFormat", "()Lcom/zaltavex/XIDFormat;", "GetGetThreeDSecureXIDFormatHandler")]
			get {
				if (id_getThreeDSecureXIDFormat == IntPtr.Zero)
					id_getThreeDSecureXIDFormat = JNIEnv.GetMethodID (class_ref, "getThreeDSecureXIDFormat", "()Lcom/zaltavex/XIDFormat;");
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.XIDFormat> (JNIEnv.CallObjectMethod  (Handle, id_getThreeDSecureXIDFormat), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.XIDFormat> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getThreeDSecureXIDFormat", "()Lcom/zaltavex/XIDFormat;")), JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setThreeDSecureXIDFormat", "(Lcom/zaltavex/XIDFormat;)V", "GetSetThreeDSecureXIDFormat_Lcom_zaltavex_XIDFormat_Handler")]
			set {
				if (id_setThreeDSecureXIDFormat_Lcom_zaltavex_XIDFormat_ == IntPtr.Zero)
					id_setThreeDSecureXIDFormat_Lcom_zaltavex_XIDFormat_ = JNIEnv.GetMethodID (class_ref, "setThreeDSecureXIDFormat", "(Lcom/zaltavex/XIDFormat;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (((object) this).GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod  (Handle, id_setThreeDSecureXIDFormat_Lcom_zaltavex_XIDFormat_, __args);
					GC.KeepAlive (value);
				} else {
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setThreeDSecureXIDFormat", "(Lcom/zaltavex/XIDFormat;)V"), __args);
					GC.KeepAlive (value);
				}
			}
		}
	}
}
