/*
 * Holds a whole XML document in memory, loaded from the file if it exists or else started as an
 * empty root element. Save serializes an object under its table name, removes any element of that
 * name with the same Id child and appends the new one; Select deserializes every element of a
 * type's table name. Save and Delete only mark the document changed, and Dispose writes it back,
 * so nothing reaches the file until the persister is disposed.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using TellaLin.Dao.Core;

namespace PrilaVia.Data.Xml
{
    /// <summary>
    /// Keeps objects in an XML file: under the root element, one element an object, named after its
    /// table and holding its XML serialization. The file is written when the persister is disposed.
    /// </summary>
    public class XmlPersister : IPersister
    {
        private readonly string xmlFile;
        private readonly XDocument document;
        private bool changed;

        public XmlPersister(string rootName, string xmlFile)
        {
            this.xmlFile = xmlFile.Replace('\\', Path.DirectorySeparatorChar);
            document = File.Exists(this.xmlFile) ? XDocument.Load(this.xmlFile) : new XDocument(new XElement(rootName));
        }

        public void Save(object item)
        {
            string table = TableAttribute.NameOf(item.GetType());
            // The object is serialized into a separate document first so its root element can then
            // be added to the main one.
            XDocument element = new XDocument();
            using (XmlWriter writer = element.CreateWriter())
                new XmlSerializer(item.GetType(), new XmlRootAttribute(table)).Serialize(writer, item);
            // An object that isn't an IEntity gets a new Guid, which matches no element, so each
            // save of it adds another element.
            Guid id = item is IEntity ? ((IEntity)item).Id : Guid.NewGuid();
            // An element is replaced only when its Id child text equals the Guid's string form,
            // which is how XmlSerializer writes a Guid.
            Elements(item.GetType()).Where(e => (string)e.Element("Id") == id.ToString()).Remove();
            document.Root.Add(element.Root);
            changed = true;
        }

        public IList Select(Type type, object criteria, IObjectFactory factory)
        {
            XmlSerializer serializer = new XmlSerializer(type, new XmlRootAttribute(TableAttribute.NameOf(type)));
            ArrayList result = new ArrayList();
            foreach (XElement element in Elements(type))
            {
                using (XmlReader reader = element.CreateReader())
                    result.Add(serializer.Deserialize(reader));
            }
            return result;
        }

        public int Delete(Type type, object criteria)
        {
            // Counted before removing, since the elements are gone afterwards.
            int count = Elements(type).Count();
            Elements(type).Remove();
            changed = true;
            return count;
        }

        public void Dispose()
        {
            // A document that was only read isn't written, so the file stays as it was.
            if (!changed)
                return;
            string folder = Path.GetDirectoryName(Path.GetFullPath(xmlFile));
            Directory.CreateDirectory(folder);
            document.Save(xmlFile);
            changed = false;
        }

        private System.Collections.Generic.IEnumerable<XElement> Elements(Type type)
        {
            // ToList takes a snapshot, so callers can remove elements while going through the
            // result.
            return document.Root.Elements(TableAttribute.NameOf(type)).ToList();
        }
    }
}
