/*
 * Registers Java package type mappings with TypeManager; both arrays are empty, so none are added.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (
					new string[] {
					},
					new global::System.Converter<string, global::System.Type> [] {
					}
			);
		}

		/// <summary>
		/// Returns null when no mapping names javaType; otherwise loads the named type.
		/// </summary>
		static global::System.Type? Lookup (string[] mappings, string javaType)
		{
			string? t = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null) {
				return null;
			}
			return global::System.Type.GetType (t);
		}
	}
}
