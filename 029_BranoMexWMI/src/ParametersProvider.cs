/*
 * Builds typed accessors that read and write named values on one shared WMI object. Each Create
 * method wraps that object in a Property variant, registers it under the name taken from the field
 * expression, and returns it. Accessors keep no copy, so every Value read or write goes straight
 * to the shared object. The variants differ only in their getter and setter: a plain cast, enum
 * parsing, or wrapping embedded objects in WMIWin32Class instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Management;

using BranoMex.Common.Extensions;

// ReSharper disable once CheckNamespace
namespace BranoMex.WMI
{
    public sealed class ParametersProvider
    {
        public ParametersProvider(ManagementBaseObject managementBaseObject)
        {
            _managementBaseObject = managementBaseObject;
            _propertiesMap = new Dictionary<string, object>();
        }

        /// <summary>
        /// Copies each property value of the given object into the held object instead of replacing
        /// it, so accessors created earlier, which reference the held object, see the new values.
        /// </summary>
        internal void SubstituteManagementBaseObject(ManagementBaseObject managementBaseObject)
        {
            foreach (var propertyData in managementBaseObject.Properties)
            {
                _managementBaseObject[propertyData.Name] = propertyData.Value;
            }
        }

        /// <summary>
        /// The name GetName takes from the expression is the WMI property key that the accessor
        /// reads and writes, so each field must carry its WMI property's name.
        /// </summary>
        public IProperty<T> CreateProperty<T>( Expression<Func<IProperty<T>>> field)
        {
            var result = new Property<T>(_managementBaseObject, field);
            OnPropertyAdding(field.GetName(), result);
            return result;
        }

        /// <summary>
        /// The custom getter and setter are called on every access with the held object and the
        /// property name.
        /// </summary>
        public IProperty<T> CreateProperty<T>(Expression<Func<IProperty<T>>> field, Func<ManagementBaseObject, String, T> getter, Action<ManagementBaseObject, String, T> setter)
        {
            var result = new Property<T>(_managementBaseObject, field, getter, setter);
            OnPropertyAdding(field.GetName(), result);
            return result;
        }

        public IProperty<T> CreateEnumProperty<T>(Expression<Func<IProperty<T>>> field)
        {
            var result = new EnumProperty<T>(_managementBaseObject, field);
            OnPropertyAdding(field.GetName(), result);
            return result;
        }

        public IProperty<T> CreateWMIClassProperty<T>(Expression<Func<IProperty<T>>> field, Func<ManagementBaseObject, T> constructor) where T : WMIWin32Class
        {
            var result = new WMIClassProperty<T>(_managementBaseObject, field, constructor);
            OnPropertyAdding(field.GetName(), result);
            return result;
        }

        public IProperty<T[]> CreateWMIClassArrayProperty<T>(Expression<Func<IProperty<T[]>>> field, Func<ManagementBaseObject, T> constructor) where T : WMIWin32Class
        {
            var result = new WMIClassArrayProperty<T>(_managementBaseObject, field, constructor);
            OnPropertyAdding(field.GetName(), result);
            return result;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated name, so each name can be
        /// registered only once per provider.
        /// </summary>
        private void OnPropertyAdding<T>(String name, IProperty<T> property)
        {
            _propertiesMap.Add(name, property);
        }

        public ManagementBaseObject ManagementBaseObject
        {
            get
            {
                return _managementBaseObject;
            }
        }

        private readonly ManagementBaseObject _managementBaseObject;
        private readonly Dictionary<String, Object> _propertiesMap;

        /// <summary>
        /// The name is fixed at construction, and Value calls the getter or setter each time, so
        /// reads reflect the shared object's current state.
        /// </summary>
        private class Property<T> : IProperty<T>
        {
            /// <summary>
            /// The default getter unboxes, so the stored value must have exactly type T: a UInt32
            /// value read as Int32 throws InvalidCastException, and a null read as a value type
            /// throws NullReferenceException.
            /// </summary>
            public Property(ManagementBaseObject managementBaseObject, Expression<Func<IProperty<T>>> field)
                : this(managementBaseObject, field, (managementObject, fieldName) => (T) managementObject[fieldName], (managementObject, fieldName, value) => managementObject[fieldName] = value)
            {
            }

            public Property(ManagementBaseObject managementBaseObject, Expression<Func<IProperty<T>>> field, Func<ManagementBaseObject, String, T> getter, Action<ManagementBaseObject, String, T> setter)
            {
                _managementBaseObject = managementBaseObject;
                _name = field.GetName();
                _getter = getter;
                _setter = setter;
            }

            public override String ToString()
            {
                // Formats through Value, so each call reads the WMI object; a null value gives an
                // empty string.
                return String.Format("{0}", Value);
            }

            public T Value
            {
                get
                {
                    return _getter(_managementBaseObject, _name);
                }
                set
                {
                    _setter(_managementBaseObject, _name, value);
                }
            }

            private readonly ManagementBaseObject _managementBaseObject;

            private readonly String _name;

            private readonly Func<ManagementBaseObject, String, T> _getter;

            private readonly Action<ManagementBaseObject, String, T> _setter;
        }

        private sealed class EnumProperty<TEnumType> : Property<TEnumType>
        {
            public EnumProperty(ManagementBaseObject managementBaseObject, Expression<Func<IProperty<TEnumType>>> field)
                : base(managementBaseObject, field, GetValue, SetValue)
            {
            }

            private static TEnumType GetValue(ManagementBaseObject managementBaseObject, String name)
            {
                // Appending String.Empty turns the raw value into text and a null into an empty
                // string. Enum.Parse accepts member names and numbers, so a stored 3 becomes "3"
                // and then the member with value 3; an empty string throws ArgumentException.
                return (TEnumType) Enum.Parse(typeof(TEnumType), managementBaseObject[name] + String.Empty);
            }

            private static void SetValue(ManagementBaseObject managementBaseObject, String name, TEnumType value)
            {
                managementBaseObject[name] = value;
            }
        }

        private sealed class WMIClassProperty<TWMIClass>: Property<TWMIClass> where TWMIClass : WMIWin32Class
        {
            public WMIClassProperty(ManagementBaseObject managementBaseObject, Expression<Func<IProperty<TWMIClass>>> field, Func<ManagementBaseObject, TWMIClass> constructor)
                : base(managementBaseObject, field, new Getter(constructor).GetValue, SetValue)
            {
            }

            private sealed class Getter
            {
                public Getter(Func<ManagementBaseObject, TWMIClass> constructor)
                {
                    _constructor = constructor;
                }

                public TWMIClass GetValue(ManagementBaseObject managementBaseObject, String name)
                {
                    // Casts the stored value to ManagementBaseObject and passes it to the
                    // constructor delegate, so a new wrapper is built on every read.
                    return _constructor((ManagementBaseObject)managementBaseObject[name]);
                }

                private readonly Func<ManagementBaseObject, TWMIClass> _constructor;
            }

            private static void SetValue(ManagementBaseObject managementBaseObject, String name, TWMIClass value)
            {
                // Stores the wrapper's underlying object, reached through the private field that
                // this nested class can see, or null when the wrapper is null.
                managementBaseObject[name] = (ParameterizedObject) value != null ? value.Parameters._managementBaseObject : null;
            }
        }

        private sealed class WMIClassArrayProperty<TWMIClass> : Property<TWMIClass[]> where TWMIClass : WMIWin32Class
        {
            public WMIClassArrayProperty(ManagementBaseObject managementBaseObject, Expression<Func<IProperty<TWMIClass[]>>> field, Func<ManagementBaseObject, TWMIClass> constructor)
                : base(managementBaseObject, field, new Getter(constructor).GetValue, SetValue)
            {
            }

            private sealed class Getter
            {
                public Getter(Func<ManagementBaseObject, TWMIClass> constructor)
                {
                    _constructor = constructor;
                }

                public TWMIClass[] GetValue(ManagementBaseObject managementBaseObject, String name)
                {
                    var value = (ManagementBaseObject[]) managementBaseObject[name];
                    // A null array stays null; otherwise each element gets its own wrapper, so two
                    // reads return distinct arrays.
                    return value == null ? null : value.Select(baseObject => _constructor(baseObject)).ToArray();
                }

                private readonly Func<ManagementBaseObject, TWMIClass> _constructor;
            }

            private static void SetValue(ManagementBaseObject managementBaseObject, String name, TWMIClass[] value)
            {
                // Unwraps each element to its underlying object; a null element makes this throw
                // NullReferenceException.
                managementBaseObject[name] = value == null ? null : value.Select(wmiClass => wmiClass.Parameters.ManagementBaseObject).ToArray();
            }
        }
    }
}
