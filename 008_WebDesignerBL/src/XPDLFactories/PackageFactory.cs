/*
 * Turns XPDL bytes into a Package and back with XmlSerializer, and decides which factory handles a
 * document. Create scans the raw XML to choose this base class or PackageFactory2, whose overrides
 * handle the 2.1 model. Callers keep the returned instance for both reading and writing so the
 * format stays consistent.
 */
using System;
using Aspose.Workflow.Xpdl.Elements;
using System.Xml.Serialization;
using System.IO;

namespace WebDesignerBL.XPDLFactories
{
    public class PackageFactory
    {
        public virtual Package CreatePackage(byte[] xpdlContent)
        {
            Package package = null;
            XmlSerializer serializer = new XmlSerializer(typeof(Package));
            MemoryStream stream = new MemoryStream(xpdlContent);
            using (StreamReader sr = new StreamReader(stream))
            {
                package = serializer.Deserialize(sr) as Package;
            }
            // The as cast yields null when the deserialized object is not a Package; Normalize
            // runs only on a real one, and null is returned as is.
            if (package != null)
            {
                package.Normalize();
            }
            return package;
        }

        public virtual FormalParameter CreateFormalParameter()
        { 
            return new FormalParameter();
        }

        public virtual byte[] TransformPackageToBytes(Package package)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Package));
            MemoryStream stream = new MemoryStream();
            // Disposing the writer flushes it into the stream before ToArray, which still works on
            // a closed MemoryStream.
            using (StreamWriter sw = new StreamWriter(stream))
            {
                serializer.Serialize(sw, package);
            }
            return stream.ToArray();
        }

        /// <summary>
        /// A recognised xmlns on the Package element decides at once; otherwise the scan goes on to
        /// an XPDLVersion element of 2.1, and throws when neither is found.
        /// </summary>
        public static PackageFactory Create(byte[] xpdlContent)
        {
            MemoryStream stream = new MemoryStream(xpdlContent);
            System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(stream);
            // With no resolver, DTDs and external entities are not fetched during the scan.
            reader.XmlResolver = null;

            while (reader.Read())
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == "Package")
                {
                    while (reader.MoveToNextAttribute())
                    {
                        if (reader.Name == "xmlns")
                        {
                            // This is a substring match, so for example any namespace containing
                            // XPDL2.1 returns PackageFactory2.
                            if (reader.Value.Contains("XPDL1.0"))
                                return new PackageFactory();
                            if (reader.Value.Contains("XPDL2.1"))
                                return new PackageFactory2();
                            // Only the first xmlns attribute is checked. An unrecognised one ends
                            // the attribute scan, but reading continues, so a later XPDLVersion
                            // element can still decide.
                            break;
                        }
                    }
                }

                if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == "XPDLVersion")
                {
                    // Read moves to the element's text node, whose value must equal 2.1 exactly;
                    // surrounding whitespace prevents a match.
                    if (reader.Read())
                    {
                        if (reader.Value == "2.1")
                            return new PackageFactory2();
                    }
                }
            }
            throw new ArgumentException("Invalid XPDL version");
        }

    }
}
