/*
 * Wraps the WMI standard registry provider for creating keys and reading or writing DWORD values.
 * The static delegates wrap a method's parameters object in a private typed parameter class. The
 * public initializers hold hive, subkey and value data and write them into such an object when
 * InitializeParameters is called. The two static helpers then read the WMIInvokeMethodResult
 * returned by the call.
 */
using System;
using System.Linq.Expressions;
using System.Management;

namespace BranoMex.WMI.Win32Classes
{
    [Win32Class(Win32ClassType.StdRegProv)]
    public class StdRegProv : WMIWin32Class
    {
        /// <summary>
        /// The first and last members are pinned; the others count up by one, so HKEY_LOCAL_MACHINE is
        /// 0x80000002 and HKEY_CURRENT_CONFIG is 0x80000005. Inserting or reordering members shifts
        /// every later unpinned value.
        /// </summary>
        public enum RegistryHive : uint
        {
            HKEY_CLASSES_ROOT = 0x80000000,
            HKEY_CURRENT_USER,
            HKEY_LOCAL_MACHINE,
            HKEY_USERS,
            HKEY_CURRENT_CONFIG = 0x80000005
        }

        /// <summary>
        /// Each delegate matches MethodParametersObjectConstructor and ignores the scope provider.
        /// It only wraps the given source object in the parameter class for that registry method.
        /// </summary>
        public static readonly MethodParametersObjectConstructor CreateKey = (sourceObject, provider) => new CreateKeyMethodParameters(sourceObject);
        public static readonly MethodParametersObjectConstructor SetDWORDValue = (sourceObject, provider) => new SetDwordValueMethodParameters(sourceObject);
        public static readonly MethodParametersObjectConstructor GetDWORDValue = (sourceObject, provider) => new GetDwordValueMethodParameters(sourceObject);

        public StdRegProv(WMIManagementScopeProvider managementScopeProvider) :
            this(typeof(StdRegProv), managementScopeProvider)
        {

        }

        /// <summary>
        /// Takes the Type so that a derived class can pass its own type. The public constructor
        /// passes typeof(StdRegProv).
        /// </summary>
        public StdRegProv(Type type, WMIManagementScopeProvider managementScopeProvider) : base(type, managementScopeProvider)
        {
            
        }

        #region Parameters

        /// <summary>
        /// The field names are the provider's own in-parameter names: hDefKey is the hive and
        /// sSubKeyName is the key path. Each property is created from an expression that refers to
        /// the field it is assigned to.
        /// </summary>
        private class CreateKeyMethodParameters : ParameterizedObject
        {
            public readonly IProperty<uint> hDefKey;
            public readonly IProperty<string> sSubKeyName;

            public CreateKeyMethodParameters(ManagementBaseObject managementBaseObject) : base(() => managementBaseObject)
            {
                hDefKey = Parameters.CreateProperty<uint>(() => hDefKey);
                sSubKeyName = Parameters.CreateProperty<string>(() => sSubKeyName);
            }
        }

        /// <summary>
        /// The base constructor runs first, so one object exposes hDefKey and sSubKeyName, then
        /// sValueName and uValue, the four inputs of SetDWORDValue.
        /// </summary>
        private class SetDwordValueMethodParameters : CreateKeyMethodParameters
        {
            public readonly IProperty<string> sValueName;
            public readonly IProperty<uint> uValue;

            public SetDwordValueMethodParameters(ManagementBaseObject managementBaseObject)
                : base(managementBaseObject)
            {
                sValueName = Parameters.CreateProperty<string>(() => sValueName);
                uValue = Parameters.CreateProperty<uint>(() => uValue);
            }
        }

        /// <summary>
        /// Holds the hive, subkey and value name that GetDWORDValue takes as input. The value
        /// itself comes back as "uValue" in the result.
        /// </summary>
        private class GetDwordValueMethodParameters : CreateKeyMethodParameters
        {
            public readonly IProperty<string> sValueName;

            public GetDwordValueMethodParameters(ManagementBaseObject managementBaseObject)
                : base(managementBaseObject)
            {
                sValueName = Parameters.CreateProperty<string>(() => sValueName);
            }
        }

        #endregion
        
        #region Initializers

        public class CreateKeyMethodParametersInitializer : IParametersInitializer
        {
            protected readonly uint hDefKey;
            protected readonly string sSubKeyName;

            public CreateKeyMethodParametersInitializer(RegistryHive regHive, string subKeyName)
            {
                sSubKeyName = subKeyName;
                // The hive is stored as its raw provider number. For example, HKEY_LOCAL_MACHINE
                // becomes 0x80000002, which is 2147483650.
                hDefKey = (uint) regHive;
            }

            /// <summary>
            /// Builds a new typed view over the same ManagementBaseObject and sets values through
            /// it. The view is not kept, so only its property setters carry the values.
            /// </summary>
            public virtual void InitializeParameters(ParameterizedObject parameterizedObject)
            {
                CreateKeyMethodParameters paramObject = new CreateKeyMethodParameters(parameterizedObject.Parameters.ManagementBaseObject);
                paramObject.sSubKeyName.Value = sSubKeyName;
                paramObject.hDefKey.Value = hDefKey;
            }
        }

        public class SetDwordValueMethodParametersInitializer : CreateKeyMethodParametersInitializer
        {
            private readonly uint uValue;
            private readonly string sValueName;

            public SetDwordValueMethodParametersInitializer(RegistryHive regHive, string subKeyName, string valueName, uint uvalue)
                : base (regHive, subKeyName)
            {
                sValueName = valueName;
                uValue = uvalue;
            }

            /// <summary>
            /// Uses the four-field view, because the base method would set only the hive and
            /// subkey.
            /// </summary>
            public override void InitializeParameters(ParameterizedObject parameterizedObject)
            {
                SetDwordValueMethodParameters paramObject = new SetDwordValueMethodParameters(parameterizedObject.Parameters.ManagementBaseObject);
                paramObject.sSubKeyName.Value = sSubKeyName;
                paramObject.hDefKey.Value = hDefKey;
                paramObject.sValueName.Value = sValueName;
                paramObject.uValue.Value = uValue;
            }
        }

        public class GetDwordValueMethodParametersInitializer : CreateKeyMethodParametersInitializer
        {
            private readonly string sValueName;

            public GetDwordValueMethodParametersInitializer(RegistryHive regHive, string subKeyName, string valueName)
                : base(regHive, subKeyName)
            {
                sValueName = valueName;
            }

            public override void InitializeParameters(ParameterizedObject parameterizedObject)
            {
                GetDwordValueMethodParameters paramObject = new GetDwordValueMethodParameters(parameterizedObject.Parameters.ManagementBaseObject);
                paramObject.sSubKeyName.Value = sSubKeyName;
                paramObject.hDefKey.Value = hDefKey;
                paramObject.sValueName.Value = sValueName;
            }
        }

        #endregion

        /// <summary>
        /// Only a return value of 5 throws. Every other value, including other non-zero codes,
        /// returns without any action.
        /// </summary>
        public static void CheckOperationReturnValue(WMIInvokeMethodResult result)
        {
            // 5 is the Access Denied result return value
            if (result.ReturnValue == 5)
            {
                throw new System.UnauthorizedAccessException();
            }
        }

        public static bool IsDwordValueEqual(WMIInvokeMethodResult result, uint valueToCompare)
        {
            bool valueIsEqual = false;

            // The result is false when "uValue" is missing or null, or when its text does not
            // parse as a uint. For example, a returned 1 compared with 1 gives true, while
            // negative text or text above uint.MaxValue gives false.
            if (result["uValue"] != null)
            {
                uint resultValue;

                if (uint.TryParse(result["uValue"].ToString(), out resultValue))
                {
                    valueIsEqual = valueToCompare == resultValue;
                }
            }

            return valueIsEqual;
        }
    }
}
