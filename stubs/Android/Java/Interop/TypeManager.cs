// Stand-in: Java.Interop.TypeManager of Mono.Android, the Java-name to managed-type registry that an
// assembly's __TypeRegistrations fills. Mappings are "java/Name:Managed.Type, Assembly" entries.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
	public static class TypeManager
	{
		static readonly List<KeyValuePair<string, Converter<string, Type>>> packages = new List<KeyValuePair<string, Converter<string, Type>>> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages)
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages.Add (new KeyValuePair<string, Converter<string, Type>> (packages [i], lookups [i]));
		}

		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			foreach (string m in mappings)
				if (m.StartsWith (javaType + ":", StringComparison.Ordinal))
					return m.Substring (javaType.Length + 1);
			return null;
		}
	}
}
