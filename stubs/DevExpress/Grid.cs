// Stand-in for the DevExpress grid (XtraGrid) that EMRHisCustom uses: a GridControl holding a
// WinForms DataGridView, its GridView with columns, the focused row and the row-handle calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Panel, ISupportInitialize
    {
        public const int InvalidRowHandle = -2147483648;
        internal readonly DataGridView Grid = new DataGridView();
        private object dataSource;
        private BaseView mainView;

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.MultiSelect = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.KeyDown += (sender, e) => OnKeyDown(e);
            Grid.DataError += (sender, e) => e.ThrowException = false;
            Controls.Add(Grid);
        }

        /// <summary>
        /// The navigator here is a bare object with only a Name, whereas DevExpress's
        /// EmbeddedNavigator is a control with navigation buttons.
        /// </summary>
        public NamedPart EmbeddedNavigator { get; } = new NamedPart();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public BaseView MainView
        {
            get { return mainView; }
            set { mainView = value; if (value != null) value.GridControl = this; }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; (mainView as GridView)?.Bind(value); }
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, unlike DevExpress, which holds back
        /// updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class NamedPart
    {
        public string Name { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        private bool visible;
        internal DataGridViewColumn GridColumnShown;

        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; } = "";
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsFilter OptionsFilter { get; } = new OptionsFilter();
        public RepositoryItem ColumnEdit { get; set; }

        /// <summary>Editable by the user: AllowEdit and not ReadOnly.</summary>
        internal bool Editable { get { return OptionsColumn.AllowEdit && !OptionsColumn.ReadOnly; } }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (GridColumnShown != null) GridColumnShown.Visible = value; }
        }

        internal DataGridViewColumn CreateShownColumn()
        {
            // RepositoryItemButtonEdit, DateEdit and ComboBox columns fall through to a plain text
            // column here, without the button, calendar or drop-down that DevExpress shows for
            // them.
            DataGridViewColumn col;
            RepositoryItemLookUpEdit lookUp = ColumnEdit as RepositoryItemLookUpEdit;
            if (ColumnEdit is RepositoryItemCheckEdit)
                col = new CheckColumn((RepositoryItemCheckEdit)ColumnEdit);
            else if (lookUp != null)
                col = new DataGridViewComboBoxColumn { DataSource = lookUp.DataSource, DisplayMember = lookUp.DisplayMember, ValueMember = lookUp.ValueMember };
            else
                col = new DataGridViewTextBoxColumn();
            col.Name = Name;
            col.DataPropertyName = FieldName;
            col.HeaderText = Caption;
            col.Width = Width;
            col.Visible = visible;
            // Check cells are toggled by the view itself (GridView.Grid_CellClick).
            col.ReadOnly = !Editable || ColumnEdit is RepositoryItemCheckEdit;
            if (OptionsColumn.AllowSort == DefaultBoolean.False)
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            GridColumnShown = col;
            return col;
        }
    }

    /// <summary>A check box column whose cells show whether the row's value counts as ValueChecked.</summary>
    internal class CheckColumn : DataGridViewCheckBoxColumn
    {
        internal readonly RepositoryItemCheckEdit Check;

        public CheckColumn(RepositoryItemCheckEdit check) : base()
        {
            Check = check;
            CellTemplate = new CheckCell();
        }
    }

    internal class CheckCell : DataGridViewCheckBoxCell
    {
        protected override object GetValue(int rowIndex)
        {
            return ((CheckColumn)OwningColumn).Check.IsChecked(base.GetValue(rowIndex));
        }
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool ReadOnly { get; set; }
        /// <summary>
        /// FixedWidth is never read in this stub, so a user can still resize such a column, unlike
        /// in DevExpress.
        /// </summary>
        public bool FixedWidth { get; set; }
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
    }

    public class OptionsFilter
    {
        /// <summary>
        /// This stub never reads any of these filter options, and its grid has no filtering UI at
        /// all.
        /// </summary>
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }

    public class GridColumnCollection : List<GridColumn>
    {
        /// <summary>A column by its field name, as the grid finds it.</summary>
        public GridColumn this[string fieldName]
        {
            get { return Find(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public virtual GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class AppearanceObject
    {
        public System.Drawing.Color ForeColor { get; set; }
        public System.Drawing.Color BackColor { get; set; }
    }

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        /// <summary>
        /// This stub offers only ForeColor and BackColor, which are copied onto the cell style.
        /// DevExpress's event args also give the Graphics, bounds and Handled for painting the cell
        /// yourself.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView
    {
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn focusedColumn;
        private DataRow focusedDataRow;
        private bool binding;
        private IBindingList boundList;

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public OptionsView OptionsView { get; } = new OptionsView();
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event KeyEventHandler KeyDown;
        public event EventHandler DoubleClick;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event CellValueChangedEventHandler CellValueChanged;
        public event RowCellCustomDrawEventHandler CustomDrawCell;

        /// <summary>The editor of the cell being edited: it raises KeyDown for the keys typed in the cell.</summary>
        public BaseEdit ActiveEditor { get; private set; }

        private DataGridView Grid { get { return GridControl.Grid; } }

        public override GridControl GridControl
        {
            get { return base.GridControl; }
            set
            {
                if (base.GridControl == value) return;
                base.GridControl = value;
                value.Grid.CurrentCellChanged += Grid_CurrentCellChanged;
                value.Grid.CellClick += Grid_CellClick;
                value.Grid.KeyDown += (sender, e) => KeyDown?.Invoke(this, e);
                value.Grid.DoubleClick += (sender, e) => DoubleClick?.Invoke(this, e);
                value.Grid.CellBeginEdit += Grid_CellBeginEdit;
                value.Grid.EditingControlShowing += Grid_EditingControlShowing;
                value.Grid.CellEndEdit += Grid_CellEndEdit;
                value.Grid.CellValueChanged += Grid_CellValueChanged;
                value.Grid.CellFormatting += Grid_CellFormatting;
            }
        }

        public int RowCount { get { return GridControl == null ? 0 : Grid.Rows.Count; } }

        /// <summary>
        /// The count is at most 1 here and comes from the focused row alone, whereas in DevExpress,
        /// with multiple selection, every selected row counts.
        /// </summary>
        public int SelectedRowsCount { get { return IsDataRow(focusedRowHandle) ? 1 : 0; } }

        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set { FocusRow(value >= RowCount ? RowCount - 1 : value, false); }
        }

        public GridColumn FocusedColumn
        {
            get { return Grid.CurrentCell == null ? focusedColumn : ColumnOf(Grid.CurrentCell.ColumnIndex); }
            set
            {
                focusedColumn = value;
                if (IsDataRow(focusedRowHandle) && value.GridColumnShown != null && value.GridColumnShown.Visible)
                {
                    binding = true;
                    try { Grid.CurrentCell = Grid.Rows[focusedRowHandle].Cells[value.GridColumnShown.Index]; }
                    finally { binding = false; }
                }
            }
        }

        public void Focus()
        {
            Grid.Focus();
        }

        public void SelectRow(int rowHandle)
        {
            if (IsDataRow(rowHandle)) Grid.Rows[rowHandle].Selected = true;
        }

        /// <summary>
        /// The invalidate argument is ignored, and the row is always scrolled to the top of the
        /// grid, not only brought into view as DevExpress does.
        /// </summary>
        public void MakeRowVisible(int rowHandle, bool invalidate)
        {
            if (IsDataRow(rowHandle)) Grid.FirstDisplayedScrollingRowIndex = rowHandle;
        }

        /// <summary>
        /// The column argument is ignored here, so a whole row reads as selected, unlike
        /// DevExpress's per-cell check in cell selection mode.
        /// </summary>
        public bool IsCellSelected(int rowHandle, GridColumn column)
        {
            return IsDataRow(rowHandle) && Grid.Rows[rowHandle].Selected;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            if (!IsDataRow(rowHandle)) return null;
            DataRow row = (Grid.Rows[rowHandle].DataBoundItem as DataRowView)?.Row;
            return row == null || row.RowState == DataRowState.Detached ? null : row;
        }

        /// <summary>The handle of the first row whose field holds this value, or InvalidRowHandle.</summary>
        public int LocateByValue(string fieldName, object value)
        {
            for (int i = 0; i < RowCount; i++)
            {
                DataRow row = GetDataRow(i);
                if (row != null && Convert.ToString(row[fieldName]) == Convert.ToString(value)) return i;
            }
            return GridControl.InvalidRowHandle;
        }

        internal void Bind(object dataSource)
        {
            Grid.RowHeadersVisible = OptionsView.ShowIndicator;
            if (Grid.Columns.Count == 0)
            {
                foreach (GridColumn col in Columns)
                    Grid.Columns.Add(col.CreateShownColumn());
                foreach (GridColumn col in Columns)
                    if (col.VisibleIndex >= 0 && col.VisibleIndex < Grid.Columns.Count)
                        col.GridColumnShown.DisplayIndex = col.VisibleIndex;
            }
            if (boundList != null) boundList.ListChanged -= BoundList_ListChanged;
            boundList = (dataSource is IListSource ? ((IListSource)dataSource).GetList() : dataSource) as IBindingList;
            if (boundList != null) boundList.ListChanged += BoundList_ListChanged;
            binding = true;
            try { Grid.DataSource = dataSource; }
            finally { binding = false; }
            FocusRow(RowCount > 0 ? 0 : GridControl.InvalidRowHandle, true);
        }

        private bool IsDataRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < RowCount;
        }

        private void FocusRow(int rowHandle, bool raiseAlways)
        {
            int prev = focusedRowHandle;
            focusedRowHandle = rowHandle;
            if (IsDataRow(rowHandle) && (Grid.CurrentCell == null || Grid.CurrentCell.RowIndex != rowHandle))
            {
                DataGridViewColumn col = Grid.CurrentCell != null && Grid.CurrentCell.OwningColumn.Visible
                    ? Grid.CurrentCell.OwningColumn : Grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                if (col != null)
                {
                    binding = true;
                    try { Grid.CurrentCell = Grid.Rows[rowHandle].Cells[col.Index]; }
                    catch (InvalidOperationException) { }
                    finally { binding = false; }
                }
            }
            else if (!IsDataRow(rowHandle) && Grid.CurrentCell != null)
            {
                binding = true;
                try { Grid.CurrentCell = null; Grid.ClearSelection(); }
                catch (InvalidOperationException) { }
                finally { binding = false; }
            }
            DataRow row = GetDataRow(rowHandle);
            bool changed = prev != rowHandle || row != focusedDataRow;
            focusedDataRow = row;
            if (changed || raiseAlways)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, rowHandle));
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (binding || Grid.CurrentCell == null || GetDataRow(Grid.CurrentCell.RowIndex) == null) return;
            FocusRow(Grid.CurrentCell.RowIndex, false);
        }

        private GridColumn ColumnOf(int columnIndex)
        {
            return columnIndex < 0 ? null : Columns.Find(c => c.GridColumnShown == Grid.Columns[columnIndex]);
        }

        /// <summary>
        /// A click on an editable check cell ticks or unticks it: ValueChecked or ValueUnchecked is
        /// written through the row's view, which keeps the row in edit as a bound grid does.
        /// </summary>
        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            GridColumn col = ColumnOf(e.ColumnIndex);
            RepositoryItemCheckEdit check = col?.ColumnEdit as RepositoryItemCheckEdit;
            if (check == null || !col.Editable || !IsDataRow(e.RowIndex)) return;
            DataRowView row = (DataRowView)Grid.Rows[e.RowIndex].DataBoundItem;
            object value = check.IsChecked(row[col.FieldName]) ? check.ValueUnchecked : check.ValueChecked;
            row.BeginEdit();
            row[col.FieldName] = value;
            Grid.InvalidateCell(e.ColumnIndex, e.RowIndex);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, col, value));
        }

        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            CancelEventArgs args = new CancelEventArgs();
            ShowingEditor?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // ActiveEditor is a fresh BaseEdit that only relays KeyDown from the real editing
            // control. Its Text and value are not the cell's, unlike DevExpress, where
            // ActiveEditor is the in-place editor itself.
            BaseEdit editor = new BaseEdit();
            KeyEventHandler forward = (s, k) => editor.RaiseKeyDown(k);
            e.Control.KeyDown += forward;
            editor.Disposed += (s, d) => e.Control.KeyDown -= forward;
            ActiveEditor = editor;
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (ActiveEditor == null) return;
            HiddenEditor?.Invoke(this, EventArgs.Empty);
            ActiveEditor.Dispose();
            ActiveEditor = null;
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            GridColumn col = ColumnOf(e.ColumnIndex);
            if (col == null || col.ColumnEdit is RepositoryItemCheckEdit || !IsDataRow(e.RowIndex)) return;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, col, GetDataRow(e.RowIndex)[col.FieldName]));
        }

        /// <summary>
        /// A look-up cell shows the DisplayMember of its value's row; CustomDrawCell's appearance
        /// is applied to the cell as it is painted.
        /// </summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn col = ColumnOf(e.ColumnIndex);
            RepositoryItemLookUpEdit lookUp = col?.ColumnEdit as RepositoryItemLookUpEdit;
            DataTable list = lookUp?.DataSource as DataTable;
            if (list != null && e.Value != null && e.Value != DBNull.Value)
            {
                // Look-up text is found only when the DataSource is a DataTable; DevExpress also
                // resolves display text from other list sources.
                DataRow[] found = list.Select(lookUp.ValueMember + "='" + e.Value.ToString().Replace("'", "''") + "'");
                if (found.Length > 0)
                {
                    e.Value = found[0][lookUp.DisplayMember];
                    e.FormattingApplied = true;
                }
            }
            if (CustomDrawCell == null || col == null || !IsDataRow(e.RowIndex)) return;
            RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(e.RowIndex, col);
            CustomDrawCell(this, args);
            if (!args.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = args.Appearance.ForeColor;
            if (!args.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = args.Appearance.BackColor;
        }

        private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (Grid.IsHandleCreated)
                Grid.BeginInvoke((MethodInvoker)Refocus);
            else
                Refocus();
        }

        /// <summary>
        /// After the list changed (rows added, removed or filtered) and the grid has shown it, the
        /// focus is on the grid's current row, or the last row when the focused one is gone.
        /// </summary>
        private void Refocus()
        {
            if (binding || Grid.IsDisposed) return;
            int rowHandle = Grid.CurrentCell != null ? Grid.CurrentCell.RowIndex : focusedRowHandle;
            if (!IsDataRow(rowHandle)) rowHandle = RowCount > 0 ? RowCount - 1 : GridControl.InvalidRowHandle;
            FocusRow(rowHandle, false);
        }
    }

    public class OptionsView
    {
        /// <summary>
        /// ColumnAutoWidth and ShowGroupPanel are stored but never read in this stub, so columns
        /// keep their set widths and no group panel is shown.
        /// </summary>
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
    }
}
