/*
 * Drives the message helpers without a person by supplying, before each blocking call, a delegate
 * that clicks the wanted answer. It then checks the returned answers, the pop-up's text and its
 * bottom-right position, and that the timed forms close themselves.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Stone.Common.WinModule;
using Xunit;

namespace Stone.Common.Tests
{
    public class MessageBoxTests
    {
        /// <summary>点击消息框上的 Yes 或 No 按钮（Mono 的消息框按钮以英文显示）</summary>
        private static void Answer(DialogResult result)
        {
            UI.Later(delegate
            {
                // The newest open form is taken to be the message box just shown.
                Form form = Application.OpenForms.Cast<Form>().Last();
                // Matches the button whose text equals the enum name, e.g. DialogResult.Yes
                // matches "Yes".
                form.Controls.OfType<Button>().First(b => b.Text == result.ToString()).PerformClick();
            });
        }

        [Fact]
        public void QuestionAnswersYesOrNo()
        {
            // The answer is arranged before ShowQuestion, because that call does not return until
            // a button is pressed.
            Answer(DialogResult.Yes);
            Assert.True(MyMessageBox.ShowQuestion("删除吗?"));
            Answer(DialogResult.No);
            Assert.False(MyMessageBox.ShowQuestion("删除吗?", MessageBoxDefaultButton.Button1));
        }

        [Fact]
        public void PopUpAtBottomRightClosesItself()
        {
            MyMessageBox.ShowMessagePop("入库完成", 1);
            frmMessagePop frm = UI.OpenForm<frmMessagePop>();
            Assert.Equal("入库完成", frm.lblMsg.Text);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Compares the form's outer right and bottom edges with the working area's corner,
            // matching where the Load handler places the window.
            Assert.Equal(new Point(area.Right, area.Bottom), new Point(frm.Right, frm.Bottom));
            // The pop-up was given 1 second, and closing a modeless form disposes it, so
            // IsDisposed turning true shows the form's own timer closed it.
            Assert.True(UI.PumpUntil(() => frm.IsDisposed, 5000));
        }

        [Fact]
        public void QuestionPopOkOrCancel()
        {
            UI.Later(() => UI.Find<Button>(UI.OpenForm<frmMessageQuestion>(), "btnOK").PerformClick());
            Assert.True(MyMessageBox.ShowQuestionPop("出库吗?"));
            UI.Later(() => UI.Find<Button>(UI.OpenForm<frmMessageQuestion>(), "btnCancel").PerformClick());
            Assert.False(MyMessageBox.ShowQuestionPop("出库吗?"));
        }

        [Fact]
        public void HtmlMessageClosesItself()
        {
            DateTime start = DateTime.Now;
            MyMessageBox.ShowMessageHtml("<b>库存不足</b>", 1);
            // At least half of the 1-second display must pass before the call returns, and at most
            // 10 seconds.
            Assert.InRange((DateTime.Now - start).TotalSeconds, 0.5, 10);
        }
    }
}
