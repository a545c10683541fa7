/*
 * Converts objects to and from XML strings with XmlSerializer, and makes deep copies by
 * serializing and then deserializing. Serialize writes the runtime type without an XML
 * declaration. Every Deserialize overload goes through the two-argument form, which either uses T
 * directly or searches all loaded assemblies for a concrete subtype that accepts the root element.
 * Clone feeds Serialize into the exception-wrapping Deserialize, so a copy carries only what
 * XmlSerializer writes and reads.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using BranoMex.Common.Exceptions;

namespace BranoMex.Common.Extensions
{
    public static class Serializer
    {
        /// <summary>
        /// Serializes an object.
        /// Use it for MyObject as follows:
        /// var strBuilderSerialized = myObject.Serialize();
        /// </summary>
        /// <returns>
        /// The serialized Object.
        /// </returns>
        public static string Serialize<T>(this T instance)
        {
            if (instance == null) return null;

            var stringBuilder = new StringBuilder();
            var writerSettings = new XmlWriterSettings
            {
                OmitXmlDeclaration = true
            };

            using (var writer = XmlWriter.Create(stringBuilder, writerSettings))
            {
                // Uses the runtime type rather than T, so a derived instance passed as its base
                // type is written with its own members.
                var serializer = new XmlSerializer(instance.GetType());
                serializer.Serialize(writer, instance);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        ///  Deserializes an xml string to an object
        /// </summary>
        public static T Deserialize<T>(this string xml, bool checkInheritence)
        {
            T instance = default(T);

            // Null, empty or whitespace input yields default(T) without throwing.
            if (string.IsNullOrWhiteSpace(xml)) return instance;

            using (var reader = XmlReader.Create(new StringReader(xml)))
            {
                if (checkInheritence)
                {
                    // The candidates are non-generic classes assignable to T, taken from every
                    // assembly loaded in the domain in load order. The first candidate whose
                    // serializer can read the current root element wins; if none can, the result
                    // stays default(T).
                    var types =
                        AppDomain.CurrentDomain.GetAssemblies()
                            .SelectMany(s => s.GetLoadableTypes())
                            .Where(t => typeof(T).IsAssignableFrom(t) && t.IsClass && !t.IsGenericType).ToArray();
                    foreach (var type in types)
                    {

                        var serializer = new XmlSerializer(type);
                        if (!serializer.CanDeserialize(reader))
                        {
                            continue;
                        }

                        instance = (T)serializer.Deserialize(reader);
                        break;
                    }
                }
                else
                {
                    var serializer = new XmlSerializer(typeof(T));
                    // A root element that does not match T gives default(T) rather than an
                    // exception.
                    if (serializer.CanDeserialize(reader))
                    {
                        instance = (T)serializer.Deserialize(reader);
                    }
                }

            }
            return instance;
        }

        public static T Deserialize<T>(this string xml)
        {
            try
            {
                return Deserialize<T>(xml, false);
            }
            catch (Exception ex)
            {
                // Any failure, including malformed XML, surfaces as a DeserializationException
                // with the original exception as its inner exception.
                throw new DeserializationException("Xml object can not be deserialized properly", ex);
            }
        }

        public static T Deserialize<T>(this string xml, Action<object, string> fixNullValues)
        {
            // Exceptions are not wrapped here, and the callback receives the result even when it
            // is default(T).
            var result = Deserialize<T>(xml, false);
            fixNullValues(result, xml);
            return result;
        }

        /// <summary>
        /// This method deep clone an object instance.
        /// The object and all data that it holds are cloned, not only the reference.
        /// </summary>
        /// <returns>
        /// The clone of an object
        /// </returns>
        public static T Clone<T>(this T source)
        {
            // Types are matched by simple name only, so a type with either name in any namespace
            // is refused. This check and the [Serializable] check run before the null check, so an
            // unsupported T throws even for a null source.
            if (typeof(T).Name.EqualsOrdinalIgnoreCase("SettingsDataEntry") ||
                typeof(T).Name.EqualsOrdinalIgnoreCase("SettingsDataEntry2"))
            {
                throw new ArgumentOutOfRangeException(nameof(source), "Please use SettingsExtensions.CloneSettings<T> methods for these type of objects.");
            }

            if (!typeof(T).IsSerializable)
            {
                throw new ArgumentException("The type must be serializable.", "source");
            }

            if (source == null) return default(T);

            return Deserialize<T>(Serialize<T>(source));
        }
    }
}
