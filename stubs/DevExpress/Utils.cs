// Stand-in for DevExpress (not served here): DefaultBoolean, the look-and-feel switch and the
// FlyoutPanel the forms of part GARRIVAN.DiagnosticsUI use, on plain Windows Forms controls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    /// <summary>A panel that stays hidden until ShowPopup, then shows over its owner control.</summary>
    public class FlyoutPanel : Panel, ISupportInitialize
    {
        public FlyoutPanel()
        {
            Visible = false;
            BorderStyle = BorderStyle.FixedSingle;
        }

        public FlyoutPanelOptions Options { get; } = new FlyoutPanelOptions();
        public Control OwnerControl { get; set; }
        public Form ParentForm { get; set; }

        public void ShowPopup()
        {
            // Manual anchoring places the panel at Options.Location inside the owner control.
            if (OwnerControl != null && Options.AnchorType == Win.PopupToolWindowAnchor.Manual)
                Location = new Point(OwnerControl.Left + Options.Location.X, OwnerControl.Top + Options.Location.Y);
            Visible = true;
            BringToFront();
        }

        public void HidePopup()
        {
            Visible = false;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class FlyoutPanelOptions
    {
        public Win.PopupToolWindowAnchor AnchorType { get; set; }
        public Point Location { get; set; }
    }
}

namespace DevExpress.Utils.Win
{
    public enum PopupToolWindowAnchor { Manual }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}
