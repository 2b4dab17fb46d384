// Stand-in for Silverlight's ChildWindow on WPF: a window shown with Show() that closes when its DialogResult is set.
using System.Runtime.CompilerServices;

[assembly: TypeForwardedTo(typeof(System.Windows.Controls.TabControl))]
[assembly: TypeForwardedTo(typeof(System.Windows.Controls.TabItem))]

namespace System.Windows.Controls
{
    public class ChildWindow : Window
    {
        private bool? _dialogResult;

        /// <summary>
        /// Setting it closes the window, which raises Closed; WPF's own DialogResult works only
        /// under ShowDialog.
        /// </summary>
        public new bool? DialogResult
        {
            get { return _dialogResult; }
            set
            {
                _dialogResult = value;
                Close();
            }
        }
    }
}
