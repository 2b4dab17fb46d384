using System;
using Aspose.Workflow.Xpdl.Elements;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Impl;
namespace Aspose.Workflow.Xpdl21
{
	/// <summary>
	/// Summary description for Script.
	/// </summary>
    [XmlRoot(Namespace = "http://www.wfmc.org/2008/XPDL2.1", IsNullable = false)]
    [XmlType(Namespace = "http://www.wfmc.org/2008/XPDL2.1")]
    public class Script : Aspose.Workflow.Xpdl.Elements.Script
	{
		private string Text_;

        [XmlAttribute("Type")]
        public override string TypeString
        {
            get
            {
                // Writes the enum name, which is read back as the "text/..." forms are.
                return Enum.GetName(typeof(ScriptTypeEnum), Type);
            }
            set
            {
                // The "text/..." forms match case-insensitively, an enum name exactly. An
                // unrecognized value leaves Type unchanged.
                if (string.Compare(value, "text/vb", true) == 0)
                    Type = ScriptTypeEnum.VB;
                else if (string.Compare(value, "text/js", true) == 0)
                    Type = ScriptTypeEnum.JS;
                else if (string.Compare(value, "text/cs", true) == 0)
                    Type = ScriptTypeEnum.CS;
                else if (value != null && Enum.IsDefined(typeof(ScriptTypeEnum), value))
                    Type = (ScriptTypeEnum) Enum.Parse(typeof(ScriptTypeEnum), value);
            }
        }

        [XmlText]
		public string Text
		{ 
			get { return Text_; }
			set { Text_ = value; }
		}

		public Script()
		{}
	}
}
