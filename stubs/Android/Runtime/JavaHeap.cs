// Stand-in: the Java VM that Mono.Android's JNIEnv talks to, as a small in-process object model.
// A handle is an index into a table of Java-side objects (index 0 is null). Java strings are C# strings,
// java.util.ArrayList is List<object>, Java arrays are object[], and other Java objects are JavaInstance.
// Classes are found by JNI name; a method id stands for a named member of a class (name + JNI signature).
// The JDK classes the bindings reach (java.lang.Object, java.lang.Enum, java.net.URL) are defined here; a
// library stand-in adds its own classes with DefineClass.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Android.Runtime
{
	/// <summary>A Java method body: self is null for static methods and constructors.</summary>
	public delegate object JavaMethod (object self, object[] args);

	public sealed class JavaClass
	{
		internal readonly Dictionary<string, IntPtr> ids = new Dictionary<string, IntPtr> ();

		internal JavaClass (string name, JavaClass super)
		{
			Name = name;
			Super = super;
		}

		public string Name { get; }
		public JavaClass Super { get; }
		public Dictionary<string, object> StaticFields { get; } = new Dictionary<string, object> ();
		/// <summary>Members by name + JNI signature, e.g. "getCode()I"; "&lt;init&gt;(…)V" returns the new object.</summary>
		public Dictionary<string, JavaMethod> Methods { get; } = new Dictionary<string, JavaMethod> ();
		/// <summary>Asked for a member Methods lacks (e.g. a bean's getX/setX); returns null if there is none.</summary>
		public Func<string, string, JavaMethod> Resolve { get; set; }

		internal JavaMethod Find (string name, string signature)
		{
			for (JavaClass c = this; c != null; c = c.Super) {
				if (c.Methods.TryGetValue (name + signature, out JavaMethod m))
					return m;
				if (c.Resolve != null && (m = c.Resolve (name, signature)) != null)
					return c.Methods [name + signature] = m;
			}
			return null;
		}
	}

	public class JavaInstance
	{
		public JavaInstance (JavaClass cls) { Class = cls; }
		public JavaClass Class { get; }
		public Dictionary<string, object> Fields { get; } = new Dictionary<string, object> ();
	}

	sealed class MethodId { public JavaMethod Body; public string Signature; }
	sealed class FieldId { public JavaClass Class; public string Name; }

	public static class JavaHeap
	{
		static readonly List<object> objects = new List<object> { null };
		static readonly Dictionary<object, int> handles = new Dictionary<object, int> (ReferenceEqualityComparer.Instance);
		static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass> ();
		static readonly Dictionary<IntPtr, Java.Lang.Object> peers = new Dictionary<IntPtr, Java.Lang.Object> ();

		static JavaHeap ()
		{
			DefineClass ("java/lang/Object", null);
			DefineClass ("java/lang/Enum").Methods ["toString()Ljava/lang/String;"] = (self, a) => ((JavaInstance) self).Fields ["name"];
			JavaClass url = DefineClass ("java/net/URL");
			url.Methods ["<init>(Ljava/lang/String;)V"] = (self, a) => new JavaInstance (url) { Fields = { ["spec"] = a [0] } };
			url.Methods ["toString()Ljava/lang/String;"] = (self, a) => ((JavaInstance) self).Fields ["spec"];
		}

		public static JavaClass DefineClass (string name, string superName = "java/lang/Object")
		{
			lock (classes)
				return classes [name] = new JavaClass (name, superName == null ? null : classes [superName]);
		}

		public static JavaClass GetClass (string name)
		{
			lock (classes)
				return classes.TryGetValue (name, out JavaClass c) ? c : throw new TypeLoadException ("java.lang.NoClassDefFoundError: " + name);
		}

		/// <summary>Calls the class's constructor with this JNI signature, as `new` does in Java.</summary>
		public static object New (string className, string signature, params object[] args)
		{
			return GetClass (className).Find ("<init>", signature) (null, args);
		}

		public static IntPtr ToHandle (object obj)
		{
			if (obj == null)
				return IntPtr.Zero;
			lock (objects) {
				if (!handles.TryGetValue (obj, out int h)) {
					h = objects.Count;
					objects.Add (obj);
					handles [obj] = h;
				}
				return (IntPtr) h;
			}
		}

		public static object FromHandle (IntPtr handle)
		{
			lock (objects)
				return objects [(int) handle];
		}

		internal static IntPtr MemberId (JavaClass cls, string name, string signature, bool field)
		{
			lock (cls.ids) {
				if (cls.ids.TryGetValue (name + signature, out IntPtr id))
					return id;
				object member;
				if (field) {
					if (!cls.StaticFields.ContainsKey (name))
						throw new MissingFieldException ("java.lang.NoSuchFieldError: " + cls.Name + "." + name);
					member = new FieldId { Class = cls, Name = name };
				} else {
					JavaMethod body = cls.Find (name, signature) ?? throw new MissingMethodException ("java.lang.NoSuchMethodError: " + cls.Name + "." + name + signature);
					member = new MethodId { Body = body, Signature = signature };
				}
				return cls.ids [name + signature] = ToHandle (member);
			}
		}

		internal static void SetPeer (IntPtr handle, Java.Lang.Object peer)
		{
			if (handle != IntPtr.Zero)
				lock (peers)
					peers [handle] = peer;
		}

		/// <summary>The managed peer of a Java object: the one already bound to it, or a new wrapper of the given type.</summary>
		internal static object GetPeer (IntPtr handle, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (peers)
				if (peers.TryGetValue (handle, out Java.Lang.Object peer) && type.IsInstanceOfType (peer))
					return peer;
			return Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
				new object [] { handle, JniHandleOwnership.DoNotTransfer }, null);
		}

		internal static object ToManaged (object java, Type type)
		{
			return java == null || java is string ? java : GetPeer (ToHandle (java), type);
		}

		internal static object ToJava (object managed)
		{
			return managed is IJavaObject obj ? FromHandle (obj.Handle) : managed;
		}
	}
}
