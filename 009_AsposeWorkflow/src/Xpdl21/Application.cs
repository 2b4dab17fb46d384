/*
 * The 2.1 application element, holding either formal parameters or an external reference, with
 * ChoiceType recording which. Item maps that choice to one of two XML child elements in both
 * directions. ResetParent also reparents each formal parameter.
 */
using System.Drawing.Design;
using System.Xml;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Elements;

namespace Aspose.Workflow.Xpdl21
{
    [XmlType("Application")]
    public class Application : Aspose.Workflow.Xpdl.Elements.WfmcApplication
    {
        [XmlElement("FormalParameters", typeof(FormalParameters))]
        [XmlElement("ExternalReference", typeof(Aspose.Workflow.Xpdl.Elements.ExternalReference))]
        public override object Item
        {
            get
            {
                if (ChoiceType == ChoiceTypeEnum.FormalParameters)
                {
                    FormalParameters parameters = null;
                    if (FormalParameters != null)
                    {
                        // A fresh collection owned by this application is built on every read, so
                        // adding to or removing from the returned collection does not change
                        // FormalParameters.
                        parameters = new FormalParameters(this);
                        parameters.AddRange(FormalParameters);
                    }
                    return parameters;
                }
                else
                    return this.SExternalReference;
            }
            set
            {
                if (value is FormalParameters)
                {
                    FormalParameters = (FormalParameter[])((FormalParameters)value).ToArray();
                    ChoiceType = ChoiceTypeEnum.FormalParameters;
                }
                else
                {
                    // Any value that is not FormalParameters, including null, selects the external
                    // reference branch. A value of any other type is stored as null.
                    ExternalReference = value as Aspose.Workflow.Xpdl.Elements.ExternalReference;
                    ChoiceType = ChoiceTypeEnum.ExternalReference;
                }
            }
        }

        public override void ResetParent(Aspose.Workflow.Xpdl.IParent parent)
        {
            base.ResetParent(parent);
            if (FormalParameters != null)
            {
                foreach (FormalParameter parameter in FormalParameters)
                {
                    parameter.ResetParent(parent);
                }

            }
        }
    }
}
