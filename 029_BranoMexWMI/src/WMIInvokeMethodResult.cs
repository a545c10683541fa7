/*
 * Wraps the output object of a WMI method call. It exposes ReturnValue as a number and any other
 * output value by name.
 */
using System;
using System.Management;

// ReSharper disable once CheckNamespace
namespace BranoMex.WMI
{
    public sealed class WMIInvokeMethodResult
    {
        public WMIInvokeMethodResult(ManagementBaseObject managementBaseObject)
        {
            _managementBaseObject = managementBaseObject;
        }

        public UInt32 ReturnValue
        {
            get
            {
                // Convert.ToUInt32 turns a null ReturnValue into 0.
                return Convert.ToUInt32(_managementBaseObject["ReturnValue"]);
            }
        }

        public Object this[String key]
        {
            get
            {
                return _managementBaseObject[key];
            }
        }

        private readonly ManagementBaseObject _managementBaseObject;
    }
}
