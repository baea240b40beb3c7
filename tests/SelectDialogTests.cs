/*
 * Fills the filter dialog's controls by name on a three-column grid whose ID column is hidden,
 * clicks its buttons and checks the resulting SelectString. The expected strings show the shape: a
 * leading "1=1" and each filled row joined by its logic word. 包含 becomes LIKE with % on both
 * sides, and an empty value is tested as empty or null. The clear button leaves just "1=1".
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Stone.Common.Tests
{
    public class SelectDialogTests
    {
        private static DataGridView Grid()
        {
            DataGridView grid = new DataGridView();
            grid.Columns.Add("ID", "ID");
            grid.Columns.Add("编号", "编号");
            grid.Columns.Add("名称", "名称");
            // Hidden so the test can check that hidden columns are left out of the field list.
            grid.Columns["ID"].Visible = false;
            return grid;
        }

        private static void Choose(ComboBox combo, string text)
        {
            // Items may be column objects or plain strings, so each is matched by column Name or
            // by ToString; text with no match gives index -1, which clears the selection.
            combo.SelectedIndex = combo.Items.Cast<object>().ToList().FindIndex(
                o => (o is DataGridViewColumn ? ((DataGridViewColumn)o).Name : o.ToString()) == text);
        }

        private static frmSelectDataGridView Query(params string[] row1)
        {
            frmSelectDataGridView frm = new frmSelectDataGridView(Grid());
            // Show returns at once, unlike ShowDialog, so the test can go on to set the controls.
            frm.Show();
            Choose(UI.Find<ComboBox>(frm, "c_fields1"), row1[0]);
            Choose(UI.Find<ComboBox>(frm, "c_operator1"), row1[1]);
            UI.Find<TextBox>(frm, "t_value1").Text = row1[2];
            return frm;
        }

        [Fact]
        public void BuildsFilterFromRows()
        {
            frmSelectDataGridView frm = Query("名称", "包含", "ab");
            ComboBox fields = UI.Find<ComboBox>(frm, "c_fields1");
            Assert.DoesNotContain(fields.Items.OfType<DataGridViewColumn>(), c => c.Name == "ID");
            Choose(UI.Find<ComboBox>(frm, "c_logic2"), "或");
            Choose(UI.Find<ComboBox>(frm, "c_fields2"), "编号");
            Choose(UI.Find<ComboBox>(frm, "c_operator2"), "等于");
            UI.Find<TextBox>(frm, "t_value2").Text = "7";
            UI.Find<Button>(frm, "b_ok").PerformClick();
            // Row one becomes "名称 LIKE '%ab%'" after "1=1 and"; row two's 或 becomes OR and 等于
            // becomes ='7', with the value quoted.
            Assert.Equal("1=1 and 名称 LIKE '%ab%' OR 编号='7'", frm.SelectString);
        }

        [Fact]
        public void EmptyValueAndClear()
        {
            frmSelectDataGridView frm = Query("编号", "等于", "");
            UI.Find<Button>(frm, "b_ok").PerformClick();
            // An empty value with 等于 matches empty text or null, so blank cells are found too.
            Assert.Equal("1=1 and (编号='' or 编号 is null)", frm.SelectString);

            frm = Query("编号", "等于", "7");
            // Clear is clicked after row one is filled, so OK must give only the "1=1" base.
            UI.Find<Button>(frm, "b_clear").PerformClick();
            UI.Find<Button>(frm, "b_ok").PerformClick();
            Assert.Equal("1=1", frm.SelectString);
        }
    }
}
