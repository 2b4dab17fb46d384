/*
 * Handles XPDL 2.1 packages with the library's Xpdl21 types, parsing through XmlDocument and
 * ReadXml and writing through WriteXml instead of XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Aspose.Workflow.Xpdl.Elements;

namespace WebDesignerBL.XPDLFactories
{
    public class PackageFactory2 : PackageFactory
    {
        public override Package CreatePackage(byte[] xpdlContent)
        {
            string xpdlString = System.Text.Encoding.UTF8.GetString(xpdlContent);
            // Drops a single leading character, such as a decoded byte-order mark U+FEFF, so
            // LoadXml sees the document start at '<'.
            if (xpdlString[0] != '<')
                xpdlString = xpdlString.Remove(0, 1);

            Aspose.Workflow.Xpdl21.Package package = new Aspose.Workflow.Xpdl21.Package();
            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
            // With no resolver, external entities are not loaded.
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(xpdlString);
            package.ReadXml(xmlDocument.DocumentElement);
            package.Normalize();
            return package;
        }

        public override FormalParameter CreateFormalParameter()
        {
            return new Aspose.Workflow.Xpdl21.FormalParameter();
        }

        public override byte[] TransformPackageToBytes(Package package)
        {
            // The cast throws InvalidCastException unless the package is an Xpdl21.Package, such
            // as one returned by this class's CreatePackage.
            Aspose.Workflow.Xpdl21.Package package2 = (Aspose.Workflow.Xpdl21.Package)package;
            System.Xml.XmlImplementation xmlImp = new System.Xml.XmlImplementation();
            System.Xml.XmlDocument xmlDocument = xmlImp.CreateDocument();
            package2.WriteXml(xmlDocument);
            // Encoding.UTF8.GetBytes writes no byte-order mark, so the output begins directly with
            // the markup.
            return Encoding.UTF8.GetBytes(xmlDocument.OuterXml);
        }
    }
}
