/*
 * XPDL 1.0 script element. The script type is fixed to VB on both reading and writing, the version
 * is kept as given, and the grammar attribute falls back to a default URI.
 */
using System;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Impl;
namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// Summary description for Script.
	/// </summary>
    [XmlRoot(Namespace = "http://www.wfmc.org/2002/XPDL1.0", IsNullable = false)]
    [XmlType(Namespace = "http://www.wfmc.org/2002/XPDL1.0")]
    public class Script : BaseElementImpl
	{
		/// <summary>
		/// Not serialized itself, because TypeString carries it; until TypeString is set it holds
		/// the enum's default value.
		/// </summary>
		[XmlIgnoreAttribute()] 
		public ScriptTypeEnum Type;

        protected string grammar_ = "http://www.microsoft.com";
        string Version_;
		
		/// <summary>
		/// Always writes "VB" whatever Type holds, and reading any value, even null, sets Type to
		/// VB; the 2.1 Script overrides this.
		/// </summary>
		[XmlAttribute("Type")] 
		public virtual string TypeString
		{
			get
			{
				return "VB";
			}
			set
			{
                Type = ScriptTypeEnum.VB;
			}
		}

        [XmlAttribute]
        public virtual string Version
        {
            get
            {
                return Version_;
            }
            set
            {
                Version_ = value;
            }
        }

        [XmlAttribute(DataType = "anyURI")]
        public virtual string Grammar
        {
            get
            {
                return grammar_;
            }
            // A null, empty or whitespace-only grammar is replaced by the default.
            set
            {
                if (value == null || value.Trim().Length == 0)
                {
                    grammar_ = "http://www.microsoft.com";
                }
                else
                {
                    grammar_ = value;
                }
            }
        }

		public Script()
		{}
	}
}
