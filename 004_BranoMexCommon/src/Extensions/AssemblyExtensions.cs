/*
 * Lists an assembly's loadable types, keeping the partially loaded set when some types fail to
 * load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BranoMex.Common.Extensions
{
    public static class AssemblyExtensions
    {
        public static IEnumerable<Type> GetLoadableTypes(this Assembly assembly)
        {
            IEnumerable<Type> result;
            try
            {
                result = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // Entries for types that failed to load are null in this array, so they are
                // dropped.
                result = e.Types.Where(t => t != null);
            }

            return result;
        }
    }
}
