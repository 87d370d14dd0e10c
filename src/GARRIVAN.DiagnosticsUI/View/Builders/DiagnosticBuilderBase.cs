using DevExpress.XtraEditors;
using GARRIVAN.Diagnostics.Command;
using System.Windows.Forms;

namespace GARRIVAN.DiagnosticsUI.View
{
    /// <summary>
    /// The panel the view shows in its flyout for the chosen command: the command's name and what
    /// it is sent to.
    /// </summary>
    public class DiagnosticBuilderBase : UserControl
    {
        public DiagnosticBuilderBase(DiagnosticsHubView view, IDiagnosticCommand command)
        {
            View = view;
            Command = command;
            var commandEnum = Enum.GetValues(typeof(CommandEnum)).Cast<CommandEnum>().FirstOrDefault(c => c.GetAssociatedCommandType() == command.GetType());
            Controls.Add(new LabelControl
            {
                Dock = DockStyle.Top,
                Padding = new Padding(4),
                Text = commandEnum.GetDescription() + Environment.NewLine + (command.IsDeviceCommand() ? "Sent to each included device." : "Sent to each gateway."),
            });
        }

        protected DiagnosticsHubView View { get; }

        protected IDiagnosticCommand Command { get; }
    }
}
