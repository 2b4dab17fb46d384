using System.Windows;
using System.Windows.Controls;

namespace SilverlightGraph.UI
{
    /// <summary>
    /// Edits the text of an XPDL 2.1 expression. Every change of the text sets Expression to a new
    /// expression that keeps the old one's script type, version and grammar, so that a two-way
    /// binding hands it back to its source.
    /// </summary>
    public partial class ExpressionType : UserControl
    {
        public static readonly DependencyProperty ExpressionProperty = DependencyProperty.Register(
            "Expression", typeof(Aspose.Workflow.Xpdl21.ExpressionType), typeof(ExpressionType),
            new PropertyMetadata(null, OnExpressionChanged));

        public ExpressionType()
        {
            InitializeComponent();
        }

        public Aspose.Workflow.Xpdl21.ExpressionType Expression
        {
            get { return (Aspose.Workflow.Xpdl21.ExpressionType)GetValue(ExpressionProperty); }
            set { SetValue(ExpressionProperty, value); }
        }

        private static void OnExpressionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (ExpressionType)d;
            var expression = (Aspose.Workflow.Xpdl21.ExpressionType)e.NewValue;
            string text = expression != null && expression.Text != null ? expression.Text : string.Empty;
            if (control.txtText.Text != text)
                control.txtText.Text = text;
        }

        private void txtText_TextChanged(object sender, TextChangedEventArgs e)
        {
            var old = Expression ?? new Aspose.Workflow.Xpdl21.ExpressionType();
            if ((old.Text ?? string.Empty) != txtText.Text)
                Expression = new Aspose.Workflow.Xpdl21.ExpressionType { ScriptType = old.ScriptType, ScriptVersion = old.ScriptVersion, ScriptGrammar = old.ScriptGrammar, Text = txtText.Text };
        }
    }
}
