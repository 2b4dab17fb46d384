using System;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using SilverlightGraph.DataLogic;
using SilverlightGraph.Presentation.Controller;
using WebDesignerBL.XPDLFactories;

namespace SilverlightGraph
{
    /// <summary>
    /// Shows the process that the designer page hands over in its hidden blocks: pkgContent holds
    /// the package (base64 XPDL 1.0 or 2.1) and procId the process. Save posts the package back
    /// to the page as the form field PackageContent.
    /// </summary>
    public partial class MainPage : UserControl
    {
        private readonly EditorMediator _mediator;
        private readonly PackageFactory _packageFactory;

        public MainPage()
        {
            InitializeComponent();
            HtmlDocument page = HtmlPage.Document;
            byte[] xpdl = Convert.FromBase64String((string)page.GetElementById("pkgContent").GetProperty("innerHTML"));
            // The page writes its blocks indented, so the id comes with white space around it.
            string procId = ((string)page.GetElementById("procId").GetProperty("innerHTML")).Trim();

            // The factory is picked from the document, as the designer picks it.
            _packageFactory = PackageFactory.Create(xpdl);
            _mediator = new EditorMediator(mainCanvas, toolCanvas);
            _mediator.ProcessFactory = new ProcessFactory(_packageFactory.CreatePackage(xpdl), procId, _mediator.ShapeFactory);
            _mediator.MainPaine = new Pane(_mediator);
            _mediator.ToolbarPane = new ToolbarPane(_mediator);
            _mediator.ToolbarPane.LoadTools();
            _mediator.MainPaine.AddSubjectRange(_mediator.ProcessFactory.GetSubjects());
            _mediator.MainPaine.Refresh();
            DataContext = _mediator.MainPaine;
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            _mediator.MainPaine.Delete();
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            _mediator.MainPaine.Edit();
        }

        /// <summary>
        /// The package goes as raw XPDL text, which is what the page reads from PackageContent.
        /// WebUtility encodes it at any length, where Uri.EscapeDataString stops at 65,520 characters.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            string xpdl = Encoding.UTF8.GetString(_packageFactory.TransformPackageToBytes(_mediator.ProcessFactory.Package));
            var client = new WebClient();
            client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
            client.UploadStringAsync(HtmlPage.Document.DocumentUri, "POST", "PackageContent=" + WebUtility.UrlEncode(xpdl));
        }
    }
}
