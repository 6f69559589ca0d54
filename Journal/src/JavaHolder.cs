/*
 * Wraps any managed object in a Java.Lang.Object; ObjectTypeHelper.Cast reads it back through
 * Instance.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Journal
{
    public class JavaHolder : Java.Lang.Object
    {
        public object Instance { get; }

        public JavaHolder(object instance)
        {
            Instance = instance;
        }


    }
}
