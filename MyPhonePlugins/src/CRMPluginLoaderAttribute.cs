/*
 * Declares three marker attributes with no members, one for classes and two for methods, each
 * allowed at most once per target.
 */
using System;

namespace MyPhonePlugins
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class CRMPluginLoaderAttribute : Attribute
    {
        
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class CRMPluginInitializerAttribute : Attribute
    {

    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class CRMPluginDisposeAttribute : Attribute
    {

    }
}
