/*
 * Registers no packages with TypeManager, and resolves a Java type name through a mappings table
 * to a .NET Type, or null when unmapped.
 */
using System;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[] {
					},
					new global::System.Converter<string, global::System.Type>[] {
					}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var m = TypeManager.LookupTypeMapping (mappings, javaType);
			if (m == null)
				return null;
			return Type.GetType (m);
		}
	}
}
