// Stand-in for the DevExpress editors (XtraEditors, Utils) that EMRHisCustom uses, on plain WinForms controls.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
}

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    /// <summary>
    /// In this stub BaseEdit derives from the WinForms TextBox, whereas in DevExpress it is its own
    /// editor control and not a TextBox.
    /// </summary>
    public class BaseEdit : TextBox
    {
        internal void RaiseKeyDown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }
    }

    public class TextEdit : BaseEdit
    {
    }

    public class PanelControl : Panel
    {
    }

    public class LabelControl : Label
    {
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Only Unchecked is defined here, while DevExpress's StyleIndeterminate also has Checked,
    /// Grayed and Inactive.
    /// </summary>
    public enum StyleIndeterminate { Unchecked }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
    }

    public class RepositoryItemDateEdit : RepositoryItem
    {
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public DevExpress.XtraEditors.Controls.StyleIndeterminate NullStyle { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;

        /// <summary>Whether a cell value counts as ValueChecked (compared as that value's type).</summary>
        internal bool IsChecked(object value)
        {
            return value != null && value != System.DBNull.Value
                && Equals(System.Convert.ChangeType(value, ValueChecked.GetType()), ValueChecked);
        }
    }
}
