using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;

namespace Fenrario.Base.Persistence
{
    public static class SerializeHelper
    {

        /// <summary>
        /// Serializes an object using the data contract based xml.
        /// </summary>
        /// <param name="item">Object to serialize. The type is inferred by calling the object's GetType()</param>
        /// <param name="unknownTypes">Types that the serializer cannot infer from the returned object graph</param>
        /// <param name="type">Type to serialize the item as.</param>
        /// <returns>The serialized object, or null if the item could not be serialized.</returns>
        public static string ToDataContractXml(object item, IEnumerable<Type> unknownTypes = null, Type type = null)
        {
            if (type == null)
            {
                type = item.GetType();
            }

            if (!type.GetCustomAttributes(typeof(DataContractAttribute), true).Any())
            {
                // Cannot be parsed by data contract serializer.
                return null;
            }

            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlTextWriter streamWriter = new XmlTextWriter(stream, Encoding.UTF8))
                {
                    streamWriter.Namespaces = true;
                    streamWriter.Formatting = Formatting.Indented;
                    DataContractSerializer serializer;
                    if (unknownTypes != null)
                    {
                        serializer = new DataContractSerializer(type, unknownTypes);
                    }
                    else
                    {
                        serializer = new DataContractSerializer(type);
                    }

                    serializer.WriteObject(streamWriter, item);
                }

                return CleanUpXml(Encoding.UTF8.GetString(stream.ToArray()));
            }
        }

        public static string ToDataContractListXml(object item, IEnumerable<Type> unknownTypes = null, Type type = null)
        {
            if (type == null)
            {
                type = item.GetType();
            }

            if (!type.IsGenericType || !type.GetInterfaces().Any(ll => ll.Name.Equals("IList")) || !type.GenericTypeArguments[0].GetCustomAttributes(typeof(DataContractAttribute), true).Any())
            {
                // Cannot be parsed by data contract serializer.
                return null;
            }

            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlTextWriter streamWriter = new XmlTextWriter(stream, Encoding.UTF8))
                {
                    streamWriter.Namespaces = true;
                    streamWriter.Formatting = Formatting.Indented;
                    DataContractSerializer serializer;
                    if (unknownTypes != null)
                    {
                        serializer = new DataContractSerializer(type, unknownTypes);
                    }
                    else
                    {
                        serializer = new DataContractSerializer(type);
                    }

                    serializer.WriteObject(streamWriter, item);
                }

                return CleanUpXml(Encoding.UTF8.GetString(stream.ToArray()));
            }
        }

        /// <summary>
        /// Deserializes an xml string into a Type using the data contract xml deserializer.
        /// </summary>
        /// <typeparam name="T">The type of the object contained with the xml string.</typeparam>
        /// <param name="xml">The serialized xml string to deserialize.</param>
        /// <param name="unknownTypes">Types that the serializer cannot infer from the returned object graph</param>
        /// <returns>The xml deserialized as Type T.</returns>
        public static T FromDataContractXml<T>(string xml, IEnumerable<Type> unknownTypes = null)
        {
            Type type = typeof(T);

            if (!type.GetCustomAttributes(typeof(DataContractAttribute), true).Any())
            {
                return default(T);
            }

            using (StringReader stringReader = new StringReader(xml))
            {
                using (XmlReader streamReader = XmlReader.Create(stringReader, new XmlReaderSettingsProvider().Settings))
                {
                    DataContractSerializer serializer;
                    if (unknownTypes != null)
                    {
                        serializer = new DataContractSerializer(type, unknownTypes);
                    }
                    else
                    {
                        serializer = new DataContractSerializer(type);
                    }

                    return (T)serializer.ReadObject(streamReader);
                }
            }
        }


        public static IList<T> FromDataContractListXml<T>(string xml, IEnumerable<Type> unknownTypes = null)
        {
            Type subType = typeof(T);
            Type type = typeof(List<T>);

            if (!subType.GetCustomAttributes(typeof(DataContractAttribute), true).Any())
            {
                return new List<T>();
            }

            using (StringReader stringReader = new StringReader(xml))
            {
                using (XmlReader streamReader = XmlReader.Create(stringReader, new XmlReaderSettingsProvider().Settings))
                {
                    DataContractSerializer serializer;
                    if (unknownTypes != null)
                    {
                        serializer = new DataContractSerializer(type, unknownTypes);
                    }
                    else
                    {
                        serializer = new DataContractSerializer(type);
                    }

                    return (List<T>)serializer.ReadObject(streamReader);
                }
            }
        }

        public static object FromDataContractXml(Type type, string xml, IEnumerable<Type> unknownTypes = null)
        {
            return InvokeGenericMethod(typeof(SerializeHelper), "FromDataContractXml", null, type, new object[] { xml, unknownTypes });
        }

        public static object FromDataContractListXml(Type type, string xml, IEnumerable<Type> unknownTypes = null)
        {
            return InvokeGenericMethod(typeof(SerializeHelper), "FromDataContractListXml", null, type, new object[] { xml, unknownTypes });
        }


        /// <summary>
        /// Serializes an object using the xml serializer.
        /// </summary>
        /// <typeparam name="T">The type of the object contained with the xml string.</typeparam>
        /// <param name="item">The object to serialize.</param>
        /// <returns>The serialized object, or null if the item could not be serialized.</returns>
        public static string ToXml<T>(object item)
        {
            Type type = typeof(T);
            if (!type.IsSerializable)
            {
                // Cannot be parsed by serializer.
                return null;
            }

            using (MemoryStream stream = new MemoryStream())
            {
                using (var streamWriter = new XmlTextWriter(stream, Encoding.UTF8))
                {
                    var serializer = new XmlSerializer(type);
                    streamWriter.Namespaces = true;
                    streamWriter.Formatting = Formatting.Indented;
                    serializer.Serialize(streamWriter, item);
                }

                return CleanUpXml(Encoding.UTF8.GetString(stream.ToArray()));
            }
        }

        /// <summary>
        /// Serializes an object using the xml serializer.
        /// </summary>
        /// <param name="item">The object to serialize.</param>
        /// <returns>The serialized object, or null if the item could not be serialized.</returns>
        public static string ToXml(object item)
        {
            if (item == null)
            {
                return null;
            }

            Type type = item.GetType();
            if (!type.IsSerializable)
            {
                // Cannot be parsed by serializer.
                return null;
            }

            using (MemoryStream stream = new MemoryStream())
            {
                using (var streamWriter = new XmlTextWriter(stream, Encoding.UTF8))
                {
                    var serializer = new XmlSerializer(type);
                    streamWriter.Namespaces = true;
                    streamWriter.Formatting = Formatting.Indented;
                    serializer.Serialize(streamWriter, item);
                }

                return CleanUpXml(Encoding.UTF8.GetString(stream.ToArray()));
            }
        }

        /// <summary>
        /// Deserializes an xml string into a Type using the xml deserializer.
        /// </summary>
        /// <typeparam name="T">The type of the object contained with the xml string.</typeparam>
        /// <param name="xml">The serialized xml string to deserialize.</param>
        /// <returns>The xml deserialized as Type T.</returns>
        public static T FromXml<T>(string xml)
        {
            Type type = typeof(T);

            if (!type.IsSerializable)
            {
                return default(T);
            }

            using (StringReader stringReader = new StringReader(xml))
            {
                using (XmlReader streamReader = XmlReader.Create(stringReader, new XmlReaderSettingsProvider().Settings))
                {
                    XmlSerializer serializer = new XmlSerializer(type);
                    return (T)serializer.Deserialize(streamReader);
                }
            }

        }


        /// <summary>
        /// Deserializes an xml string into a Type using the xml deserializer.
        /// </summary>
        /// <param name="multiTypeList">The list of types of the object contained with the xml string.</param>
        /// <param name="xml">The serialized xml string to deserialize.</param>
        /// <returns>The xml deserialized as the first matching type.</returns>
        public static object FromXml(List<Type> multiTypeList, string xml)
        {
            if (multiTypeList.Any(t => !t.IsSerializable))
            {
                return null;
            }

            using (StringReader stringReader = new StringReader(xml))
            {
                using (XmlReader streamReader = XmlReader.Create(stringReader, new XmlReaderSettingsProvider().Settings))
                {
                    foreach (Type type in multiTypeList)
                    {
                        XmlSerializer serializer = new XmlSerializer(type);
                        if (serializer.CanDeserialize(streamReader))
                        {
                            return serializer.Deserialize(streamReader);
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 	Serializes an object using binary serializer.
        /// </summary>
        /// <param name = "item">The original object to serialize.</param>
        /// <returns>The byte representation of the serialized object. An empty array is returned if the given object cannot be serialized.</returns>
        public static byte[] ToBinary(object item)
        {
            using (var stream = new MemoryStream())
            {
                ToBinary(stream, item);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// 	Deserializes an object from a byte array using binary serializer.
        /// </summary>
        /// <param name = "binaryData">The data to deserialize.</param>
        /// <typeparam name="T">The type of the original object.</typeparam>
        /// <returns>A T object containing the deserialized data. Null is returned if the given object cannot be deserialized.</returns>
        public static T FromBinary<T>(byte[] binaryData)
        {
            using (var stream = new MemoryStream(binaryData))
            {
                return FromBinary<T>(stream);
            }
        }




        /// <summary>
        /// 	Serializes an object using the .NET data contract based xml serializer and stores the result in an xml file.
        /// </summary>
        /// <param name = "path">The path to the xml file.</param>
        /// <param name = "item">The object to serialize.</param>
        public static void ToDataContractXmlFile(string path, object item, IEnumerable<Type> unknownTypes = null)
        {
            using (var streamWriter = new StreamWriter(path))
            {
                streamWriter.Write(ToDataContractXml(item, unknownTypes));
            }
        }

        /// <summary>
        /// 	Deserializes an xml file into an .NET object using the .NET data contract based xml serializer.
        /// </summary>
        /// <param name = "path">The path to the xml file that will be deserialized.</param>
        /// <typeparam name="T">The type to deserialize the xml into.</typeparam>
        /// <returns>The deserialized object.</returns>
        public static T FromDataContractXmlFile<T>(string path, IEnumerable<Type> unknownTypes = null)
        {
            using (var streamReader = new StreamReader(path))
            {
                return FromDataContractXml<T>(streamReader.ReadToEnd(), unknownTypes);
            }
        }

        /// <summary>
        /// Serializes an object using the .NET xml serializer and stores the result in an xml file.
        /// </summary>
        /// <param name = "path">The path to the xml file.</param>
        /// <param name = "item">The object to serialize.</param>
        public static void ToXmlFile(string path, object item)
        {
            using (var streamWriter = new StreamWriter(path))
            {
                streamWriter.Write(ToXml(item));
            }
        }

        /// <summary>
        /// Deserializes an xml file into an .NET object using the .NET xml serializer.
        /// </summary>
        /// <param name = "path">The path to the xml file that will be deserialized.</param>
        /// <typeparam name="T">The type to deserialize the xml into.</typeparam>
        /// <returns>The deserialized object.</returns>
        public static T FromXmlFile<T>(string path)
        {
            using (var streamReader = new StreamReader(path))
            {
                return FromXml<T>(streamReader.ReadToEnd());
            }
        }


        /// <summary>
        /// 	Serializes an object using binary serializer and stores the result in a file.
        /// </summary>
        /// <param name = "path">Path to the file.</param>
        /// <param name = "item">The object to serialize.</param>
        public static void ToBinaryFile(string path, object item)
        {
            using (var stream = new FileStream(path, FileMode.OpenOrCreate))
            {
                ToBinary(stream, item);
            }
        }

        /// <summary>
        /// 	Deserializes an object from a file using binary serializer
        /// </summary>
        /// <param name = "path">Path to the file.</param>
        /// <typeparam name="T">The expected type of the serialized object.</typeparam>
        /// <returns>A T object containing the deserialized data.</returns>
        public static T FromBinaryFile<T>(string path)
        {
            using (var stream = new FileStream(path, FileMode.OpenOrCreate))
            {
                return FromBinary<T>(stream);
            }
        }

        public static string GetXmlFromResource(string filename, Assembly assembly)
        {
            string xml = string.Empty;
            using (Stream stream = assembly.GetManifestResourceStream(filename))
            {
                if (stream != null)
                {
                    using (StreamReader streamReader = new StreamReader(stream))
                    {
                        xml = streamReader.ReadToEnd();
                    }
                }
            }
            return xml;
        }

        private static string CleanUpXml(string xml)
        {
            // Find the proper start of the xml document by looking for the first '<' occurence and the last '>' occurrence
            int start = xml.IndexOf(Convert.ToChar(60));
            int length = xml.LastIndexOf(Convert.ToChar(62)) - start + 1;
            return xml.Substring(start, length);
        }

        private static void ToBinary(Stream stream, object item)
        {
            if (!item.GetType().IsSerializable)
            {
                return;
            }

            var formatter = new BinaryFormatter();
            formatter.Serialize(stream, item);
        }

        public static T FromBinary<T>(Stream stream)
        {
            if (!typeof(T).IsSerializable)
            {
                return default(T);
            }

            var formatter = new BinaryFormatter();
            formatter.Binder = new ExpectedTypesBinder(typeof(T));
            return (T)formatter.Deserialize(stream);
        }

        public static object InvokeGenericMethod(Type classType, string methodName, object classInstance, Type genericParameterType, object[] parameters = null)
        {
            MethodInfo methodToInvoke = null;

            MemberInfo[] methods = classType.GetMember(methodName, MemberTypes.Method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);

            if (methods.Length > 1)
            {
                int paramLength = (parameters == null) ? 0 : parameters.Length;
                foreach (MethodInfo info in methods)
                {
                    if (info.GetParameters().Length == paramLength)
                    {
                        methodToInvoke = info;
                        break;
                    }
                }
            }
            else if (methods.Length == 1)
            {
                methodToInvoke = methods[0] as MethodInfo;
            }

            return methodToInvoke.MakeGenericMethod(genericParameterType).Invoke(classInstance, parameters);
        }

        /// <summary>
        /// Lets the binary serializer build only the types that the expected type holds in its serialized fields.
        /// </summary>
        private sealed class ExpectedTypesBinder : SerializationBinder
        {
            private readonly HashSet<Type> _expectedTypes = new HashSet<Type>();

            public ExpectedTypesBinder(Type type)
            {
                AddExpectedType(type);
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !_expectedTypes.Contains(type))
                {
                    throw new SerializationException("Type " + typeName + " is not expected in the serialized data.");
                }

                return type;
            }

            private void AddExpectedType(Type type)
            {
                if (!_expectedTypes.Add(type))
                {
                    return;
                }

                if (type.HasElementType)
                {
                    AddExpectedType(type.GetElementType());
                }

                foreach (Type argument in type.GetGenericArguments())
                {
                    AddExpectedType(argument);
                }

                for (Type declaringType = type; declaringType != null; declaringType = declaringType.BaseType)
                {
                    foreach (FieldInfo field in declaringType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!field.IsNotSerialized)
                        {
                            AddExpectedType(field.FieldType);
                        }
                    }
                }
            }
        }

    }


    /// <summary>
    ///  Projects all of our Projects that are using XmlSerializer for deserializing
    ///  Release install files and localized writeable files should not have any external
    ///  schema/doctype associated with these xml/xsd files. This class is used globally
    ///  to suppress external schemas and prohibit running any xml that has schema external
    ///  references. If you want to resolve/include those external schemas then set the
    ///  appropriate properties accordingly.
    /// </summary>
    /// <example>
    /// example usage: XmlReaderSettings setting = new XmlReaderSettingsProvider().Settings;
    /// </example>
    public class XmlReaderSettingsProvider
    {
        public XmlReaderSettings Settings = new XmlReaderSettings
                                                {
                                                    DtdProcessing = DtdProcessing.Ignore,
                                                    ProhibitDtd = true,
                                                    XmlResolver = null
                                                };
    }
}
