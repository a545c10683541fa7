/*
 * Wraps one WMI object, fetched once while the constructor runs, in a ParametersProvider that
 * derived types use to build typed accessors over it.
 */
using System;
using System.Management;

namespace BranoMex.WMI
{
    public abstract class ParameterizedObject
    {
        protected ParameterizedObject(Func<ManagementBaseObject> managementBaseObjectRetreiver)
        {
            Parameters = new ParametersProvider(managementBaseObjectRetreiver());
        }

        public ParametersProvider Parameters { get; private set; }
    }
}
