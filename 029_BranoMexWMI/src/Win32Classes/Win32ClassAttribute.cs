/*
 * Tags a class with exactly one Win32ClassType. The tag cannot be repeated, is not inherited by
 * subclasses and is exposed read-only.
 */
using System;

namespace BranoMex.WMI.Win32Classes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class Win32ClassAttribute : Attribute
    {
        private readonly Win32ClassType _win32ClassType;

        public Win32ClassAttribute(Win32ClassType win32ClassType)
        {
            _win32ClassType = win32ClassType;
        }

        public Win32ClassType Win32ClassType
        {
            get
            {
                return _win32ClassType;
            }
        }
    }
}
