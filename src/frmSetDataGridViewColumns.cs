/*
 * Lets the user choose which columns of a DataGridView are visible and stores each choice per
 * table name through MyAppconfigGridViewState. Values go in section GridColsSet, under keys built
 * as TableName + "_v_" + column Name. The static Show opens the dialog modally, and the
 * constructor lists every column except the one named ID, ticking each from its stored value or
 * ticking it when none is stored. OK writes every tick state back. After the dialog closes, by OK
 * or Cancel, SetDataGrid rereads the stored values and applies them to the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Stone.Common
{
	/// <summary>
    /// 设置要显示的字段.
	/// </summary>
    public class frmSetDataGridViewColumns : System.Windows.Forms.Form
    {

        #region 声明
        /// <summary>
        /// 要设置的表格
        /// </summary>
        private DataGridView dgrdView;

        /// <summary>
        /// Prefixes the stored keys so that one grid showing different tables keeps a separate
        /// setting for each table.
        /// </summary>
        private string TableName;    //一个DataGridView对应多个表,用这个值进行区分!
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化方法
        /// </summary>
        public frmSetDataGridViewColumns()
        {
            //
            // Windows Form Designer 支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="_dgrdView">要设置的表格</param>
        /// <param name="_TableName">表名</param>
        public frmSetDataGridViewColumns(System.Windows.Forms.DataGridView _dgrdView, string _TableName)
        {
            //
            // Windows Form Designer 支持所必需的
            //
            InitializeComponent();

            // An error while building the list is shown in a message box rather than thrown, and
            // the form stays usable with whatever had been listed.
            try
            {
                this.dgrdView = _dgrdView;
                TableName = _TableName;

                this.AddFields();
            }
            catch (Exception E)
            {
                MyMessageBox.ShowErrorMessage(E.Message);
            }
        }
        #endregion

        #region 事件
        private void chkAll_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Ticking or unticking the select-all box sets every listed item to the same
                // state.
                for (int i = 0; i < this.lstField.Items.Count; i++)
                {
                    this.lstField.SetItemChecked(i, this.chkAll.Checked);
                }
            }
            catch (Exception E)
            {
                MyMessageBox.ShowErrorMessage(E.Message);
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Settings are saved before the form closes; if saving throws, the form stays open
                // and the error is shown.
                SaveFieldVisible();
                this.Close();
            }
            catch (Exception E)
            {
                MyMessageBox.ShowErrorMessage(E.Message);
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Nothing is written here, so the SetDataGrid call that follows the dialog reapplies
            // the values stored earlier.
            this.Close();
        }
        #endregion

        #region 方法
        /// <summary>
        /// 显示列设置窗体,并设置表格
        /// </summary>
        /// <param name="dgrdView">要设置的表</param>
        /// <param name="TableName">表名(多个表对应一个DataGridView)</param>
        public static void Show(DataGridView dgrdView, string TableName)
        {
            try
            {
                frmSetDataGridViewColumns frmSetDataGridViewColumns = new frmSetDataGridViewColumns(dgrdView, TableName);
                // ShowDialog blocks until the form closes; the form is then disposed explicitly,
                // and the grid is updated from storage rather than from the form.
                frmSetDataGridViewColumns.ShowDialog();
                frmSetDataGridViewColumns.Dispose();
                SetDataGrid(dgrdView, TableName);
            }
            catch (Exception E)
            {
                MyMessageBox.ShowErrorMessage(E.Message);
            }
        }

        /// <summary>
        /// 设置表格
        /// </summary>
        public static void SetDataGrid(DataGridView dgrdView, string TableName)
        {
            for (int i = 0; i < dgrdView.Columns.Count; i++)
            {
                // The ID column is never read from storage, so its visibility stays as the caller
                // set it.
                if (dgrdView.Columns[i].Name != "ID")
                {
                    //从Appconfig.ini读取值
                    string s = MyAppconfigGridViewState.ReadValue("GridColsSet", TableName + "_v_" + dgrdView.Columns[i].Name);
                    // A column with no stored value keeps the visibility it already has.
                    if (s != "")
                        dgrdView.Columns[i].Visible = Convert.ToBoolean(s);
                }
            }
        }
        #endregion

        /// <summary>
		/// 添加字段名称.
		/// </summary>
		private void AddFields()
		{
			this.lstField.Items.Clear();
			this.lstField.DisplayMember = "HeaderText";
			// Each item is the DataGridViewColumn object itself: HeaderText is what the user sees,
			// and Name is used to build the storage key.
			this.lstField.ValueMember = "Name"; //用Name取值!

			for (int i=0; i < this.dgrdView.ColumnCount;i++)
			{
                if (this.dgrdView.Columns[i].Name != "ID")
                {
                    this.lstField.Items.Add(this.dgrdView.Columns[i]);
                }
			}

			//设置复选框
			this.SetFieldVisible();
		}

        /// <summary>
		/// 设置字段是否隐藏!
		/// </summary>
		private void SetFieldVisible()
		{
			for (int i = 0 ; i<this.lstField.Items.Count ; i++)
			{
                // For example, table Orders and column Qty give the key Orders_v_Qty; a stored
                // "False" unticks the item and an empty value ticks it. A stored value other than
                // True or False makes Convert.ToBoolean throw.
                string s = MyAppconfigGridViewState.ReadValue("GridColsSet", TableName + "_v_" + ((DataGridViewColumn)lstField.Items[i]).Name);
                if (s != "")
                {
                    lstField.SetItemChecked(i, Convert.ToBoolean(s));
                }
                else
                {
                    lstField.SetItemChecked(i, true);
                }
			}
		}

		/// <summary>
        /// 保存字段可见性信息
		/// </summary>
		private void SaveFieldVisible()
		{
			for (int i = 0; i < this.lstField.Items.Count; i++)
			{
                // Every listed column is written, ticked or not, as the text True or False from
                // bool.ToString, which Convert.ToBoolean reads back later.
                MyAppconfigGridViewState.WriteValue("GridColsSet", TableName + "_v_" + ((DataGridViewColumn)lstField.Items[i]).Name, this.lstField.GetItemChecked(i).ToString());
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer components are released only on explicit disposal, not when called from
			// a finalizer.
			if( disposing )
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.lstField = new System.Windows.Forms.CheckedListBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkAll);
            this.groupBox1.Controls.Add(this.lstField);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(284, 312);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "请勾选要显示的列";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(333, 34);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(333, 63);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(7, 287);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(48, 16);
            this.chkAll.TabIndex = 1;
            this.chkAll.Text = "全选";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // lstField
            // 
            this.lstField.CheckOnClick = true;
            this.lstField.FormattingEnabled = true;
            this.lstField.Location = new System.Drawing.Point(7, 21);
            this.lstField.Name = "lstField";
            this.lstField.Size = new System.Drawing.Size(260, 260);
            this.lstField.TabIndex = 0;
            // 
            // frmSetDataGridViewColumns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 337);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetDataGridViewColumns";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置表格列显示";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Each item is a grid column, and check index i always refers to Items[i].
        /// </summary>
        private System.Windows.Forms.CheckedListBox lstField;
        private System.Windows.Forms.CheckBox chkAll;
        #endregion


    }
}
