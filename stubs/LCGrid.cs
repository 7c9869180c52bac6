// Stand-in for the grid control library: a UserControl around one DataGridView (dgwMain, also
// reachable as MainGrid). It shows the columns that AddColumn adds, lets the user mark rows
// (row header click, Space or Insert, as the Allow flags say) and reports the marked rows and the
// sorted column. The other properties the designer code sets are kept as they are given.
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace lcdgv
{
    public class LCGrid : UserControl
    {
        public DataGridView dgwMain;

        private readonly List<DataRow> markedRows = new List<DataRow>();

        public LCGrid()
        {
            dgwMain = new DataGridView();
            dgwMain.Dock = DockStyle.Fill;
            dgwMain.AutoGenerateColumns = false;
            dgwMain.AllowUserToAddRows = false;
            dgwMain.AllowUserToDeleteRows = false;
            dgwMain.ReadOnly = true;
            dgwMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgwMain.RowHeaderMouseClick += (sender, e) => { if (AllowRowHeaderClickForSelectRows) ToggleRow(e.RowIndex); };
            dgwMain.KeyDown += dgwMain_KeyDown;
            Controls.Add(dgwMain);
        }

        public DataGridView MainGrid
        {
            get { return dgwMain; }
        }

        public bool AllowInsertKeyForSelectRows { get; set; }
        public bool AllowRowHeaderClickForSelectRows { get; set; }
        public bool AllowSearch { get; set; }
        public bool AllowSelectColumns { get; set; }
        public bool AllowSelectRows { get; set; }
        public bool AllowSortColumns { get; set; }
        public bool AllowSpaceBarKeyForSelectRows { get; set; }
        public bool AllowUserEditCells { get; set; }
        public List<string> AlwaysVisibleColNames { get; set; }
        public Color CustomBackColorSelection { get; set; }
        public int FirstVisibleDisplayIndexForMoveCursor { get; set; }
        public Color FullRowGridColor { get; set; }
        public bool FullText { get; set; }
        public string InterlockingSignal { get; set; }
        public string PrimaryGUIDKeyName { get; set; }
        public Color SelectionGridColor { get; set; }
        public bool UseClasicDataGridViewMouseWheel { get; set; }
        public bool UseMoveCursorRightAfterEnterKeyPress { get; set; }
        public bool UseSimpleBackColor { get; set; }
        public bool VisibleFullTextButton { get; set; }
        public bool VisibleSearchColumnCaption { get; set; }
        public Color ZebraGridColor { get; set; }

        /// <summary>
        /// Adds a column bound to the data column of that name.
        /// </summary>
        public void AddColumn(string name, string caption, bool visible, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = name;
            column.DataPropertyName = name;
            column.HeaderText = caption;
            column.Visible = visible;
            column.Width = width;
            column.SortMode = AllowSortColumns ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            dgwMain.Columns.Add(column);
        }

        public int SelectedCount
        {
            get { return markedRows.Count; }
        }

        /// <summary>
        /// The marked rows, in the order they were marked.
        /// </summary>
        public DataRow[] SelectedRows
        {
            get { return markedRows.ToArray(); }
        }

        /// <summary>
        /// The data column the grid is sorted by, or null when it is not sorted.
        /// </summary>
        public string SortedColumnName
        {
            get { return dgwMain.SortedColumn == null ? null : dgwMain.SortedColumn.DataPropertyName; }
        }

        public SortOrder SortStyle
        {
            get { return dgwMain.SortOrder; }
        }

        private void dgwMain_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Space && AllowSpaceBarKeyForSelectRows) || (e.KeyCode == Keys.Insert && AllowInsertKeyForSelectRows))
            {
                ToggleRow(dgwMain.CurrentCell == null ? -1 : dgwMain.CurrentCell.RowIndex);
            }
        }

        /// <summary>
        /// Marks the row at the given index, or unmarks it when it is marked.
        /// </summary>
        public void ToggleRow(int rowIndex)
        {
            if (!AllowSelectRows || rowIndex < 0)
            {
                return;
            }
            DataGridViewRow gridRow = dgwMain.Rows[rowIndex];
            DataRowView view = gridRow.DataBoundItem as DataRowView;
            if (view == null)
            {
                return;
            }
            bool marked = !markedRows.Remove(view.Row);
            if (marked)
            {
                markedRows.Add(view.Row);
            }
            gridRow.DefaultCellStyle.BackColor = marked ? CustomBackColorSelection : Color.Empty;
        }
    }
}
