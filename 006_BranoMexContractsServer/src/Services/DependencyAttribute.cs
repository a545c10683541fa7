/*
 * Marks a service class with a ServiceId it depends on; AllowMultiple lets one class list several.
 */
using System;

namespace BranoMex.Contracts.Server.Services
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class DependencyAttribute : Attribute
    {
        public readonly ServiceId Id;

        public DependencyAttribute(ServiceId id)
        {
            Id = id;
        }
    }
}
