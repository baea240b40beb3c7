/*
 * Builds a three-row in-memory table, shows it in a grid with a strip of two buttons above it, and
 * wires each button to one of the library's grid dialogs. The query button opens the filter dialog
 * modally over the grid, then applies its SelectString as the table's row filter. The column
 * button passes the grid and the key "Demo" to the static column-settings method. Application.Run
 * blocks until the window closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Stone.Common;

namespace Example
{
    /// <summary>
    /// 示例：表格的查询对话框和列设置对话框
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            DataTable table = new DataTable("Demo");
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("编号");
            table.Columns.Add("名称");
            table.Columns.Add("数量", typeof(int));
            table.Rows.Add(1, "A01", "螺丝", 100);
            table.Rows.Add(2, "A02", "螺母", 250);
            table.Rows.Add(3, "B01", "垫片", 80);

            Form form = new Form();
            form.Text = "Stone.Common 示例";
            form.Width = 520;
            form.Height = 320;
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.DataSource = table;
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Top;
            panel.Height = 34;
            Button btnSelect = new Button();
            btnSelect.Text = "查询";
            btnSelect.Click += delegate
            {
                frmSelectDataGridView frm = new frmSelectDataGridView(grid);
                frm.ShowDialog();
                // Binding a DataTable shows its DefaultView, so setting the filter here re-filters
                // the grid without rebinding; it is read only after the modal dialog returns.
                table.DefaultView.RowFilter = frm.SelectString;
                frm.Dispose();
            };
            Button btnColumns = new Button();
            btnColumns.Text = "列设置";
            btnColumns.Click += delegate { frmSetDataGridViewColumns.Show(grid, "Demo"); };
            panel.Controls.Add(btnSelect);
            panel.Controls.Add(btnColumns);
            // The fill-docked grid is added before the top panel, so the panel claims its strip
            // first and the grid fills only the space left below it.
            form.Controls.Add(grid);
            form.Controls.Add(panel);
            Application.Run(form);
        }
    }
}
