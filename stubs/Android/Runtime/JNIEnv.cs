// Stand-in: Android.Runtime.JNIEnv of Mono.Android, the JNI calls a binding makes, over the in-process
// object model of JavaHeap. Only the members the bindings call are here.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Android.Runtime
{
	public static class JNIEnv
	{
		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = JavaHeap.ToHandle (JavaHeap.GetClass (classname));
			return cachedJniClassHandle;
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			return JavaHeap.MemberId ((JavaClass) JavaHeap.FromHandle (kls), name, signature, false);
		}

		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature)
		{
			return JavaHeap.MemberId ((JavaClass) JavaHeap.FromHandle (kls), name, signature, false);
		}

		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature)
		{
			return JavaHeap.MemberId ((JavaClass) JavaHeap.FromHandle (kls), name, signature, true);
		}

		public static IntPtr GetStaticObjectField (IntPtr kls, IntPtr fieldID)
		{
			var field = (FieldId) JavaHeap.FromHandle (fieldID);
			return JavaHeap.ToHandle (field.Class.StaticFields [field.Name]);
		}

		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => JavaHeap.ToHandle (Invoke (jobject, jmethod, null));
		/// <summary>
		/// The class argument is ignored, so the Nonvirtual calls dispatch like the virtual ones.
		/// JNI's nonvirtual calls run the given class's implementation and bypass overrides.
		/// </summary>
		public static unsafe IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => JavaHeap.ToHandle (Invoke (jobject, jmethod, null));
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => (bool) Invoke (jobject, jmethod, null);
		public static unsafe bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (bool) Invoke (jobject, jmethod, null);
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod) => (int) Invoke (jobject, jmethod, null);
		public static unsafe int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (int) Invoke (jobject, jmethod, null);
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Invoke (jobject, jmethod, parms);
		public static unsafe void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Invoke (jobject, jmethod, parms);
		public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod) => JavaHeap.ToHandle (Invoke (IntPtr.Zero, jmethod, null));
		public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaHeap.ToHandle (Invoke (IntPtr.Zero, jmethod, parms));

		public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			fixed (JValue* p = parms)
				return CallStaticObjectMethod (jclass, jmethod, p);
		}

		/// <summary>A managed subclass: the Java object is made from the nearest bound base class's constructor.</summary>
		public static unsafe IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* parms)
		{
			Type bound = type;
			while (bound.GetCustomAttribute<RegisterAttribute> (false) == null)
				bound = bound.BaseType;
			IntPtr cls = JavaHeap.ToHandle (JavaHeap.GetClass (bound.GetCustomAttribute<RegisterAttribute> (false).Name));
			return StartCreateInstance (cls, GetMethodID (cls, "<init>", jniCtorSignature), parms);
		}

		public static unsafe IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* parms)
		{
			return JavaHeap.ToHandle (Invoke (IntPtr.Zero, constructorId, parms));
		}

		// StartCreateInstance has already run the Java constructor.
		public static unsafe void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* parms) { }
		public static unsafe void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* parms) { }

		public static IntPtr NewString (string text) => JavaHeap.ToHandle (text);
		/// <summary>
		/// The ownership argument is ignored here; Mono.Android's GetString deletes the local
		/// reference when given TransferLocalRef.
		/// </summary>
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => (string) JavaHeap.FromHandle (value);
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		// A handle is the object's place in the table for as long as the process runs; nothing to free.
		public static void DeleteLocalRef (IntPtr jobject) { }

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (array_ptr == IntPtr.Zero)
				return null;
			var java = (object[]) JavaHeap.FromHandle (array_ptr);
			Array result = Array.CreateInstance (element_type, java.Length);
			for (int i = 0; i < java.Length; i++)
				result.SetValue (JavaHeap.ToManaged (java [i], element_type), i);
			return result;
		}

		static unsafe object Invoke (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			var method = (MethodId) JavaHeap.FromHandle (jmethod);
			string sig = method.Signature;
			var args = new List<object> ();
			for (int i = 1; sig [i] != ')'; i++) {
				char kind = sig [i];
				while (sig [i] == '[')
					i++;
				if (sig [i] == 'L')
					i = sig.IndexOf (';', i);
				long v = parms [args.Count].value;
				// Only I, Z and J are read as numbers. Every other kind, including F, D, S, B and
				// C, is looked up as an object handle, whereas JNI passes each primitive kind by
				// value.
				args.Add (kind == 'I' ? (int) v : kind == 'Z' ? v != 0 : kind == 'J' ? v : JavaHeap.FromHandle ((IntPtr) v));
			}
			return method.Body (JavaHeap.FromHandle (jobject), args.ToArray ());
		}
	}
}
