/*
 * Registers four Java package prefixes with TypeManager, each paired with a converter that maps a
 * Java class name in that package to a managed type. Each converter fills its own table of
 * "java/Name:Managed.Name" entries on first call, then resolves the matched managed name with
 * Type.GetType. An unmatched class name, or a managed name that does not resolve, yields null. The
 * tables are only consulted once RegisterPackages has handed the converters to TypeManager.
 */
using System;
using Android.Runtime;

namespace Java.Interop
{
	class __TypeRegistrations
	{
		/// <summary>
		/// Each table stays null until its package's converter first runs, so unused packages never
		/// allocate their entries.
		/// </summary>
		static string[] package_com_ixdaria_mappings;
		static string[] package_com_ixdaria_exceptions_mappings;
		static string[] package_com_ixdaria_models_mappings;
		static string[] package_com_ixdaria_push_mappings;

		public static void RegisterPackages ()
		{
			// The two arrays are matched by position: the nth package prefix is served by the nth
			// converter, so reordering one array without the other sends lookups to the wrong
			// table.
			TypeManager.RegisterPackages (
					new string[] {
					"com/ixdaria",
					"com/ixdaria/exceptions",
					"com/ixdaria/models",
					"com/ixdaria/push",
					},
		new Converter<string, Type> [] {
						lookup_com_ixdaria_package,
						lookup_com_ixdaria_exceptions_package,
						lookup_com_ixdaria_models_package,
						lookup_com_ixdaria_push_package,
					}
				);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			// LookupTypeMapping gives the managed type name for a matching Java name, or null; a
			// null result is passed straight through so the class counts as unmapped.
			var p = TypeManager.LookupTypeMapping (mappings, javaType);
			return p == null ? null : Type.GetType (p);
		}

		static Type lookup_com_ixdaria_package (string klass)
		{
			// The table is built on the first lookup and kept in the static field for all later
			// lookups in this package.
			if (package_com_ixdaria_mappings == null)
				package_com_ixdaria_mappings = new string[]{
					"com/ixdaria/IxdaRia:IxdaRia.Android.IxdaRia",
				};
			return Lookup (package_com_ixdaria_mappings, klass);
		}

		static Type lookup_com_ixdaria_exceptions_package (string klass)
		{
			if (package_com_ixdaria_exceptions_mappings == null)
				package_com_ixdaria_exceptions_mappings = new string[]{
					"com/ixdaria/exceptions/IxdaRiaError:IxdaRia.Android.Exceptions.IxdaRiaError",
					"com/ixdaria/exceptions/RennedorConcurrencyError:IxdaRia.Android.Exceptions.RennedorConcurrencyError",
					"com/ixdaria/exceptions/RennedorDatabaseError:IxdaRia.Android.Exceptions.RennedorDatabaseError",
					"com/ixdaria/exceptions/RennedorDeviceDeletedError:IxdaRia.Android.Exceptions.RennedorDeviceDeletedError",
					"com/ixdaria/exceptions/RennedorGmsError:IxdaRia.Android.Exceptions.RennedorGmsError",
					"com/ixdaria/exceptions/RennedorInternalError:IxdaRia.Android.Exceptions.RennedorInternalError",
					"com/ixdaria/exceptions/RennedorManifestError:IxdaRia.Android.Exceptions.RennedorManifestError",
					"com/ixdaria/exceptions/RennedorNetworkError:IxdaRia.Android.Exceptions.RennedorNetworkError",
					"com/ixdaria/exceptions/RennedorNoNetworkError:IxdaRia.Android.Exceptions.RennedorNoNetworkError",
					"com/ixdaria/exceptions/RennedorNotInitializedError:IxdaRia.Android.Exceptions.RennedorNotInitializedError",
				};
			return Lookup (package_com_ixdaria_exceptions_mappings, klass);
		}

		static Type lookup_com_ixdaria_models_package (string klass)
		{
			if (package_com_ixdaria_models_mappings == null)
				package_com_ixdaria_models_mappings = new string[]{
					"com/ixdaria/models/DeepPushNotificationImpl:IxdaRia.Android.Models.DeepPushNotificationImpl",
					"com/ixdaria/models/PushNotificationImpl:IxdaRia.Android.Models.PushNotificationImpl",
					"com/ixdaria/models/PushNotificationPayload:IxdaRia.Android.Models.PushNotificationPayload",
					"com/ixdaria/models/PushNotificationPayload$Gcm:IxdaRia.Android.Models.PushNotificationPayload/Gcm",
					"com/ixdaria/models/PushNotificationPayload$Rennedor:IxdaRia.Android.Models.PushNotificationPayload/Rennedor",
					"com/ixdaria/models/RichPushNotificationImpl:IxdaRia.Android.Models.RichPushNotificationImpl",
					"com/ixdaria/models/WebPushNotificationImpl:IxdaRia.Android.Models.WebPushNotificationImpl",
				};
			return Lookup (package_com_ixdaria_models_mappings, klass);
		}

		static Type lookup_com_ixdaria_push_package (string klass)
		{
			// This package has a single entry, so any other class name under com/ixdaria/push
			// resolves to null.
			if (package_com_ixdaria_push_mappings == null)
				package_com_ixdaria_push_mappings = new string[]{
					"com/ixdaria/push/PushBroadcastReceiver:IxdaRia.Android.Push.PushBroadcastReceiver",
				};
			return Lookup (package_com_ixdaria_push_mappings, klass);
		}
	}
}
