/*
 * Standard loop settings: a condition kept both as an attribute and as a child element, a maximum
 * count, and whether the test runs before or after each pass. Both constructors start with a new
 * condition element, and ReadAttribute converts attribute text to the property types.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl21.Loop
{
	public class LoopStandard : LoopBase
	{
		private string _loopCondition;
		private int _loopMaximum;
		private TestTimeEnum _testTime;
		private LoopCondition _expCondition;

		public LoopStandard()
		{
			_expCondition = new LoopCondition();
		}

		public LoopStandard(object obj)
		{
			_expCondition = new LoopCondition();
		}
		[ XmlAttribute("LoopCondition")]
		public string LoopCondition
		{
			get {return (string)GetFieldValue("_loopCondition");}
			set	{SetFieldValue("_loopCondition", value);}
		}

		[ XmlAttribute("LoopMaximum")]
		public int LoopMaximum
		{
			get {return (int)GetFieldValue("_loopMaximum");}
			set	{SetFieldValue("_loopMaximum", value);}
		}

		public enum TestTimeEnum{Before, After}
		[ XmlAttribute("TestTime")]
		public TestTimeEnum TestTime
		{
			get {return (TestTimeEnum)GetFieldValue("_testTime");}
			set	{SetFieldValue("_testTime", value);}
		}

		[ XmlElement("LoopCondition")]
		public LoopCondition ExpCondition
		{
			// A missing condition yields a fresh LoopCondition that is not stored, so any changes
			// made to it are lost.
			get {return (LoopCondition)GetFieldValue("_expCondition")??new LoopCondition();}
			set	{SetFieldValue("_expCondition", value);}
		}

		protected override void ReadAttribute( string value, PropertyInfo prop )
		{
			if(prop.Name == "TestTime")
				prop.SetValue(this, Enum.Parse(typeof(TestTimeEnum), value), null);
			else if (prop.Name == "LoopMaximum")
				prop.SetValue(this, Convert.ToInt32(value), null);
			else if (prop.PropertyType == typeof(string))
				prop.SetValue(this, value, null);
		}
	
		public override void Normalize()
		{
			// The compare ignores case, so "x < 3" and "X < 3" match, and two nulls also compare
			// equal. In each case the attribute is left empty.
			if(string.Compare(LoopCondition, ExpCondition.Text, true)==0)
			{
				LoopCondition = string.Empty;
			}
		
		}
	}
}
