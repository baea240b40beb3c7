/*
 * Tests that named and typed settings persist to XML and read back, and that the column dialog
 * hides unchecked grid columns. Each test deletes its file first so no earlier run leaks in.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Stone.Common.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void AppSettingsByName()
        {
            string file = Path.Combine(MyIO.GetAppPath(), "Stone.WinForm.xml");
            File.Delete(file);
            MyAppconfig.WriteValue("库位", "A1");
            MyAppconfig.WriteValue("库位", "B2");
            Assert.Equal("B2", MyAppconfig.ReadValue("库位"));
            DataSet ds = new DataSet();
            ds.ReadXml(file);
            // One row after two writes of the same key means the second write replaced the value
            // instead of adding a row.
            Assert.Single(ds.Tables[0].Rows);
            // A key never written reads as an empty string.
            Assert.Equal("", MyAppconfig.ReadValue("没有"));

            MyAppconfig.Test();
            Assert.Equal("OK2", MyAppconfig.ReadValue("配置二"));
        }

        [Fact]
        public void TypedSettingsKeepTypesApart()
        {
            string file = Path.GetTempFileName();
            File.Delete(file);
            // Same key under types "A" and "B"; each read must get its own value.
            MyAppconfig.WriteValue(file, "A", "k", "1");
            MyAppconfig.WriteValue(file, "B", "k", "2");
            Assert.Equal("2", MyAppconfig.ReadValue(file, "B", "k"));
            Assert.Equal("1", MyAppconfig.ReadValue(file, "A", "k"));
            File.Delete(file);
        }

        [Fact]
        public void ColumnDialogHidesUncheckedColumns()
        {
            File.Delete(Path.Combine(MyIO.GetAppPath(), "Stone.GridViewState.xml"));
            DataGridView grid = new DataGridView();
            grid.Columns.Add("ID", "ID");
            grid.Columns.Add("编号", "编号");
            grid.Columns.Add("名称", "名称");
            grid.Columns["ID"].Visible = false;

            // 没有保存过的表：表格不变
            frmSetDataGridViewColumns.SetDataGrid(grid, "Stock");
            Assert.True(grid.Columns["名称"].Visible);

            // Queued before Show, which waits while the dialog is open; the tick then runs in that
            // dialog's message loop, unchecks "名称" and presses OK.
            UI.Later(delegate
            {
                frmSetDataGridViewColumns frm = UI.OpenForm<frmSetDataGridViewColumns>();
                CheckedListBox lst = UI.Find<CheckedListBox>(frm, "lstField");
                // Only two of three columns are listed, so the hidden "ID" column is expected to
                // be left out.
                Assert.Equal(2, lst.Items.Count);
                lst.SetItemChecked(lst.Items.Cast<DataGridViewColumn>().ToList().FindIndex(c => c.Name == "名称"), false);
                UI.Find<Button>(frm, "btnOK").PerformClick();
            });
            frmSetDataGridViewColumns.Show(grid, "Stock");

            Assert.False(grid.Columns["名称"].Visible);
            Assert.True(grid.Columns["编号"].Visible);
            Assert.False(grid.Columns["ID"].Visible);
        }
    }
}
