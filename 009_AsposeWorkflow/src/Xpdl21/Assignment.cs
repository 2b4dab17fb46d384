/*
 * A 2.1 assignment of an expression to a target, with an AssignTime attribute. The constructor
 * creates a new ExpressionType, so Expression starts out non-null.
 */
using System;
using System.Reflection;
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl21
{
    public class Assignment : ChildElementImpl
    {
        private string _target;
        private ExpressionType _expType;
        private AssignTimeEnum _assignTime;
        public Assignment()
        {
            _expType = new ExpressionType();
        }
        [System.Xml.Serialization.XmlElement("Target")]
        public string Target
        {
            get { return (string)GetFieldValue("_target"); }
            set { SetFieldValue("_target", value); }
        }

        [System.Xml.Serialization.XmlElement("Expression")]
        public ExpressionType Expression
        {
            get { return (ExpressionType)GetFieldValue("_expType"); }
            set { SetFieldValue("_expType", value); }
        }

        [System.Xml.Serialization.XmlAttribute("AssignTime")]
        public AssignTimeEnum AssignTime
        {
            get { return (AssignTimeEnum)GetFieldValue("_assignTime"); }
            set { SetFieldValue("_assignTime", value); }
        }

        protected override void ReadAttribute(string value, PropertyInfo prop)
        {
            // Every attribute is parsed as AssignTimeEnum whatever prop names, which fits because
            // AssignTime is the only attribute here. Enum.Parse is case-sensitive and throws
            // ArgumentException on unknown text.
            prop.SetValue(this, Enum.Parse(typeof(AssignTimeEnum), value), null);
        }

        public override string ToString()
        {
            // Returns null when no target is set.
            return _target;
        }
    }
}
