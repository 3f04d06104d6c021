// Stand-in for Infragistics.Win.UltraWinGrid: not the vendor's code; written from this project's
// callers (the forms of the configuration program and the row edit template wizard). A grid bound to an
// UltraDataSource shows the data source's top-level rows with the designer's columns; its Rows, Cells
// and child bands read the data source as it is now, from any thread, while the window is brought up
// to date on its own thread. A combo lists the rows' values. Layout and appearance members are plain
// values, except a row's Appearance, which the grid paints.
// A grid's bands are the ones its designer lists, in that order: each knows its index, its parent
// band (by the parent index the designer gives it) and its grid from the time it is added; a column
// whose key is a child band's key stands for that band (it is chaptered). Linking a band to a row
// edit template tells the template its band, and through it its grid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum AutoFitStyle { None, ResizeAllColumns }
    public enum CellClickAction { Default, EditAndSelectText, RowSelect }
    public enum HeaderClickAction { Default, SortMulti }
    public enum Nullable { Default, Disallow }
    public enum ScrollBounds { Default, ScrollToFill }
    public enum ScrollStyle { Default, Immediate }
    public enum SelectType { Default, Single, Extended }
    public enum SortIndicator { None, Ascending, Descending }
    public enum UltraComboStyle { DropDown, DropDownList }
    public enum UltraGridAction { ExitEditMode }
    public enum ViewStyleBand { Default, OutlookGroupBy }

    public class ColumnHeader
    {
        public string Caption { get; set; }
        public int VisiblePosition { get; set; }
    }

    public class UltraGridColumn
    {
        internal UltraGridBand Band;

        public UltraGridColumn(string key)
        {
            Key = key;
        }

        /// <summary>
        /// Only the key is kept: the index, value list, sort index, sort indicator and hidden flag
        /// given here are dropped, so a column created hidden still shows, whereas Infragistics
        /// applies them to the new column.
        /// </summary>
        public UltraGridColumn(string key, int index, object valueList, int sortIndex, SortIndicator sortIndicator, bool hidden) : this(key)
        {
        }

        public string Key { get; }
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public Activation CellActivation { get; set; }
        public ColumnHeader Header { get; } = new ColumnHeader();
        public int MinWidth { get; set; }
        public Nullable Nullable { get; set; }
        public int Width { get; set; }

        public bool IsChaptered
        {
            get
            {
                if (Band == null || Band.Layout == null)
                {
                    return false;
                }
                return Band.Layout.BandsSerializer.List.Exists(b => b.ParentBand == Band && string.Equals(b.Key, Key, StringComparison.OrdinalIgnoreCase));
            }
        }
    }

    public class UltraGridColumnsCollection : List<UltraGridColumn>
    {
        public void AddRange(object[] values)
        {
            AddRange(values.Cast<UltraGridColumn>());
        }

        internal UltraGridColumn Find(string key)
        {
            return Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class UltraGridOverride
    {
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public Appearance RowAppearance { get; set; }
        public Appearance RowSelectorAppearance { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public Appearance SelectedRowAppearance { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
    }

    public class UltraGridBand
    {
        private UltraGridRowEditTemplate rowEditTemplate;
        internal UltraGridLayout Layout;

        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            ParentIndex = parentIndex;
        }

        public string Key { get; }
        public bool ColHeadersVisible { get; set; } = true;
        public UltraGridColumnsCollection Columns { get; } = new UltraGridColumnsCollection();
        public bool Hidden { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();

        public int Index
        {
            get { return Layout == null ? -1 : Layout.BandsSerializer.List.IndexOf(this); }
        }

        public UltraGridBand ParentBand
        {
            get
            {
                List<UltraGridBand> bands = Layout == null ? null : Layout.BandsSerializer.List;
                return bands != null && ParentIndex >= 0 && ParentIndex < bands.Count ? bands[ParentIndex] : null;
            }
        }

        public UltraGridRowEditTemplate RowEditTemplate
        {
            get { return rowEditTemplate; }
            set
            {
                if (rowEditTemplate != null && rowEditTemplate.Band == this)
                {
                    rowEditTemplate.Band = null;
                }
                rowEditTemplate = value;
                if (value != null)
                {
                    value.Band = this;
                }
            }
        }

        internal int ParentIndex { get; }

        public override string ToString()
        {
            return Key;
        }

        /// <summary>
        /// Tells the band its layout, and its columns their band.
        /// </summary>
        internal void Link(UltraGridLayout layout)
        {
            Layout = layout;
            foreach (UltraGridColumn column in Columns)
            {
                column.Band = this;
            }
        }
    }

    /// <summary>
    /// The bands as the designer lists them.
    /// </summary>
    public class BandsSerializer
    {
        internal readonly List<UltraGridBand> List = new List<UltraGridBand>();
        internal UltraGridLayout Layout;

        public void Add(UltraGridBand band)
        {
            List.Add(band);
            band.Link(Layout);
        }

        internal UltraGridBand Find(string key)
        {
            return List.Find(b => string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>
    /// The bands the designer lists; reading them links each to the layout.
    /// </summary>
    public class BandsCollection : ReadOnlyCollection<UltraGridBand>
    {
        internal BandsCollection(UltraGridLayout layout) : base(layout.BandsSerializer.List)
        {
            foreach (UltraGridBand band in this)
            {
                band.Link(layout);
            }
        }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
        public Appearance PromptAppearance { get; set; }
    }

    public class UltraGridLayout
    {
        internal UltraGridBase Grid;

        public UltraGridLayout()
        {
            BandsSerializer.Layout = this;
        }

        public Appearance Appearance { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public BandsSerializer BandsSerializer { get; } = new BandsSerializer();
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }

        public BandsCollection Bands
        {
            get { return new BandsCollection(this); }
        }
    }

    public class UltraGridCell
    {
        private readonly int index;

        internal UltraGridCell(UltraGridRow row, int index)
        {
            Row = row;
            this.index = index;
        }

        public UltraGridRow Row { get; }

        /// <summary>
        /// Value can only be read here; Infragistics' cell Value can also be set, which writes to
        /// the bound row.
        /// </summary>
        public object Value
        {
            get { return Row.DataRow.GetValue(index); }
        }
    }

    public class CellsCollection
    {
        private readonly UltraGridRow row;

        internal CellsCollection(UltraGridRow row)
        {
            this.row = row;
        }

        public int Count
        {
            get { return row.DataRow.Band.Columns.Count; }
        }

        public UltraGridCell this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                return new UltraGridCell(row, index);
            }
        }
    }

    public class UltraGridChildBand
    {
        internal UltraGridChildBand(RowsCollection rows)
        {
            Rows = rows;
        }

        public RowsCollection Rows { get; }
    }

    public class ChildBandsCollection
    {
        private readonly UltraGridRow row;

        internal ChildBandsCollection(UltraGridRow row)
        {
            this.row = row;
        }

        public UltraGridChildBand this[string key]
        {
            get { return new UltraGridChildBand(new RowsCollection(row.Grid, row.DataRow.GetChildRows(key))); }
        }
    }

    public class UltraGridRow
    {
        internal readonly UltraGridBase Grid;
        internal readonly UltraDataRow DataRow;
        internal bool IsSelected;
        private readonly Appearance appearance = new Appearance();

        internal UltraGridRow(UltraGridBase grid, UltraDataRow dataRow)
        {
            Grid = grid;
            DataRow = dataRow;
            Cells = new CellsCollection(this);
            ChildBands = new ChildBandsCollection(this);
        }

        public CellsCollection Cells { get; }
        public ChildBandsCollection ChildBands { get; }

        public UltraGridBand Band
        {
            get { return Grid.DisplayLayout.BandsSerializer.Find(DataRow.Band.Key) ?? new UltraGridBand(DataRow.Band.Key, -1); }
        }

        /// <summary>
        /// Read when a caller is about to change the row's colours, so the grid repaints soon after.
        /// </summary>
        public Appearance Appearance
        {
            get
            {
                Grid.RepaintLater();
                return appearance;
            }
        }

        public bool Selected
        {
            get { return IsSelected; }
            set { UIThread.Run(Grid, () => Grid.SelectRow(this, value)); }
        }

        internal Appearance PaintAppearance
        {
            get { return appearance; }
        }
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGridBase grid;
        private readonly UltraDataRowsCollection dataRows;

        internal RowsCollection(UltraGridBase grid, UltraDataRowsCollection dataRows)
        {
            this.grid = grid;
            this.dataRows = dataRows;
        }

        public int Count
        {
            get { return dataRows == null ? 0 : dataRows.Count; }
        }

        public UltraGridRow this[int index]
        {
            get { return grid.RowFor(dataRows[index]); }
        }

        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            if (dataRows == null)
            {
                yield break;
            }
            foreach (UltraDataRow dataRow in dataRows.ToArray())
            {
                yield return grid.RowFor(dataRow);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SelectedRowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGridBase grid;

        internal SelectedRowsCollection(UltraGridBase grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { lock (grid.SelectedRows) { return grid.SelectedRows.Count; } }
        }

        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            lock (grid.SelectedRows)
            {
                return ((IEnumerable<UltraGridRow>)grid.SelectedRows.ToArray()).GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SelectedCellsCollection : IEnumerable<UltraGridCell>
    {
        private readonly UltraGrid grid;

        internal SelectedCellsCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        public IEnumerator<UltraGridCell> GetEnumerator()
        {
            return UIThread.Get(grid, () => grid.GetSelectedCells()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Selected
    {
        internal Selected(UltraGrid grid)
        {
            Rows = new SelectedRowsCollection(grid);
            Cells = new SelectedCellsCollection(grid);
        }

        public SelectedRowsCollection Rows { get; }
        public SelectedCellsCollection Cells { get; }
    }

    public class CancelableCellEventArgs : CancelEventArgs
    {
        public CancelableCellEventArgs(UltraGridCell cell)
        {
            Cell = cell;
        }

        public UltraGridCell Cell { get; }
    }

    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);

    /// <summary>
    /// What the grid and the combo share: the data source, the layout, the rows and their selection.
    /// </summary>
    public abstract class UltraGridBase : Control, ISupportInitialize
    {
        private object dataSource;
        private bool initializing;
        private bool refreshQueued;
        private bool repaintQueued;
        private readonly ConditionalWeakTable<UltraDataRow, UltraGridRow> rows = new ConditionalWeakTable<UltraDataRow, UltraGridRow>();
        internal readonly List<UltraGridRow> SelectedRows = new List<UltraGridRow>();

        protected UltraGridBase()
        {
            DisplayLayout.Grid = this;
        }

        /// <summary>
        /// DataMember is stored but never read, and the rows always come from the UltraDataSource's
        /// own rows; Infragistics uses DataMember to pick which list or band of the source to show.
        /// </summary>
        public string DataMember { get; set; }
        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (Source != null)
                {
                    Source.Changed -= SourceChanged;
                }
                dataSource = value;
                if (Source != null)
                {
                    Source.Changed += SourceChanged;
                }
                RefreshLater();
            }
        }

        public RowsCollection Rows
        {
            get { return new RowsCollection(this, Source == null ? null : Source.Rows); }
        }

        /// <summary>
        /// Any DataSource that is not an UltraDataSource, such as a DataTable or a list, gives no
        /// Source, so Rows is empty and nothing is shown; Infragistics binds to those as well.
        /// </summary>
        internal UltraDataSource Source
        {
            get { return dataSource as UltraDataSource; }
        }

        internal UltraGridRow RowFor(UltraDataRow dataRow)
        {
            return rows.GetValue(dataRow, r => new UltraGridRow(this, r));
        }

        internal abstract void SelectRow(UltraGridRow row, bool selected);

        /// <summary>
        /// Shows the data source's rows as they are now. Runs on the window's thread.
        /// </summary>
        internal abstract void ShowRows();

        /// <summary>
        /// Drops the selection of top-level rows that left the data source; returns the rows.
        /// </summary>
        internal UltraDataRow[] CurrentRows()
        {
            UltraDataRow[] current = Source.Rows.ToArray();
            lock (SelectedRows)
            {
                SelectedRows.RemoveAll(r => Array.IndexOf(current, r.DataRow) < 0);
            }
            return current;
        }

        internal void RefreshLater()
        {
            lock (SelectedRows)
            {
                if (refreshQueued || initializing || IsDisposed)
                {
                    return;
                }
                refreshQueued = true;
            }
            UIThread.Later(this, () =>
            {
                refreshQueued = false;
                if (Source != null)
                {
                    ShowRows();
                }
            });
        }

        internal void RepaintLater()
        {
            lock (SelectedRows)
            {
                if (repaintQueued || !IsHandleCreated)
                {
                    return;
                }
                repaintQueued = true;
            }
            UIThread.Later(this, () =>
            {
                repaintQueued = false;
                Invalidate(true);
            });
        }

        private void SourceChanged(object sender, EventArgs e)
        {
            RefreshLater();
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            RefreshLater();
        }
    }

    public class UltraGrid : UltraGridBase
    {
        private readonly GridView view = new GridView();
        private bool showing;

        public UltraGrid()
        {
            view.Dock = DockStyle.Fill;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.AllowUserToResizeRows = false;
            view.BackgroundColor = SystemColors.Window;
            view.Click += (s, e) => OnClick(e);
            view.SelectionChanged += (s, e) => ViewSelectionChanged();
            view.CellValueChanged += (s, e) => ViewCellChanged(e.RowIndex, e.ColumnIndex);
            view.CellEnter += (s, e) => ViewCellEnter(e.RowIndex, e.ColumnIndex);
            view.CellFormatting += (s, e) => PaintRow(e);
            Controls.Add(view);
            Selected = new Selected(this);
        }

        public event CancelableCellEventHandler BeforeCellActivate;

        public Selected Selected { get; }

        /// <summary>
        /// ExitEditMode commits the cell being edited to the data source.
        /// </summary>
        public void PerformAction(UltraGridAction action)
        {
            UIThread.Run(this, () =>
            {
                DataGridViewCell cell = view.CurrentCell;
                if (cell == null || !view.IsCurrentCellInEditMode)
                {
                    return;
                }
                view.EndEdit();
                ViewCellChanged(cell.RowIndex, cell.ColumnIndex);
            });
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            view.ContextMenuStrip = ContextMenuStrip;
        }

        internal List<UltraGridCell> GetSelectedCells()
        {
            List<UltraGridCell> cells = new List<UltraGridCell>();
            foreach (DataGridViewCell cell in view.SelectedCells)
            {
                cells.Add(new UltraGridCell((UltraGridRow)view.Rows[cell.RowIndex].Tag, cell.ColumnIndex));
            }
            return cells;
        }

        internal override void SelectRow(UltraGridRow row, bool selected)
        {
            lock (SelectedRows)
            {
                if (selected && !view.MultiSelect)
                {
                    SelectedRows.ForEach(r => r.IsSelected = false);
                    SelectedRows.Clear();
                }
                if (selected && !row.IsSelected)
                {
                    SelectedRows.Add(row);
                }
                else if (!selected)
                {
                    SelectedRows.Remove(row);
                }
                row.IsSelected = selected;
            }
            ShowSelection();
        }

        internal override void ShowRows()
        {
            UltraDataRow[] current = CurrentRows();
            showing = true;
            try
            {
                if (view.ColumnCount != Source.Band.Columns.Count)
                {
                    ShowColumns();
                }
                if (view.RowCount != current.Length)
                {
                    ClearRows();
                    for (int i = 0; i < current.Length; i++)
                    {
                        view.Rows.Add();
                    }
                }
                for (int i = 0; i < current.Length; i++)
                {
                    DataGridViewRow viewRow = view.Rows[i];
                    viewRow.Tag = RowFor(current[i]);
                    for (int c = 0; c < view.ColumnCount; c++)
                    {
                        object value = current[i].GetValue(c);
                        bool editing = view.IsCurrentCellInEditMode && view.CurrentCell == viewRow.Cells[c];
                        if (!editing && !Equals(viewRow.Cells[c].Value, value))
                        {
                            viewRow.Cells[c].Value = value;
                        }
                    }
                }
            }
            finally
            {
                showing = false;
            }
            ShowSelection();
        }

        /// <summary>
        /// Mono's grid keeps removed rows in its selection, so the selection goes first.
        /// </summary>
        private void ClearRows()
        {
            view.CurrentCell = null;
            view.ClearSelection();
            view.Rows.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                showing = true;
                ClearRows();
            }
            base.Dispose(disposing);
        }

        private void ShowColumns()
        {
            UltraDataBand band = Source.Band;
            UltraGridBand gridBand = DisplayLayout.BandsSerializer.Find(band.Key);
            UltraGridOverride layoutOverride = DisplayLayout.Override;
            view.Columns.Clear();
            List<DataGridViewColumn> order = new List<DataGridViewColumn>();
            List<int> positions = new List<int>();
            for (int i = 0; i < band.Columns.Count; i++)
            {
                UltraDataColumn dataColumn = band.Columns[i];
                UltraGridColumn gridColumn = gridBand == null ? null : gridBand.Columns.Find(dataColumn.Key);
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = dataColumn.Key;
                column.HeaderText = gridColumn != null && gridColumn.Header.Caption != null ? gridColumn.Header.Caption : dataColumn.Key;
                // Columns are never sortable here, so no HeaderClickAction makes a header click
                // sort the rows; in Infragistics, SortMulti sorts by the clicked headers.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.ReadOnly = Source.ReadOnly || band.ReadOnly == DefaultableBoolean.True || dataColumn.ReadOnly == DefaultableBoolean.True
                    || (gridColumn != null && gridColumn.CellActivation != Activation.AllowEdit);
                int width = gridColumn != null && gridColumn.Width > 0 ? gridColumn.Width : 100;
                // Each column's minimum width is fixed at 2 and the designer's MinWidth is not
                // used, while Infragistics keeps a column from being sized below its MinWidth.
                column.MinimumWidth = 2;
                if (DisplayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns)
                {
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    column.FillWeight = width;
                }
                else
                {
                    column.Width = Math.Max(2, width);
                }
                view.Columns.Add(column);
                int position = gridColumn != null ? gridColumn.Header.VisiblePosition : i;
                int at = positions.FindIndex(p => p > position);
                at = at < 0 ? positions.Count : at;
                positions.Insert(at, position);
                order.Insert(at, column);
            }
            for (int i = 0; i < order.Count; i++)
            {
                order[i].DisplayIndex = i;
            }
            SelectType select = gridBand != null && gridBand.Override.SelectTypeRow != SelectType.Default ? gridBand.Override.SelectTypeRow : layoutOverride.SelectTypeRow;
            view.ColumnHeadersVisible = gridBand == null || gridBand.ColHeadersVisible;
            view.RowHeadersVisible = layoutOverride.RowSelectors != DefaultableBoolean.False;
            view.SelectionMode = layoutOverride.CellClickAction == CellClickAction.RowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            view.EditMode = layoutOverride.CellClickAction == CellClickAction.EditAndSelectText ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2;
            view.MultiSelect = select == SelectType.Extended;
        }

        /// <summary>
        /// Puts the window's selection where the rows' Selected say.
        /// </summary>
        private void ShowSelection()
        {
            showing = true;
            try
            {
                if (view.SelectionMode != DataGridViewSelectionMode.FullRowSelect)
                {
                    return;
                }
                foreach (DataGridViewRow viewRow in view.Rows)
                {
                    UltraGridRow row = viewRow.Tag as UltraGridRow;
                    bool selected = row != null && row.IsSelected;
                    if (viewRow.Selected != selected)
                    {
                        viewRow.Selected = selected;
                    }
                }
            }
            finally
            {
                showing = false;
            }
        }

        private void ViewSelectionChanged()
        {
            if (showing)
            {
                return;
            }
            if (!view.ByUser || view.SelectionMode != DataGridViewSelectionMode.FullRowSelect)
            {
                ShowSelection();
                return;
            }
            lock (SelectedRows)
            {
                foreach (DataGridViewRow viewRow in view.Rows)
                {
                    UltraGridRow row = viewRow.Tag as UltraGridRow;
                    if (row == null || row.IsSelected == viewRow.Selected)
                    {
                        continue;
                    }
                    row.IsSelected = viewRow.Selected;
                    if (row.IsSelected)
                    {
                        SelectedRows.Add(row);
                    }
                    else
                    {
                        SelectedRows.Remove(row);
                    }
                }
            }
        }

        private void ViewCellChanged(int rowIndex, int columnIndex)
        {
            if (showing || rowIndex < 0 || columnIndex < 0)
            {
                return;
            }
            UltraGridRow row = (UltraGridRow)view.Rows[rowIndex].Tag;
            object value = view.Rows[rowIndex].Cells[columnIndex].Value;
            if (!Equals(row.DataRow.GetValue(columnIndex), value))
            {
                row.DataRow.SetValue(columnIndex, value ?? "");
            }
        }

        private void ViewCellEnter(int rowIndex, int columnIndex)
        {
            if (showing || !view.ByUser || rowIndex < 0 || columnIndex < 0)
            {
                return;
            }
            UltraGridRow row = (UltraGridRow)view.Rows[rowIndex].Tag;
            // Cancel on these event arguments is never read, so cancelling does not keep the cell
            // from becoming active, as it does in Infragistics.
            BeforeCellActivate?.Invoke(this, new CancelableCellEventArgs(new UltraGridCell(row, columnIndex)));
        }

        private void PaintRow(DataGridViewCellFormattingEventArgs e)
        {
            UltraGridRow row = e.RowIndex < 0 ? null : view.Rows[e.RowIndex].Tag as UltraGridRow;
            // Only a row's BackColor and ForeColor are painted, and its ForeColor only when a
            // BackColor is set; Infragistics also applies the row appearance's other settings,
            // such as font and image, and a fore colour set on its own.
            if (row == null || row.PaintAppearance.BackColor.IsEmpty)
            {
                return;
            }
            e.CellStyle.BackColor = row.PaintAppearance.BackColor;
            if (!row.PaintAppearance.ForeColor.IsEmpty)
            {
                e.CellStyle.ForeColor = row.PaintAppearance.ForeColor;
            }
        }

        /// <summary>
        /// Tells the grid whether the selection or the current cell changes by the user's hand.
        /// </summary>
        private class GridView : DataGridView
        {
            public bool ByUser;

            protected override void OnMouseDown(MouseEventArgs e)
            {
                ByUser = true;
                try
                {
                    base.OnMouseDown(e);
                }
                finally
                {
                    ByUser = false;
                }
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                ByUser = true;
                try
                {
                    base.OnKeyDown(e);
                }
                finally
                {
                    ByUser = false;
                }
            }
        }
    }

    public class UltraCombo : UltraGridBase
    {
        private readonly ComboBox box = new ComboBox();
        private bool showing;

        public UltraCombo()
        {
            // The box is always a drop-down list, so the DropDownStyle and CharacterCasing set on
            // the combo change nothing; in Infragistics, DropDown lets the user type a value and
            // CharacterCasing changes the case of typed text.
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Dock = DockStyle.Fill;
            box.SelectedIndexChanged += (s, e) => BoxSelectionChanged();
            Controls.Add(box);
        }

        public event EventHandler ValueChanged;

        public Appearance Appearance { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public UltraComboStyle DropDownStyle { get; set; }
        public string ValueMember { get; set; }

        /// <summary>
        /// The value of the selected row.
        /// </summary>
        public override string Text
        {
            get { return UIThread.Get(this, () => box.SelectedItem == null ? "" : box.SelectedItem.ToString()); }
        }

        internal override void SelectRow(UltraGridRow row, bool selected)
        {
            ShowRows();
            UltraDataRow[] current = Source.Rows.ToArray();
            box.SelectedIndex = selected ? Array.IndexOf(current, row.DataRow) : -1;
        }

        internal override void ShowRows()
        {
            UltraDataRow[] current = CurrentRows();
            int column = string.IsNullOrEmpty(ValueMember) ? 0 : Source.Band.Columns.IndexOf(ValueMember);
            showing = true;
            try
            {
                int selected = box.SelectedIndex;
                box.Items.Clear();
                foreach (UltraDataRow row in current)
                {
                    box.Items.Add(Convert.ToString(row.GetValue(column)));
                }
                box.SelectedIndex = selected < box.Items.Count ? selected : -1;
            }
            finally
            {
                showing = false;
            }
        }

        private void BoxSelectionChanged()
        {
            if (showing)
            {
                return;
            }
            UltraDataRow[] current = Source.Rows.ToArray();
            lock (SelectedRows)
            {
                SelectedRows.ForEach(r => r.IsSelected = false);
                SelectedRows.Clear();
                if (box.SelectedIndex >= 0)
                {
                    UltraGridRow row = RowFor(current[box.SelectedIndex]);
                    row.IsSelected = true;
                    SelectedRows.Add(row);
                }
            }
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RowEditTemplateDialogSettings
    {
        public IButtonControl AcceptButton { get; set; }
        public IButtonControl CancelButton { get; set; }
    }

    /// <summary>
    /// The panel a band's rows are edited in; it holds cell proxies and labels.
    /// </summary>
    public class UltraGridRowEditTemplate : ContainerControl
    {
        public UltraGridBand Band { get; internal set; }
        /// <summary>
        /// Nothing here shows the template for a row: it is a plain container placed by its caller,
        /// and these dialog buttons are only stored, while Infragistics opens the template as a
        /// dialog for editing a row and uses them to accept or cancel it.
        /// </summary>
        public RowEditTemplateDialogSettings DialogSettings { get; } = new RowEditTemplateDialogSettings();

        public UltraGrid Grid
        {
            get { return Band == null || Band.Layout == null ? null : Band.Layout.Grid as UltraGrid; }
        }
    }

    /// <summary>
    /// Stands on a row edit template for the cell of the column named by ColumnKey.
    /// </summary>
    public class UltraGridCellProxy : Control
    {
        /// <summary>
        /// The proxy is an empty control that neither shows nor edits any cell, and ColumnKey is
        /// only stored, where Infragistics' proxy displays and edits the named column's cell of the
        /// template's row.
        /// </summary>
        public string ColumnKey { get; set; }
    }
}
