/*
 * Maps a condition for XmlSerializer: repeated Xpression child elements, the element's own text
 * and its Type attribute.
 */
using System;
using Aspose.Workflow.Xpdl.Impl ;
using System.Xml.Serialization;
namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// Summary description for Condition.
	/// </summary>
  public class Condition{
    [XmlElement("Xpression")]
    public Xpression[] Xpressions;
    [XmlText]
    public string Text;
    [XmlAttribute]
    public ConditionTypeEnum Type;
  }

  public class Xpression{
    [XmlText]
    public string Text;
  }
}
