// Stands in for the DevExpress XtraGrid on plain Windows Forms: GridControl is a DataGridView, and
// GridView lays its columns on it and turns its events into the grid view's, with only the members
// the views call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        public const int InvalidRowHandle = int.MinValue;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            BackgroundColor = System.Drawing.SystemColors.Window;
            ViewCollection = new List<BaseView>();
        }

        /// <summary>Bound once the main view has laid out its columns.</summary>
        public new object DataSource { get; set; }
        public BaseView MainView { get; set; }
        public List<BaseView> ViewCollection { get; private set; }

        /// <summary>
        /// Called only from the main view's EndInit, so assigning DataSource later does not rebind
        /// the grid, unlike DevExpress, where a new data source shows at once.
        /// </summary>
        internal void Bind()
        {
            base.DataSource = DataSource;
        }

        /// <summary>Closes an open editor, keeping its value, then moves the focus and the selection to
        /// a cell; -1, -1 leaves no cell focused.</summary>
        internal void MoveTo(int columnIndex, int rowIndex)
        {
            if (IsCurrentCellInEditMode && !EndEdit() || !SetCurrentCellAddressCore(columnIndex, rowIndex, true, true, false))
                return;
            SelectFocusedRow();
        }

        private void SelectFocusedRow()
        {
            ClearSelection();
            if (CurrentCellAddress.Y >= 0)
                Rows[CurrentCellAddress.Y].Selected = true;
        }

        // Leaving a row asks the view, unless the row goes because its data item went.
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            int row = CurrentCellAddress.Y;
            if (row >= 0 && rowIndex >= 0 && row != rowIndex && Rows.Count == ((IList)DataSource).Count && !((GridView)MainView).CanLeaveRow())
                return false;
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }

        // A click on a row that may not be left keeps the focused row selected.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (CurrentCellAddress.Y >= 0 && !Rows[CurrentCellAddress.Y].Selected)
                SelectFocusedRow();
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private string _caption;
        private bool _visible;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn();
        }

        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value;
                if (Column != null)
                    Column.HeaderText = value;
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (Column != null)
                    Column.Visible = value;
            }
        }

        public string FieldName { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Only orders the columns when the view's EndInit lays them out; a VisibleIndex of -1 does
        /// not hide a column here as it does in DevExpress, and later changes have no effect.
        /// </summary>
        public int VisibleIndex { get; set; }
        /// <summary>
        /// Used as a relative fill weight, not as a width in pixels as in DevExpress.
        /// </summary>
        public int Width { get; set; }
        public OptionsColumn OptionsColumn { get; private set; }

        internal DataGridViewColumn Column { get; private set; }

        internal bool IsReadOnly
        {
            get { return !OptionsColumn.AllowEdit || !OptionsColumn.AllowFocus || OptionsColumn.ReadOnly; }
        }

        /// <summary>A bool property shows as a check box.</summary>
        internal void Attach(DataGridView grid, Type propertyType)
        {
            Column = propertyType == typeof(bool) ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
            Column.Name = Name;
            Column.DataPropertyName = FieldName;
            Column.HeaderText = _caption;
            Column.Visible = _visible;
            Column.ReadOnly = IsReadOnly;
            if (Width > 0)
                Column.FillWeight = Width;
            grid.Columns.Add(Column);
        }
    }

    public class OptionsColumn
    {
        public OptionsColumn()
        {
            AllowEdit = true;
            AllowFocus = true;
        }

        public bool AllowEdit { get; set; }
        /// <summary>False keeps clicks from editing the column; only FocusedColumn with ShowEditor opens it.</summary>
        public bool AllowFocus { get; set; }
        public bool ReadOnly { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Carries no data, unlike DevExpress, whose arguments give the previous and the new focused
    /// row handles.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs { }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(GridColumn column)
        {
            Column = column;
        }

        /// <summary>
        /// Only the column is given; DevExpress's arguments also carry the row handle and the new
        /// value.
        /// </summary>
        public GridColumn Column { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class RowAllowEventArgs : EventArgs
    {
        public RowAllowEventArgs()
        {
            Allow = true;
        }

        public bool Allow { get; set; }
    }

    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptions
    {
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
        /// <summary>
        /// These options are only stored, and the grid has no group panel, filtering or grouping;
        /// DevExpress shows the group panel by default.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
    }

    public class GridView : BaseView, ISupportInitialize
    {
        private GridControl _grid;
        private GridColumn _focusedColumn;
        private int _focusedRowHandle = GridControl.InvalidRowHandle;
        private readonly ToolTip _errorTip = new ToolTip();

        public GridView()
        {
            Columns = new List<GridColumn>();
            OptionsCustomization = new GridOptions();
            OptionsView = new GridOptions();
        }

        public List<GridColumn> Columns { get; private set; }
        public GridOptions OptionsCustomization { get; private set; }
        public GridOptions OptionsView { get; private set; }
        public BorderStyles BorderStyle { get; set; }

        public event EventHandler HiddenEditor;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        /// <summary>Raised before the focused row changes; Allow = false keeps the row.</summary>
        public event RowAllowEventHandler BeforeLeaveRow;

        public GridControl GridControl
        {
            get { return _grid; }
            set { _grid = value; }
        }

        /// <summary>GridControl.InvalidRowHandle when no row is focused; setting that closes an open
        /// editor, keeping its value, and leaves no row focused.</summary>
        public int FocusedRowHandle
        {
            get { return _grid.CurrentCell == null ? GridControl.InvalidRowHandle : _grid.CurrentCell.RowIndex; }
            set
            {
                if (value == GridControl.InvalidRowHandle)
                    _grid.MoveTo(-1, -1);
                else
                    _grid.MoveTo(_grid.CurrentCell != null ? _grid.CurrentCell.ColumnIndex : _grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, value);
            }
        }

        public GridColumn FocusedColumn
        {
            get { return _focusedColumn; }
            set
            {
                if (value != null && _grid.CurrentCell != null)
                    _grid.MoveTo(value.Column.Index, _grid.CurrentCell.RowIndex);
                _focusedColumn = value;
            }
        }

        public object GetRow(int rowHandle)
        {
            // Row handles here are plain grid row indexes, and an invalid handle throws instead of
            // giving null as DevExpress's GetRow does.
            return _grid.Rows[rowHandle].DataBoundItem;
        }

        /// <summary>Opens the editor of the focused cell, even in a column that clicks may not edit.</summary>
        public void ShowEditor()
        {
            if (_focusedColumn == null || _grid.CurrentCell == null)
                return;
            _focusedColumn.Column.ReadOnly = false;
            _grid.BeginEdit(true);
        }

        internal bool CanLeaveRow()
        {
            RowAllowEventArgs e = new RowAllowEventArgs();
            if (BeforeLeaveRow != null)
                BeforeLeaveRow(this, e);
            return e.Allow;
        }

        void ISupportInitialize.BeginInit() { }

        /// <summary>Lays the columns on the grid in VisibleIndex order, then binds the data.</summary>
        void ISupportInitialize.EndInit()
        {
            PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(_grid.DataSource);
            foreach (GridColumn column in Columns.OrderBy(c => c.VisibleIndex))
                column.Attach(_grid, properties[column.FieldName].PropertyType);
            _grid.CurrentCellChanged += OnCurrentCellChanged;
            _grid.CurrentCellDirtyStateChanged += OnCurrentCellDirtyStateChanged;
            _grid.CellValueChanged += OnCellValueChanged;
            _grid.CellValidating += OnCellValidating;
            _grid.CellEndEdit += OnCellEndEdit;
            _grid.Bind();
            ((IBindingList)_grid.DataSource).ListChanged += OnListChanged;
        }

        // The first row is focused once there is one, as after binding.
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if ((e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.Reset) && _grid.CurrentCell == null && _grid.Rows.Count > 0)
                FocusedRowHandle = 0;
        }

        private GridColumn ColumnAt(int index)
        {
            return Columns.FirstOrDefault(c => c.Column.Index == index);
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = _grid.CurrentCell;
            _focusedColumn = cell == null ? null : ColumnAt(cell.ColumnIndex);
            int previous = _focusedRowHandle;
            _focusedRowHandle = FocusedRowHandle;
            if (previous != _focusedRowHandle && FocusedRowChanged != null)
                FocusedRowChanged(this, new FocusedRowChangedEventArgs());
        }

        // A check box click counts when it is made, not when the cell is left.
        private void OnCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (_grid.IsCurrentCellDirty && _grid.CurrentCell is DataGridViewCheckBoxCell)
                _grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && CellValueChanged != null)
                CellValueChanged(this, new CellValueChangedEventArgs(ColumnAt(e.ColumnIndex)));
        }

        // An invalid value keeps the editor open and shows the error text.
        private void OnCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!_grid.IsCurrentCellInEditMode || ValidatingEditor == null)
                return;
            BaseContainerValidateEditorEventArgs args = new BaseContainerValidateEditorEventArgs(e.FormattedValue);
            ValidatingEditor(this, args);
            e.Cancel = !args.Valid;
            _grid.CurrentCell.ErrorText = args.Valid ? "" : args.ErrorText;
            if (args.Valid)
                _errorTip.Hide(_grid);
            else
            {
                System.Drawing.Rectangle cell = _grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                _errorTip.Show(args.ErrorText, _grid, cell.Left, cell.Bottom, 3000);
            }
        }

        private void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            column.Column.ReadOnly = column.IsReadOnly;
            if (HiddenEditor != null)
                HiddenEditor(this, EventArgs.Empty);
        }
    }
}
