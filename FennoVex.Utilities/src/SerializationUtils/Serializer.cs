using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace FennoVex.Utilities.SerializationUtils
{
    /// <summary>
    /// Writes and reads objects as XML files with XmlSerializer.
    /// </summary>
    public static class Serializer
    {
        public static void SerializeXml(object oSerializationObject, string path)
        {
            XmlSerializer serializer = new XmlSerializer(oSerializationObject.GetType());
            using (StreamWriter writer = new StreamWriter(path))
            {
                serializer.Serialize(writer, oSerializationObject);
            }
        }

        /// <summary>
        /// With catchExceptions a failed read gives null instead of throwing. With
        /// useCanDeserializeToCheck a file whose root does not fit the type gives null.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string path, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(oSerializationClass);
                using (XmlReader reader = XmlReader.Create(path))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                        return null;
                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception)
            {
                if (!catchExceptions)
                    throw;
            }
            return null;
        }
    }
}
