// Stand-in for BLToolkit (served by no registry): the Mono fix that linq2db, on which this stand-in
// hands on, needs before any of its types load. Mono's mscorlib defines ValueTask itself, so the
// System.Threading.Tasks.Extensions that linq2db names must be answered with mscorlib.
using System;
using System.Reflection;

namespace BLToolkit
{
    public static class MonoRuntime
    {
        static bool _registered;

        /// <summary>Registers the resolver once; only under Mono.</summary>
        public static void Register()
        {
            if (_registered || Type.GetType("Mono.Runtime") == null)
                return;
            _registered = true;
            AppDomain.CurrentDomain.AssemblyResolve += ResolveTasksExtensions;
        }

        static Assembly ResolveTasksExtensions(object sender, ResolveEventArgs args)
        {
            return new AssemblyName(args.Name).Name == "System.Threading.Tasks.Extensions"
                ? typeof(object).Assembly
                : null;
        }
    }
}
