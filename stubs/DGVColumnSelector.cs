/*
 * Stand-in for the outside DataGridView column selector control (DGVColumnSelector) that
 * frmMain attaches to its drawing list on every refresh. A right-click on a column header opens a
 * check list of the grid's columns; checking or unchecking one shows or hides that column.
 * A new selector on a grid replaces the one attached before, so refreshes do not pile up handlers.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DGVColumnSelector
{
    public class DataGridViewColumnSelector
    {
        /// <summary>
        /// The selector attached to each grid.
        /// </summary>
        private static readonly ConditionalWeakTable<DataGridView, DataGridViewColumnSelector> attached = new ConditionalWeakTable<DataGridView, DataGridViewColumnSelector>();

        private readonly DataGridView grid;
        private readonly CheckedListBox list = new CheckedListBox();
        private readonly ToolStripDropDown popup = new ToolStripDropDown();

        /// <summary>
        /// Largest height of the check list in pixels.
        /// </summary>
        public int MaxHeight = 300;

        /// <summary>
        /// Width of the check list in pixels.
        /// </summary>
        public int Width
        {
            get { return list.Width; }
            set { list.Width = value; }
        }

        public DataGridViewColumnSelector(DataGridView grid)
        {
            this.grid = grid;
            list.CheckOnClick = true;
            list.BorderStyle = BorderStyle.None;
            list.Width = 150;
            list.ItemCheck += list_ItemCheck;
            ToolStripControlHost host = new ToolStripControlHost(list);
            host.Padding = Padding.Empty;
            host.Margin = Padding.Empty;
            host.AutoSize = false;
            popup.Padding = Padding.Empty;
            popup.Items.Add(host);

            DataGridViewColumnSelector old;
            if (attached.TryGetValue(grid, out old))
            {
                grid.ColumnHeaderMouseClick -= old.grid_ColumnHeaderMouseClick;
                attached.Remove(grid);
            }
            attached.Add(grid, this);
            grid.ColumnHeaderMouseClick += grid_ColumnHeaderMouseClick;
        }

        private void grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            list.Items.Clear();
            foreach (DataGridViewColumn column in grid.Columns)
                list.Items.Add(column.HeaderText, column.Visible);
            int height = list.ItemHeight * list.Items.Count + 8;
            list.Height = height < MaxHeight ? height : MaxHeight;
            popup.Items[0].Size = list.Size;
            popup.Show(grid, grid.PointToClient(Control.MousePosition));
        }

        private void list_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            grid.Columns[e.Index].Visible = e.NewValue == CheckState.Checked;
        }
    }
}
