// Stand-in for the DevExpress layout control (not served here): a LayoutControl whose root group
// holds items, each placing one control; an item set to fill the client area docks its control.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutControl : Panel, ISupportInitialize
    {
        private LayoutControlGroup _root;

        public LayoutControlGroup Root
        {
            get { return _root; }
            set { _root = value; if (value != null) value.Owner = this; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlGroup : Component, ISupportInitialize
    {
        internal LayoutControl Owner { get; set; }

        public List<LayoutControlItem> Items { get; } = new List<LayoutControlItem>();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public Point Location { get; set; }
        public string Name { get; set; }
        public Size Size { get; set; }
        public bool TextVisible { get; set; } = true;

        public LayoutControlItem AddItem()
        {
            var item = new LayoutControlItem { Group = this };
            Items.Add(item);
            return item;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : Component
    {
        private Control _control;
        private bool _fill;

        internal LayoutControlGroup Group { get; set; }

        /// <summary>
        /// Nothing reads this and no label is drawn, unlike DevExpress, which shows the item's text
        /// beside its control.
        /// </summary>
        public bool TextVisible { get; set; } = true;

        public Control Control
        {
            get { return _control; }
            set
            {
                if (_control != null && _control.Parent == Group?.Owner)
                    Group.Owner.Controls.Remove(_control);
                _control = value;
                if (_control != null)
                {
                    Group?.Owner?.Controls.Add(_control);
                    Place();
                }
            }
        }

        public bool FillControlToClientArea
        {
            get { return _fill; }
            set { _fill = value; Place(); }
        }

        private void Place()
        {
            if (_control != null)
                _control.Dock = _fill ? DockStyle.Fill : DockStyle.Top;
        }
    }
}
