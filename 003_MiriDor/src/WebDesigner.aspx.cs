/*
 * When a request carries a "PackageContent" value, the text is UTF-8 encoded and parsed into a
 * Package. The package is kept in the session under "currPackage", and its bytes are stored by
 * package id through DataGateway.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Text;

namespace MiriDor
{
    public partial class _Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Request.Params merges the query string, form fields, cookies and server variables,
            // so the content can arrive by any of them.
            if (Request != null && Request.Params["PackageContent"] != null)
            {
                string content = Request.Params["PackageContent"];
                byte[] packageBytes = Encoding.UTF8.GetBytes(content);
                Aspose.Workflow.Xpdl.Elements.Package package = 
                    WebDesignerBL.XPDLFactories.PackageFactory.Create(packageBytes).CreatePackage(packageBytes);
                Session["currPackage"] = package;
                WebDesignerBL.DataGateway.Instance.UpdateXPDLContent(package.Id, packageBytes);
                
            }
        }
    }
}
