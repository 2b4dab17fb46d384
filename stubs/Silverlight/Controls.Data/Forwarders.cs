// Stand-in for the Silverlight SDK's System.Windows.Controls.Data assembly: its DataGrid is WPF's.
using System.Runtime.CompilerServices;

[assembly: TypeForwardedTo(typeof(System.Windows.Controls.DataGrid))]
