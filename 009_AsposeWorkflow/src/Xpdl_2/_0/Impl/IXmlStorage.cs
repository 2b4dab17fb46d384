/*
 * Contract for types that read and write themselves under a given XML node.
 */
namespace Xpdl_2._0.Impl
{
	public interface IXmlStorage
	{
		void ReadXml( System.Xml.XmlNode parent );
		void WriteXml( System.Xml.XmlNode parent );
	}
}
