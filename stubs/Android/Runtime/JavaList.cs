// Stand-in: Android.Runtime.JavaList<T> of Mono.Android, a managed IList<T> over a java.util.List. The Java
// list is a List<object> in the object table; changes made through the managed list are written through.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Android.Runtime
{
	public class JavaList<T> : Collection<T>, IJavaObject
	{
		readonly List<object> java;

		JavaList (IntPtr handle)
		{
			Handle = handle;
			java = (List<object>) JavaHeap.FromHandle (handle);
			foreach (object item in java)
				Items.Add ((T) JavaHeap.ToManaged (item, typeof (T)));
		}

		public IntPtr Handle { get; }

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return handle == IntPtr.Zero ? null : new JavaList<T> (handle);
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			if (items is JavaList<T> list)
				return list.Handle;
			var java = new List<object> ();
			foreach (T item in items)
				java.Add (JavaHeap.ToJava (item));
			return JavaHeap.ToHandle (java);
		}

		protected override void InsertItem (int index, T item) { java.Insert (index, JavaHeap.ToJava (item)); base.InsertItem (index, item); }
		protected override void SetItem (int index, T item) { java [index] = JavaHeap.ToJava (item); base.SetItem (index, item); }
		protected override void RemoveItem (int index) { java.RemoveAt (index); base.RemoveItem (index); }
		protected override void ClearItems () { java.Clear (); base.ClearItems (); }
	}
}
