/*
 * Offers static shortcuts for the standard MessageBox in error, information and yes/no styles, and
 * for custom forms: a non-modal pop-up, a question dialog and a modal HTML dialog. The yes/no
 * helpers turn the dialog result into a bool, so callers only test for true to detect
 * confirmation. Each custom-form method creates a new form and sets its timer count and text
 * before showing it.
 */
using System.Windows.Forms;
using Stone.Common.WinModule;

namespace Stone.Common
{
    /// <summary>
    /// 消息框
    /// </summary>
    public class MyMessageBox
    {
        #region MessageBox

        #region 出错消息框
        /// <summary>
        /// 出错消息框
        /// </summary>
        /// <param name="MessageInfo">信息</param>
        public static void ShowErrorMessage(string MessageInfo)
        {
            // MessageBoxIcon.Hand shows the same stop icon as MessageBoxIcon.Error.
            MessageBox.Show(MessageInfo, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }
        #endregion

        #region 提示信息框
        /// <summary>
        /// 提示信息框
        /// </summary>
        /// <param name="MessageInfo">信息</param>
        public static void ShowInfoMessage(string MessageInfo)
        {
            MessageBox.Show(MessageInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }
        #endregion

        #region 询问信息框,默认是否
        /// <summary>
        /// 询问信息框
        /// </summary>
        /// <param name="MessageInfo">信息</param>
        public static bool ShowQuestion(string MessageInfo)
        {
            bool bl = false;
            // Button2 makes No the default, so pressing Enter without choosing declines.
            if (MessageBox.Show(MessageInfo, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                bl = true;
            }
            return bl;
        }

        #endregion

        #region 询问信息框,自定义是否
        /// <summary>
        /// 询问信息框
        /// </summary>
        /// <param name="MessageInfo">询问信息</param>
        /// <param name="DefaultButton">默认</param>
        public static bool ShowQuestion(string MessageInfo, MessageBoxDefaultButton DefaultButton)
        {
            bool bl = false;
            // Works like the one-argument overload, except the caller chooses which button Enter
            // activates.
            if (MessageBox.Show(MessageInfo, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, DefaultButton) == DialogResult.Yes)
            {
                bl = true;
            }
            return bl;
        }
        #endregion
        #endregion

        /// <summary>
        /// 在屏幕右下角弹出信息
        /// </summary>
        /// <param name="MessageInfo">弹出的信息</param>
        /// <param name="timer">等待时间(秒)</param>
        public static void ShowMessagePop(string MessageInfo, int timer)
        {
            frmMessagePop frm = new frmMessagePop();
            frm.TimerCount = timer;
            frm.lblMsg.Text = MessageInfo;
            // Show is non-modal, so this returns at once and the form is not disposed here.
            frm.Show();
        }

        /// <summary>
        /// 在屏幕右下角弹出信息
        /// </summary>
        /// <param name="MessageInfo">弹出的信息</param>
        public static void ShowMessagePop(string MessageInfo)
        {
            // When the caller gives no timer, 5 is passed as TimerCount, the same value the other
            // overload takes as its timer argument.
            int timer = 5;
            frmMessagePop frm = new frmMessagePop();
            frm.TimerCount = timer;
            frm.lblMsg.Text = MessageInfo;
            frm.Show();
        }

        /// <summary>
        /// 弹出询问信息
        /// </summary>
        /// <param name="MessageInfo">弹出的信息</param>
        public static bool ShowQuestionPop(string MessageInfo)
        {
            bool reval = false;
            frmMessageQuestion frm = new frmMessageQuestion();
            // Only DialogResult.OK counts as agreement, so any other result gives false.
            if (frm.ShowQuestion(MessageInfo) == DialogResult.OK)
            {
                reval = true;
            }
            return reval;
        }


        /// <summary>
        /// 弹出html信息
        /// </summary>
        /// <param name="MessageInfo">显示的html信息</param>
        /// <param name="Timer">关闭时间</param>
        public static void ShowMessageHtml(string MessageInfo, int Timer)
        {
            frmMessageHtml frm = new frmMessageHtml();
            frm.TimerCount = Timer;
            frm.msg = MessageInfo;
            // ShowDialog blocks until the form closes, and the form is then disposed explicitly
            // because a modally shown form is not disposed when it closes.
            frm.ShowDialog();
            frm.Dispose();
        }
    }
}
