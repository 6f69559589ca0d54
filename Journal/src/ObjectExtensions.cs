/*
 * Wraps .NET values in a JavaHolder so they can travel as Java.Lang.Object, and unwraps them
 * again, disposing the holder once its instance has been read back.
 */
using System;


namespace Journal
{
    public static class ObjectExtensions
    {
        public static TObject ToNetObject<TObject>(this Java.Lang.Object value)
        {
            if (value == null)
            {
                return default(TObject);
            }

            if (!(value is JavaHolder))
            {
                throw new InvalidOperationException("Unable to convert to .NET object. Only Java.Lang.Object created with .ToJavaObject() can be converted.");
            }

            try
            {
                return (TObject)((JavaHolder)value).Instance;
            }
            finally
            {
                // Runs even when the cast throws, so the holder is released either way.
                value.Dispose();
            }
        }

        public static Java.Lang.Object ToJavaObject<TObject>(this TObject value)
        {
            // Only a null reference maps to null; a default value type such as 0 is still wrapped.
            if (Equals(value, default(TObject)) && !typeof(TObject).IsValueType)
            {
                return null;
            }

            return new JavaHolder(value);
        }
    }
}
