/*
 * Converts lists of Directory entities to and from an XML envelope. EntitiesToXml stores each
 * entity's data-contract XML as escaped text in a record element under root. AddVersion stamps a
 * version attribute on that root, GetVersion reads it back, and XmlToEntities unwraps each record
 * and deserializes it. The string produced from EntitiesToXml is the input the other three methods
 * expect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace GALBERIX.DrugBenefit.Entities
{
    using System.Runtime.Serialization;

    public class EntityXmlConversion
    {
        public static XmlDocument EntitiesToXml(List<Directory> elements, Type realType)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("root");
            document.AppendChild(root);

            foreach (Directory element in elements)
            {
                XmlElement record = document.CreateElement("record");
                // realType is the contract every element is written as; an element of a type the
                // serializer does not know makes WriteObject throw.
                var serializer = new DataContractSerializer(realType);
                using (var stream = new MemoryStream())
                using (var reader = new StreamReader(stream))
                {
                    serializer.WriteObject(stream, element);
                    // Rewind before reading; otherwise the reader starts at the end and returns an
                    // empty string.
                    stream.Position = 0;
                    // InnerText escapes the markup, so the record holds the entity XML as text
                    // rather than as child elements, and XmlToEntities reads it back through
                    // InnerText.
                    record.InnerText = reader.ReadToEnd();
                }
                document.DocumentElement.AppendChild(record);
            }
            return document;
        }

        public static XmlDocument AddVersion(Int32 version, String xml)
        {
            XmlDocument document = new XmlDocument();
            // With no resolver, external DTDs or entities referenced by the incoming string are
            // not fetched.
            document.XmlResolver = null;
            document.InnerXml = xml;
            XmlAttribute versionAttribute = document.CreateAttribute("version");
            versionAttribute.InnerText = version.ToString();
            document.DocumentElement.Attributes.Append(versionAttribute);
            return document;
        }

        public static Int32 GetVersion(String xml)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.InnerXml = xml;
            if (document.DocumentElement.Attributes["version"] != null)
            {
                // Int32.Parse throws FormatException if the attribute is not a whole number. A
                // missing attribute skips this and reaches the exception below.
                return Int32.Parse(document.DocumentElement.Attributes["version"].InnerText);
            }
            throw new Exception("Версия отсутствует");
        }

        public static List<Directory> XmlToEntities(Type directoryType, String xml)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.InnerXml = xml;
            var result = new List<Directory>();

            // Every child of the root is treated as a record, so an empty root yields an empty
            // list.
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                using (var stream = new MemoryStream())
                using (var writer = new StreamWriter(stream))
                {
                    writer.Write(node.InnerText);
                    // Flush before rewinding, so the buffered text is in the stream when
                    // ReadObject reads it.
                    writer.Flush();
                    var serializer = new DataContractSerializer(directoryType);
                    stream.Position = 0;
                    var entity = (Directory)serializer.ReadObject(stream);
                    result.Add(entity);
                }
            }
            return result;
        }
    }
}
