using GARRIVAN.DiagnosticsUI.Presenter;
using GARRIVAN.DiagnosticsUI.View;
using Logging;
using System.Windows.Forms;

namespace GARRIVAN.DiagnosticsUI
{
    public static class Program
    {
        /// <summary>
        /// Starts the diagnostics tool: the logger (log4net.config beside the program, logs in
        /// GARRIVAN/Logs of the local application data), then the view, joined to its presenter.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            var logs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GARRIVAN", "Logs");
            Logger.Configure(Application.ProductName, Application.ProductVersion, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log4net.config"),
                Path.Combine(logs, "Error"), Path.Combine(logs, "Debug"), new string('-', 80));
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var view = new DiagnosticsHubView();
            new DiagnosticsPresenter(view);
            Application.Run(view);
            Logger.Shutdown();
        }
    }
}
