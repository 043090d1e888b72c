// Stand-in for the DevExpress grid (XtraGrid) that EMRHisCustom uses: a GridControl holding a
// WinForms DataGridView, its GridView with columns, the focused row and the row-handle calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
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
            Controls.Add(Grid);
        }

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
            DataGridViewColumn col;
            if (ColumnEdit is RepositoryItemCheckEdit)
                col = new CheckColumn((RepositoryItemCheckEdit)ColumnEdit);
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
        public bool FixedWidth { get; set; }
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
    }

    public class OptionsFilter
    {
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
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView
    {
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private bool binding;

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public OptionsView OptionsView { get; } = new OptionsView();
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        private DataGridView Grid { get { return GridControl.Grid; } }

        public override GridControl GridControl
        {
            get { return base.GridControl; }
            set
            {
                if (base.GridControl == value) return;
                base.GridControl = value;
                value.Grid.CurrentCellChanged += Grid_CurrentCellChanged;
                value.Grid.DataBindingComplete += Grid_DataBindingComplete;
                value.Grid.CellClick += Grid_CellClick;
            }
        }

        public int RowCount { get { return GridControl == null ? 0 : Grid.Rows.Count; } }

        public int SelectedRowsCount { get { return IsDataRow(focusedRowHandle) ? 1 : 0; } }

        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set { FocusRow(value >= RowCount ? RowCount - 1 : value, false); }
        }

        public DataRow GetDataRow(int rowHandle)
        {
            if (!IsDataRow(rowHandle)) return null;
            return (Grid.Rows[rowHandle].DataBoundItem as DataRowView)?.Row;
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
            if (prev != rowHandle || raiseAlways)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, rowHandle));
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (binding || Grid.CurrentCell == null) return;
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
        }

        private void Grid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (!binding && !IsDataRow(focusedRowHandle))
                FocusRow(RowCount > 0 ? 0 : GridControl.InvalidRowHandle, false);
        }
    }

    public class OptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
    }
}
