using GARRIVAN.DiagnosticsUI.Presenter;
using GARRIVAN.DiagnosticsUI.View;
using System.Windows.Forms;

namespace GARRIVAN.DiagnosticsUI
{
    public static class Program
    {
        /// <summary>
        /// Starts the diagnostics tool: the view, joined to its presenter.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var view = new DiagnosticsHubView();
            new DiagnosticsPresenter(view);
            Application.Run(view);
        }
    }
}
