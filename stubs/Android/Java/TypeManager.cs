// Stand-in for Java.Interop.TypeManager of Xamarin.Android: keeps the package mappings that binding
// assemblies register and resolves a Java class name through them.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    public static class TypeManager
    {
        static readonly List<(string Package, Converter<string, Type> Lookup)> packages = new List<(string, Converter<string, Type>)>();

        public static void RegisterPackages(string[] packageNames, Converter<string, Type>[] lookups)
        {
            for (int i = 0; i < packageNames.Length; i++)
                packages.Add((packageNames[i], lookups[i]));
        }

        // Each mapping is "javaName:managedName"; answers the managed name, or null.
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var m in mappings)
            {
                int colon = m.IndexOf(':');
                if (m.Substring(0, colon) == javaType)
                    return m.Substring(colon + 1);
            }
            return null;
        }

        // Finds the managed type registered for a Java class name such as "com/hanks/passcodeview/PasscodeView".
        public static Type GetJavaToManagedType(string javaType)
        {
            int slash = javaType.LastIndexOf('/');
            string package = slash < 0 ? "" : javaType.Substring(0, slash);
            foreach (var p in packages)
                if (p.Package == package)
                    return p.Lookup(javaType);
            return null;
        }
    }
}
