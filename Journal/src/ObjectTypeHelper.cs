/*
 * Unwraps a Java.Lang.Object by reading its Instance property through reflection, as JavaHolder
 * provides; a missing property or a value of another type gives null.
 */
using Android.Runtime;
using Java.Lang;
using System.Reflection;

namespace Journal
{
    public static class ObjectTypeHelper
    {
        public static T Cast<T>(this Java.Lang.Object obj) where T : class
        {
            var propInfo = obj.GetType().GetProperty("Instance");
            return propInfo == null ? null : propInfo.GetValue(obj, null) as T;
        }
    }
}
