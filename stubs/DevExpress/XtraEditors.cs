// Stand-in for the DevExpress editors (not served here): the forms, buttons, labels, text, look-up
// and list editors the forms of part GARRIVAN.DiagnosticsUI use, each on the plain Windows Forms control it resembles,
// with the members those forms call.
using System.Collections;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class SimpleButton : Button
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class CheckButton : CheckBox
    {
        public CheckButton()
        {
            Appearance = Appearance.Button;
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    public class GroupControl : Panel, ISupportInitialize
    {
        private BorderStyles _borderStyle;

        public new BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A text box whose RegEx mask turns back, when the editor is left, a text that does not match.</summary>
    public class TextEdit : TextBox
    {
        private string _lastValid = string.Empty;

        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();

        public object EditValue
        {
            get { return Text; }
            set { Text = value?.ToString() ?? string.Empty; }
        }

        /// <summary>
        /// The RegEx mask is checked only when the editor is left, restoring the last valid text.
        /// DevExpress instead blocks non-matching input as it is typed.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            var mask = Properties.Mask;
            if (mask.MaskType == MaskType.RegEx && Text.Length > 0 && !Regex.IsMatch(Text, "^(?:" + mask.EditMask + ")$"))
                Text = _lastValid;
            _lastValid = Text;
            base.OnValidating(e);
        }
    }

    /// <summary>
    /// A drop-down list over Properties.DataSource: shows each item's DisplayMember, and EditValue is
    /// the selected item's ValueMember.
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        /// <summary>
        /// The drop-down is a plain list of DisplayMember values. Columns, ShowHeader, ShowFooter
        /// and ShowLines are stored but not drawn, unlike DevExpress, which shows the columns in a
        /// grid.
        /// </summary>
        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemLookUpEdit(this);
        }

        public RepositoryItemLookUpEdit Properties { get; }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return SelectedIndex < 0 ? null : Properties.GetValue(Properties.Items[SelectedIndex], Properties.ValueMember); }
            set { SelectedIndex = Properties.Items.FindIndex(i => Equals(Properties.GetValue(i, Properties.ValueMember), value)); }
        }

        internal void FillItems()
        {
            BeginUpdate();
            Items.Clear();
            foreach (var item in Properties.Items)
                Items.Add(Properties.GetValue(item, Properties.DisplayMember));
            EndUpdate();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (Properties.AllowMouseWheel)
                base.OnMouseWheel(e);
        }
    }

    /// <summary>A list box that shows its DataSource's items ordered by SortOrder.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        private object _dataSource;

        public SortOrder SortOrder { get; set; }

        public new object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                var items = (value as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>();
                if (SortOrder == SortOrder.Ascending)
                    items = items.OrderBy(i => i.ToString());
                else if (SortOrder == SortOrder.Descending)
                    items = items.OrderByDescending(i => i.ToString());
                BeginUpdate();
                Items.Clear();
                Items.AddRange(items.ToArray());
                EndUpdate();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder }

    public enum ButtonPredefines { Combo }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; }
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : ISupportInitialize
    {
        public MaskProperties Mask { get; } = new MaskProperties();
        /// <summary>
        /// The null value prompt settings are only stored here. DevExpress shows NullValuePrompt as
        /// a hint in an empty editor.
        /// </summary>
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool ShowNullValuePromptWhenFocused { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemLookUpEdit : ISupportInitialize
    {
        private readonly LookUpEdit _owner;
        private object _dataSource;
        private string _displayMember;
        private string _valueMember;

        internal RepositoryItemLookUpEdit(LookUpEdit owner)
        {
            _owner = owner;
        }

        internal List<object> Items { get; private set; } = new List<object>();

        public bool AllowMouseWheel { get; set; } = true;
        public DefaultBoolean AllowNullInput { get; set; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowFooter { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowLines { get; set; }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                Items = (value as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
                _owner.FillItems();
            }
        }

        public string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value; _owner.FillItems(); }
        }

        public string ValueMember
        {
            get { return _valueMember; }
            set { _valueMember = value; }
        }

        /// <summary>One column per property of the data source's items.</summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            if (Items.Count > 0)
                foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(Items[0]))
                    Columns.Add(new LookUpColumnInfo(p.Name));
        }

        /// <summary>The named property of an item, or the item itself when no member is named.</summary>
        internal object GetValue(object item, string member)
        {
            return string.IsNullOrEmpty(member) ? item : TypeDescriptor.GetProperties(item)[member]?.GetValue(item);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
