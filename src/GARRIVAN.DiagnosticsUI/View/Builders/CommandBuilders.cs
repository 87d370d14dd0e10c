using GARRIVAN.Diagnostics.Command;

namespace GARRIVAN.DiagnosticsUI.View
{
    // The builder panel of each command the view offers one for.

    public class HistoryDataBuilder : DiagnosticBuilderBase
    {
        /// <summary>
        /// These builders add no controls of their own, so each panel shows only the base label.
        /// CreateBuilderView picks one per command type by exact type.
        /// </summary>
        public HistoryDataBuilder(DiagnosticsHubView view, IDiagnosticCommand command) : base(view, command) { }
    }

    public class PingBuilder : DiagnosticBuilderBase
    {
        public PingBuilder(DiagnosticsHubView view, IDiagnosticCommand command) : base(view, command) { }
    }

    public class ConnectionStrengthBuilder : DiagnosticBuilderBase
    {
        public ConnectionStrengthBuilder(DiagnosticsHubView view, IDiagnosticCommand command) : base(view, command) { }
    }

    public class AllDevicesBuilder : DiagnosticBuilderBase
    {
        public AllDevicesBuilder(DiagnosticsHubView view, IDiagnosticCommand command) : base(view, command) { }
    }

    public class HopsBuilder : DiagnosticBuilderBase
    {
        public HopsBuilder(DiagnosticsHubView view, IDiagnosticCommand command) : base(view, command) { }
    }

    public class TableListBuilder : DiagnosticBuilderBase
    {
        public TableListBuilder(DiagnosticsHubView view, IDiagnosticCommand command) : base(view, command) { }
    }

    public class DeviceDictionaryBuilder : DiagnosticBuilderBase
    {
        public DeviceDictionaryBuilder(DiagnosticsHubView view, IDiagnosticCommand command) : base(view, command) { }
    }

    /// <summary>
    /// This is the panel for SaveCommand. Saving the result grid goes through View_Save instead.
    /// </summary>
    public class SaveBuilder : DiagnosticBuilderBase
    {
        public SaveBuilder(DiagnosticsHubView view, IDiagnosticCommand command) : base(view, command) { }
    }

    public class PtPTableBuilder : DiagnosticBuilderBase
    {
        public PtPTableBuilder(DiagnosticsHubView view, IDiagnosticCommand command) : base(view, command) { }
    }
}
