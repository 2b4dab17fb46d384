using System.Windows;

namespace SilverlightGraph
{
    public partial class App : Application
    {
        /// <summary>
        /// The main page is the whole client; outside a browser it is shown in a window.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            MainWindow = new Window { Title = "Process diagram", Content = new MainPage(), Width = 900, Height = 600 };
            MainWindow.Show();
        }
    }
}
