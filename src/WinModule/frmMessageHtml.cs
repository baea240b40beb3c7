/*
 * Shows an HTML string in a docked browser inside a fixed-size dialog, which closes itself after a
 * number of seconds. Callers set msg and TimerCount before the form loads. The Load handler pushes
 * the HTML into the browser and starts the timer, and the first Tick stops the timer and closes
 * the form. The timer is created inside the components container, so Dispose releases it along
 * with the form.
 */
using System;
using System.Windows.Forms;

namespace Stone.Common.WinModule
{
    /// <summary>
    /// 显示html信息的窗体,到时间自动关闭.
    /// </summary>
    public class frmMessageHtml : System.Windows.Forms.Form
    {
        #region 声明
        /// <summary>
        /// 关闭时间(秒)
        /// </summary>
        public int TimerCount = 5;

        /// <summary>
        /// 显示的html信息
        /// </summary>
        public string msg = "";
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化方法
        /// </summary>
        public frmMessageHtml()
        {
            //
            // Windows Form Designer 支持所必需的
            //
            InitializeComponent();
        }
        #endregion

        #region 事件
        private void frmMessageHtml_Load(object sender, System.EventArgs e)
        {
            // msg is read only here, so it must be set before the form is shown.
            this.webBrowser1.DocumentText = msg;
            // TimerCount is read once at load and turned into milliseconds, e.g. 5 becomes 5000; a
            // value of 0 or less makes the Interval setter throw.
            this.timer1.Interval = TimerCount * 1000;
            this.timer1.Start();
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The timer is stopped first, so a later tick cannot call Close again while the form
            // is closing.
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
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(400, 260);
            this.webBrowser1.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmMessageHtml
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 260);
            this.Controls.Add(this.webBrowser1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessageHtml";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "信息";
            this.Load += new System.EventHandler(this.frmMessageHtml_Load);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Holds timer1, which was created with this container, so Dispose(true) disposes it; the
        /// browser is disposed through the form's own controls by base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Timer timer1;
        #endregion
    }
}
