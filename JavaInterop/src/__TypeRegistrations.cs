using System;

namespace Java.Interop {
	/// <summary>
	/// Provides the reference implementation of __TypeRegistrations.RegisterPackages()
	/// </summary>
	internal class __TypeRegistrations {
		static string[] package_com_hanks_passcodeview_mappings;

		/// <summary>
		/// Conditionally registers all Java package to .NET type mappings contained in
		/// the assembly into the runtime. If the bound java types will be used as generic
		/// parameters anywhere in the code then you should be calling this method, otherwise
		/// you can skip this step to reduce startup time.
		/// </summary>
		public static void RegisterPackages ()
		{
			// Package names and converters are parallel arrays, matched by index.
			TypeManager.RegisterPackages (
					new[]{
						"com/hanks/passcodeview"
					},
					new Converter <string, Type> [] {
						new Converter<string, Type> (lookup_com_hanks_passcodeview_package)
					}
			);
		}


		static Type Lookup (string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping (mappings, javaType);

			// A Java class absent from the table yields null so the runtime can fall back to other
			// resolution.
			if (type == null) {
				return null;
			}

			// Type.GetType returns null when the managed name cannot be resolved from the loading
			// context.
			return Type.GetType (type);
		}
		static Type lookup_com_hanks_passcodeview_package (string klass)
		{
			if (package_com_hanks_passcodeview_mappings == null) {
				// The table is built on first lookup only; each entry is "javaName:managedName"
				// with '/'-separated Java package paths.
				package_com_hanks_passcodeview_mappings = new string[]{
					"com/hanks/passcodeview/CircleView:Hanks.PasscodeViewLib.CircleView",
					"com/hanks/passcodeview/PasscodeView:Hanks.PasscodeViewLib.PasscodeView"
				};
			}
			return Lookup (package_com_hanks_passcodeview_mappings, klass);
		}
	}
}
