/*
 * Saves an object to an XML file and loads it back with an XmlSerializer for T, so both calls must
 * use the same type. Serialize overwrites any file at path, and indent changes only the layout.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace BLSoft
{
    public static class XmlHelper
    {
        public static void Serialize<T>(T value, string path, bool indent)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = indent;
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
            }
        }

        public static T Deserialize<T>(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }
}
