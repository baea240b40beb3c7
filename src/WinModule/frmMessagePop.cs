/*
 * Shows a small always-on-top tool window at the bottom-right corner of the primary screen's
 * working area, which closes itself after TimerCount seconds. Callers set lblMsg.Text and
 * TimerCount before showing it. Load positions the window and starts the timer, and the first Tick
 * stops the timer and closes the form. StartPosition is Manual, so the Location set in Load is
 * kept.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Stone.Common.WinModule
{
    /// <summary>
    /// 屏幕右下角弹出的信息窗体,到时间自动关闭.
    /// </summary>
    public class frmMessagePop : System.Windows.Forms.Form
    {
        #region 声明
        /// <summary>
        /// 等待时间(秒)
        /// </summary>
        public int TimerCount = 5;
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化方法
        /// </summary>
        public frmMessagePop()
        {
            //
            // Windows Form Designer 支持所必需的
            //
            InitializeComponent();
        }
        #endregion

        #region 事件
        private void frmMessagePop_Load(object sender, System.EventArgs e)
        {
            //放在工作区的右下角
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Subtracting the outer size aligns the window's bottom-right with the working area's
            // bottom-right, above the taskbar; e.g. right 1920, bottom 1040 and a 270 by 150
            // window give (1650, 890).
            this.Location = new Point(area.Right - this.Width, area.Bottom - this.Height);
            // Seconds become milliseconds, e.g. 5 becomes 5000; a value of 0 or less makes the
            // Interval setter throw.
            this.timer1.Interval = TimerCount * 1000;
            this.timer1.Start();
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The timer is stopped before Close, so no second tick reaches a form that is already
            // closing.
            this.timer1.Stop();
            this.Close();
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMsg = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMsg.Location = new System.Drawing.Point(0, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Padding = new System.Windows.Forms.Padding(8);
            this.lblMsg.Size = new System.Drawing.Size(260, 120);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmMessagePop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 120);
            this.Controls.Add(this.lblMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessagePop";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "提示";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmMessagePop_Load);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Owns timer1, so disposing the form releases the timer too.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 显示的信息
        /// </summary>
        public System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Timer timer1;
        #endregion
    }
}
