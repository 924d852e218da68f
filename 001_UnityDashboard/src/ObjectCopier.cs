using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace UnityDashboard
{
    public static class ObjectCopier
    {
        /// <summary>
        /// A deep copy: values and strings as they are; [Serializable] classes through the binary
        /// formatter; lists and other classes (or a [Serializable] one the formatter cannot take)
        /// through XmlSerializer, which copies the public read/write members.
        /// </summary>
        public static T Copy<T>(this T source)
        {
            if (source == null || typeof(T).IsValueType || source is string)
                return source;
            if (typeof(T).IsSerializable && !typeof(T).IsGenericType)
            {
                try
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        BinaryFormatter formatter = new BinaryFormatter();
                        formatter.Serialize(stream, source);
                        stream.Position = 0;
                        return (T)formatter.Deserialize(stream);
                    }
                }
                catch (SerializationException ex)
                {
                    WallBoardApp.LogException("ObjectCopier", "Copy " + typeof(T).Name, ex);
                }
            }
            using (MemoryStream stream = new MemoryStream())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(stream, source);
                stream.Position = 0;
                return (T)serializer.Deserialize(stream);
            }
        }
    }
}
