/*
 * Asks an OK/Cancel question in a modal dialog. ShowQuestion puts the text in the label and blocks
 * in ShowDialog until the dialog closes. Each button's DialogResult ends the modal loop with OK or
 * Cancel. AcceptButton and CancelButton map Enter to OK and Esc to Cancel.
 */
using System;
using System.Windows.Forms;

namespace Stone.Common.WinModule
{
    /// <summary>
    /// 询问信息窗体,确定/取消.
    /// </summary>
    public class frmMessageQuestion : System.Windows.Forms.Form
    {
        #region 构造函数
        /// <summary>
        /// 初始化方法
        /// </summary>
        public frmMessageQuestion()
        {
            //
            // Windows Form Designer 支持所必需的
            //
            InitializeComponent();
        }
        #endregion

        #region 方法
        /// <summary>
        /// 显示询问信息
        /// </summary>
        /// <param name="MessageInfo">询问信息</param>
        /// <returns>确定返回OK,取消返回Cancel</returns>
        public DialogResult ShowQuestion(string MessageInfo)
        {
            // The label is filled before ShowDialog, because that call blocks until the answer is
            // given.
            this.lblMsg.Text = MessageInfo;
            // Closing through the title-bar button also gives Cancel, as ShowDialog does for a
            // modal form closed without a result.
            return this.ShowDialog();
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
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(12, 12);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(296, 80);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(72, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(172, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmMessageQuestion
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 135);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessageQuestion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "询问";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        #endregion
    }
}
