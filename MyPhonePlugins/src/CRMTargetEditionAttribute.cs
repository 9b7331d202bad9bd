/*
 * Defines combinable edition flags and an attribute that stores one such value on any kind of
 * target.
 */
using System;
using System.Linq;

namespace MyPhonePlugins
{
    [Flags]
    public enum TargetEdition
    {
        /// <summary>
        /// Powers of two let values combine, for example Standard | Pro is 6.
        /// </summary>
        Demo = 1,
        Standard = 2,
        Pro = 4
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class CRMTargetEditionAttribute : Attribute
    {
        public TargetEdition Target { get; private set; }

        public CRMTargetEditionAttribute(TargetEdition target)
        {
            Target = target;
        }
    }

    
}
