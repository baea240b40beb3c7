/*
 * Checks what the text box validators return for blank, integer and money input; the box sits on a
 * shown form while they run.
 */
using System.Windows.Forms;
using Xunit;

namespace Stone.Common.Tests
{
    public class ValidatorTests
    {
        [Fact]
        public void EmptyNumericAndMoney()
        {
            using (Form form = new Form())
            {
                TextBox box = new TextBox();
                form.Controls.Add(box);
                form.Show();

                box.Text = "  ";
                // Spaces only give false and any text gives true, so true here means the box is
                // filled.
                Assert.False(MyValidator.IsEmpty(box, "数量"));
                box.Text = "x";
                Assert.True(MyValidator.IsEmpty(box, "数量"));

                box.Text = "007";
                Assert.True(MyValidator.IsNumeric(box, "数量"));
                box.Text = "1.5";
                Assert.False(MyValidator.IsNumeric(box, "数量"));
                box.Text = "-1";
                // IsNumeric takes digits only: leading zeros pass, a decimal point or minus sign
                // fails.
                Assert.False(MyValidator.IsNumeric(box, "数量"));

                box.Text = "12.5";
                Assert.True(MyValidator.IsMoney(box, "金额"));
                box.Text = "-1";
                Assert.False(MyValidator.IsMoney(box, "金额"));
                box.Text = "abc";
                Assert.False(MyValidator.IsMoney(box, "金额"));
            }
        }
    }
}
