/*
 * Shows a dialog that builds a filter expression from up to four condition rows. Each row holds a
 * visible grid column, a comparison and a value. Choosing a real field in one row enables the next
 * row, and choosing "无" disables every row after it. The query button validates the enabled rows,
 * joins them onto a "1=1" seed, stores the text in SelectString and closes the form, so the caller
 * reads SelectString after the dialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Stone.Common
{
    /// <summary>
    /// DataGridView查询对话框
    /// </summary>
    public class frmSelectDataGridView : Form
    {
        #region "字段变量声明"
        /// <summary>
        /// Controls ending in the same digit form one row. c_logicN joins row N to the rows before
        /// it, so row 1 has no logic box and is always joined with "and".
        /// </summary>
        private ComboBox c_fields1;
        private ComboBox c_fields2;
        private ComboBox c_fields3;
        private ComboBox c_fields4;
        private ComboBox c_operator1;
        private TextBox t_value1;
        private TextBox t_value2;
        private ComboBox c_operator2;
        private TextBox t_value3;
        private ComboBox c_operator3;
        private TextBox t_value4;
        private ComboBox c_operator4;
        private ComboBox c_logic2;
        private ComboBox c_logic3;
        private ComboBox c_logic4;
        private Button b_clear;
        private Button b_ok;
        private Label label1;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Result for the caller. It stays empty unless the query button finishes without a
        /// validation stop or an exception.
        /// </summary>
        public string SelectString = "";

        #endregion

        #region "构造函数"
        public frmSelectDataGridView(DataGridView dgrdView)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // InitializeComponent must run first, because AddFields uses the combo boxes it
            // creates.
            AddFields(c_fields1, dgrdView);
            AddFields(c_fields2, dgrdView);
            AddFields(c_fields3, dgrdView);
            AddFields(c_fields4, dgrdView);
        }

        /// <summary>
        /// Items are the DataGridViewColumn objects themselves, shown by HeaderText, so b_ok can
        /// cast SelectedItem back and use the column's Name. "无" stays at index 0, which b_ok reads
        /// as "no condition", and hidden columns are left out.
        /// </summary>
        private void AddFields(ComboBox fields, DataGridView dgrdView)
        {
            fields.Items.Clear();
            fields.Items.Add("无");
            fields.DisplayMember = "HeaderText";
            fields.ValueMember = "Name";
            for (int i = 0; i < dgrdView.ColumnCount; i++)
            {
                if (dgrdView.Columns[i].Visible)
                {
                    fields.Items.Add(dgrdView.Columns[i]);
                }
            }
            // Setting this index raises c_fields1_SelectedIndexChanged, which enables the first
            // row's operator and value boxes along with the second row. A grid with no visible
            // column leaves only "无", which is selected instead.
            c_fields1.SelectedIndex = c_fields1.Items.Count > 1 ? 1 : 0;
            // Row 1 starts with the first operator, 等于. Rows 2 to 4 start with none, which is why
            // b_ok checks them for -1.
            c_operator1.SelectedIndex = 0;
        }
        #endregion

        #region "释放窗体资源"
        /// <summary>
        /// Releases the designer container before the base form disposes its controls.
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
        #endregion

        #region "窗体设计器生成的代码"
        /// <summary>
        /// Lays out the four rows, wires the change handlers and sets AcceptButton to b_ok, so
        /// Enter runs the query. Every row control except c_fields1 starts disabled. t_value1 has
        /// TabIndex 0, so it gets focus first. Operator and logic texts must match the cases in
        /// GetOperatorName and GetLogicName.
        /// </summary>
        private void InitializeComponent()
        {
            this.b_ok = new System.Windows.Forms.Button();
            this.b_clear = new System.Windows.Forms.Button();
            this.t_value4 = new System.Windows.Forms.TextBox();
            this.c_operator4 = new System.Windows.Forms.ComboBox();
            this.c_fields4 = new System.Windows.Forms.ComboBox();
            this.c_logic4 = new System.Windows.Forms.ComboBox();
            this.t_value3 = new System.Windows.Forms.TextBox();
            this.c_operator3 = new System.Windows.Forms.ComboBox();
            this.c_fields3 = new System.Windows.Forms.ComboBox();
            this.c_logic3 = new System.Windows.Forms.ComboBox();
            this.t_value2 = new System.Windows.Forms.TextBox();
            this.c_operator2 = new System.Windows.Forms.ComboBox();
            this.c_fields2 = new System.Windows.Forms.ComboBox();
            this.c_logic2 = new System.Windows.Forms.ComboBox();
            this.t_value1 = new System.Windows.Forms.TextBox();
            this.c_operator1 = new System.Windows.Forms.ComboBox();
            this.c_fields1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // b_ok
            // 
            this.b_ok.Location = new System.Drawing.Point(515, 44);
            this.b_ok.Name = "b_ok";
            this.b_ok.Size = new System.Drawing.Size(92, 35);
            this.b_ok.TabIndex = 16;
            this.b_ok.Text = "查询(&S)";
            this.b_ok.Click += new System.EventHandler(this.b_ok_Click);
            // 
            // b_clear
            // 
            this.b_clear.Location = new System.Drawing.Point(515, 85);
            this.b_clear.Name = "b_clear";
            this.b_clear.Size = new System.Drawing.Size(92, 35);
            this.b_clear.TabIndex = 15;
            this.b_clear.Text = "清除条件(&C)";
            this.b_clear.Click += new System.EventHandler(this.b_clear_Click);
            // 
            // t_value4
            // 
            this.t_value4.Enabled = false;
            this.t_value4.Location = new System.Drawing.Point(227, 169);
            this.t_value4.Name = "t_value4";
            this.t_value4.Size = new System.Drawing.Size(190, 21);
            this.t_value4.TabIndex = 14;
            // 
            // c_operator4
            // 
            this.c_operator4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_operator4.Enabled = false;
            this.c_operator4.Items.AddRange(new object[] {
            "等于",
            "大于",
            "大于等于",
            "小于",
            "小于等于",
            "不等于",
            "包含"});
            this.c_operator4.Location = new System.Drawing.Point(131, 169);
            this.c_operator4.Name = "c_operator4";
            this.c_operator4.Size = new System.Drawing.Size(88, 20);
            this.c_operator4.TabIndex = 13;
            this.c_operator4.SelectedIndexChanged += new System.EventHandler(this.c_operator4_SelectedIndexChanged);
            // 
            // c_fields4
            // 
            this.c_fields4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_fields4.Enabled = false;
            this.c_fields4.Location = new System.Drawing.Point(27, 169);
            this.c_fields4.Name = "c_fields4";
            this.c_fields4.Size = new System.Drawing.Size(96, 20);
            this.c_fields4.TabIndex = 12;
            this.c_fields4.SelectedIndexChanged += new System.EventHandler(this.c_fields4_SelectedIndexChanged);
            // 
            // c_logic4
            // 
            this.c_logic4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_logic4.Enabled = false;
            this.c_logic4.Items.AddRange(new object[] {
            "与",
            "或"});
            this.c_logic4.Location = new System.Drawing.Point(423, 127);
            this.c_logic4.Name = "c_logic4";
            this.c_logic4.Size = new System.Drawing.Size(56, 20);
            this.c_logic4.TabIndex = 11;
            this.c_logic4.SelectedIndexChanged += new System.EventHandler(this.c_logic4_SelectedIndexChanged);
            // 
            // t_value3
            // 
            this.t_value3.Enabled = false;
            this.t_value3.Location = new System.Drawing.Point(227, 127);
            this.t_value3.Name = "t_value3";
            this.t_value3.Size = new System.Drawing.Size(190, 21);
            this.t_value3.TabIndex = 10;
            // 
            // c_operator3
            // 
            this.c_operator3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_operator3.Enabled = false;
            this.c_operator3.Items.AddRange(new object[] {
            "等于",
            "大于",
            "大于等于",
            "小于",
            "小于等于",
            "不等于",
            "包含"});
            this.c_operator3.Location = new System.Drawing.Point(131, 127);
            this.c_operator3.Name = "c_operator3";
            this.c_operator3.Size = new System.Drawing.Size(88, 20);
            this.c_operator3.TabIndex = 9;
            this.c_operator3.SelectedIndexChanged += new System.EventHandler(this.c_operator3_SelectedIndexChanged);
            // 
            // c_fields3
            // 
            this.c_fields3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_fields3.Enabled = false;
            this.c_fields3.Location = new System.Drawing.Point(27, 127);
            this.c_fields3.Name = "c_fields3";
            this.c_fields3.Size = new System.Drawing.Size(96, 20);
            this.c_fields3.TabIndex = 8;
            this.c_fields3.SelectedIndexChanged += new System.EventHandler(this.c_fields3_SelectedIndexChanged);
            // 
            // c_logic3
            // 
            this.c_logic3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_logic3.Enabled = false;
            this.c_logic3.Items.AddRange(new object[] {
            "与",
            "或"});
            this.c_logic3.Location = new System.Drawing.Point(423, 86);
            this.c_logic3.Name = "c_logic3";
            this.c_logic3.Size = new System.Drawing.Size(56, 20);
            this.c_logic3.TabIndex = 7;
            this.c_logic3.SelectedIndexChanged += new System.EventHandler(this.c_logic3_SelectedIndexChanged);
            // 
            // t_value2
            // 
            this.t_value2.Enabled = false;
            this.t_value2.Location = new System.Drawing.Point(227, 85);
            this.t_value2.Name = "t_value2";
            this.t_value2.Size = new System.Drawing.Size(190, 21);
            this.t_value2.TabIndex = 6;
            // 
            // c_operator2
            // 
            this.c_operator2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_operator2.Enabled = false;
            this.c_operator2.Items.AddRange(new object[] {
            "等于",
            "大于",
            "大于等于",
            "小于",
            "小于等于",
            "不等于",
            "包含"});
            this.c_operator2.Location = new System.Drawing.Point(131, 85);
            this.c_operator2.Name = "c_operator2";
            this.c_operator2.Size = new System.Drawing.Size(88, 20);
            this.c_operator2.TabIndex = 5;
            this.c_operator2.SelectedIndexChanged += new System.EventHandler(this.c_operator2_SelectedIndexChanged);
            // 
            // c_fields2
            // 
            this.c_fields2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_fields2.Enabled = false;
            this.c_fields2.Location = new System.Drawing.Point(27, 85);
            this.c_fields2.Name = "c_fields2";
            this.c_fields2.Size = new System.Drawing.Size(96, 20);
            this.c_fields2.TabIndex = 4;
            this.c_fields2.SelectedIndexChanged += new System.EventHandler(this.c_fields2_SelectedIndexChanged);
            // 
            // c_logic2
            // 
            this.c_logic2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_logic2.Enabled = false;
            this.c_logic2.Items.AddRange(new object[] {
            "与",
            "或"});
            this.c_logic2.Location = new System.Drawing.Point(423, 44);
            this.c_logic2.Name = "c_logic2";
            this.c_logic2.Size = new System.Drawing.Size(56, 20);
            this.c_logic2.TabIndex = 3;
            this.c_logic2.SelectedIndexChanged += new System.EventHandler(this.c_logic2_SelectedIndexChanged);
            // 
            // t_value1
            // 
            this.t_value1.Enabled = false;
            this.t_value1.Location = new System.Drawing.Point(227, 43);
            this.t_value1.Name = "t_value1";
            this.t_value1.Size = new System.Drawing.Size(190, 21);
            this.t_value1.TabIndex = 0;
            // 
            // c_operator1
            // 
            this.c_operator1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_operator1.Enabled = false;
            this.c_operator1.Items.AddRange(new object[] {
            "等于",
            "大于",
            "大于等于",
            "小于",
            "小于等于",
            "不等于",
            "包含"});
            this.c_operator1.Location = new System.Drawing.Point(131, 43);
            this.c_operator1.Name = "c_operator1";
            this.c_operator1.Size = new System.Drawing.Size(88, 20);
            this.c_operator1.TabIndex = 1;
            this.c_operator1.SelectedIndexChanged += new System.EventHandler(this.c_operator1_SelectedIndexChanged);
            // 
            // c_fields1
            // 
            this.c_fields1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_fields1.Location = new System.Drawing.Point(27, 43);
            this.c_fields1.Name = "c_fields1";
            this.c_fields1.Size = new System.Drawing.Size(96, 20);
            this.c_fields1.TabIndex = 2;
            this.c_fields1.SelectedIndexChanged += new System.EventHandler(this.c_fields1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(443, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "【查询字段】     【查询方式】      【查询值】                   【或/与】";
            // 
            // frmSelectDataGridView
            // 
            this.AcceptButton = this.b_ok;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(620, 229);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.b_ok);
            this.Controls.Add(this.b_clear);
            this.Controls.Add(this.t_value1);
            this.Controls.Add(this.c_logic3);
            this.Controls.Add(this.t_value4);
            this.Controls.Add(this.c_fields3);
            this.Controls.Add(this.c_fields1);
            this.Controls.Add(this.t_value2);
            this.Controls.Add(this.c_operator4);
            this.Controls.Add(this.c_operator3);
            this.Controls.Add(this.c_operator1);
            this.Controls.Add(this.c_operator2);
            this.Controls.Add(this.c_fields4);
            this.Controls.Add(this.t_value3);
            this.Controls.Add(this.c_logic2);
            this.Controls.Add(this.c_fields2);
            this.Controls.Add(this.c_logic4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectDataGridView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "万能数据查询";
            this.Load += new System.EventHandler(this.FMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region "窗体事件处理函数"
        #region "Fmain_Load(窗体初始化事件响应函数)"
        private void FMain_Load(object sender, System.EventArgs e)
        {
            // Resets the result each time the form loads, so a dialog closed without querying
            // returns an empty string.
            SelectString = "";
        }
        #endregion

        /// <summary>
        /// Also runs from the constructor when AddFields sets c_fields1.SelectedIndex. A real field
        /// enables row 1's inputs and all of row 2.
        /// </summary>
        private void c_fields1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (c_fields1.SelectedItem.ToString() != "无")
            {
                c_operator1.Enabled = true;
                c_operator1.Focus();
                t_value1.Focus();
                t_value1.Enabled = true;
                c_logic2.Enabled = true;
                c_fields2.Enabled = true;
                c_operator2.Enabled = true;
                t_value2.Enabled = true;
            }
            else
            {
                // Disabling keeps the later rows' selections. b_ok skips those rows through their
                // Enabled checks, not by reading their contents.
                c_operator1.Enabled = false;
                t_value1.Enabled = false;
                c_logic2.Enabled = false;
                c_fields2.Enabled = false;
                c_operator2.Enabled = false;
                t_value2.Enabled = false;
                c_logic3.Enabled = false;
                c_fields3.Enabled = false;
                c_operator3.Enabled = false;
                t_value3.Enabled = false;
                c_logic4.Enabled = false;
                c_fields4.Enabled = false;
                c_operator4.Enabled = false;
                t_value4.Enabled = false;
            }
        }

        /// <summary>
        /// The operator and logic handlers only move focus along the row, so keyboard entry
        /// continues to the next input.
        /// </summary>
        private void c_operator1_SelectedIndexChanged(object sender, EventArgs e)
        {
            t_value1.Focus();
        }

        private void c_logic2_SelectedIndexChanged(object sender, EventArgs e)
        {
            c_fields2.Focus();
        }

        /// <summary>
        /// Choosing "无" here leaves row 2's own operator and value enabled and disables only rows 3
        /// and 4.
        /// </summary>
        private void c_fields2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (c_fields2.SelectedItem.ToString() != "无")
            {
                c_operator2.Enabled = true;
                c_operator2.Focus();
                t_value2.Enabled = true;
                c_logic3.Enabled = true;
                c_fields3.Enabled = true;
                c_operator3.Enabled = true;
                t_value3.Enabled = true;
            }
            else
            {
                c_logic3.Enabled = false;
                c_fields3.Enabled = false;
                c_operator3.Enabled = false;
                t_value3.Enabled = false;
                c_logic4.Enabled = false;
                c_fields4.Enabled = false;
                c_operator4.Enabled = false;
                t_value4.Enabled = false;
            }
        }

        private void c_operator2_SelectedIndexChanged(object sender, EventArgs e)
        {
            t_value2.Focus();
        }

        private void c_logic3_SelectedIndexChanged(object sender, EventArgs e)
        {
            c_fields3.Focus();
        }

        private void c_fields3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (c_fields3.SelectedItem.ToString() != "无")
            {
                c_operator3.Enabled = true;
                c_operator3.Focus();
                t_value3.Enabled = true;
                c_logic4.Enabled = true;
                c_fields4.Enabled = true;
                c_operator4.Enabled = true;
                t_value4.Enabled = true;
            }
            else
            {
                c_logic4.Enabled = false;
                c_fields4.Enabled = false;
                c_operator4.Enabled = false;
                t_value4.Enabled = false;
            }
        }

        private void c_operator3_SelectedIndexChanged(object sender, EventArgs e)
        {
            t_value3.Focus();
        }

        private void c_logic4_SelectedIndexChanged(object sender, EventArgs e)
        {
            c_fields4.Focus();
        }

        /// <summary>
        /// Row 4 has no following row to enable, so this handler only moves focus.
        /// </summary>
        private void c_fields4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (c_fields4.SelectedItem.ToString() != "无")
            {
                c_operator4.Focus();
            }
        }

        private void c_operator4_SelectedIndexChanged(object sender, EventArgs e)
        {
            t_value4.Focus();
        }

        private void b_clear_Click(object sender, EventArgs e)
        {
            // Returning row 1 to "无" triggers its handler, which disables rows 2 to 4. Typed
            // values and later selections are kept but ignored.
            c_fields1.SelectedIndex = 0;
        }

        private void b_ok_Click(object sender, EventArgs e)
        {
            try
            {
                // The always-true seed lets every following condition begin with a connective.
                // Conditions are not grouped, so AND binds before OR: 1=1 and A OR B is read as
                // (1=1 and A) OR B.
                string strqueryString = "1=1";
                if (c_fields1.SelectedIndex != 0)
                {
                    if (c_operator1.SelectedIndex == -1)
                    {
                        MessageBox.Show("未设置筛选条件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        c_operator1.Focus();
                        return;
                    }
                    // 包含 wraps the value in % for LIKE. An empty value gives '%%', which matches
                    // any non-null text.
                    if (c_operator1.SelectedItem.ToString() == "包含")
                    {
                        strqueryString += string.Format(" and {0} {1} '%{2}%'", ((DataGridViewColumn)c_fields1.SelectedItem).Name, GetOperatorName(c_operator1.SelectedItem.ToString()), t_value1.Text.Trim().Replace("'", "''"));
                    }
                    else
                    {
                        if (t_value1.Text.Trim() != "")
                        {
                            // The value is always quoted as text, and no space separates the
                            // column name from the operator. For example, Qty with 大于 and 5 gives
                            // " and Qty>'5'".
                            strqueryString += ( " and " + ((DataGridViewColumn)c_fields1.SelectedItem).Name + GetOperatorName(c_operator1.SelectedItem.ToString()) + "'" + t_value1.Text.Trim().Replace("'", "''") + "'" );
                        }
                        else
                        {
                            // A blank value ignores the chosen comparison and tests for an empty
                            // or null column. For example, 大于 with no text gives " and (Qty='' or
                            // Qty is null)".
                            strqueryString += ( " and (" + ((DataGridViewColumn)c_fields1.SelectedItem).Name + "='' or " + ((DataGridViewColumn)c_fields1.SelectedItem).Name + " is null)" );
                        }
                    }
                }
                // Rows 2 to 4 never get a selected index from the constructor, so both -1 (never
                // chosen) and 0 ("无") skip the row. A disabled row is skipped even if it keeps a
                // field.
                if (c_fields2.Enabled && c_fields2.SelectedIndex != 0 && c_fields2.SelectedIndex != -1)
                {
                    // A validation stop returns with the form still open and SelectString
                    // unchanged.
                    if (c_logic2.SelectedIndex == -1)
                    {
                        MessageBox.Show("未设置逻辑条件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        c_logic2.Focus();
                        return;
                    }
                    if (c_operator2.SelectedIndex == -1)
                    {
                        MessageBox.Show("未设置筛选条件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        c_operator2.Focus();
                        return;
                    }
                    if (c_operator2.SelectedItem.ToString() == "包含")
                    {
                        // Example: logic 或, column Code, 包含 and ab append " OR Code LIKE  '%ab%'".
                        strqueryString += string.Format(" {0} {1} {2}  '%{3}%'", new object[]
						{
							GetLogicName(c_logic2.SelectedItem.ToString()),
							((DataGridViewColumn)c_fields2.SelectedItem).Name,
							GetOperatorName(c_operator2.SelectedItem.ToString()),
							t_value2.Text.Trim().Replace("'", "''")
						});
                    }
                    else
                    {
                        if (t_value2.Text.Trim() != "")
                        {
                            strqueryString = ( strqueryString + " " + GetLogicName(c_logic2.SelectedItem.ToString()) + " " + ((DataGridViewColumn)c_fields2.SelectedItem).Name + GetOperatorName(c_operator2.SelectedItem.ToString()) + "'" + t_value2.Text.Trim().Replace("'", "''") + "'" );
                        }
                        else
                        {
                            strqueryString = ( strqueryString + " " + GetLogicName(c_logic2.SelectedItem.ToString()) + " (" + ((DataGridViewColumn)c_fields2.SelectedItem).Name + "='' or " + ((DataGridViewColumn)c_fields2.SelectedItem).Name + " is null)" );
                        }
                    }
                }
                if (c_fields3.Enabled && c_fields3.SelectedIndex != 0 && c_fields3.SelectedIndex != -1)
                {
                    if (c_logic3.SelectedIndex == -1)
                    {
                        MessageBox.Show("未设置逻辑条件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        c_logic3.Focus();
                        return;
                    }
                    if (c_operator3.SelectedIndex == -1)
                    {
                        MessageBox.Show("未设置筛选条件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        c_operator3.Focus();
                        return;
                    }
                    if (c_operator3.SelectedItem.ToString() == "包含")
                    {
                        strqueryString += string.Format(" {0} {1} {2}  '%{3}%'", new object[]
						{
							GetLogicName(c_logic3.SelectedItem.ToString()),
							((DataGridViewColumn)c_fields3.SelectedItem).Name,
							GetOperatorName(c_operator3.SelectedItem.ToString()),
							t_value3.Text.Trim().Replace("'", "''")
						});
                    }
                    else
                    {
                        if (t_value3.Text.Trim() != "")
                        {
                            strqueryString = ( strqueryString + " " + GetLogicName(c_logic3.SelectedItem.ToString()) + " " + ((DataGridViewColumn)c_fields3.SelectedItem).Name + GetOperatorName(c_operator3.SelectedItem.ToString()) + "'" + t_value3.Text.Trim().Replace("'", "''") + "'" );
                        }
                        else
                        {
                            strqueryString = ( strqueryString + " " + GetLogicName(c_logic3.SelectedItem.ToString()) + " (" + ((DataGridViewColumn)c_fields3.SelectedItem).Name + "='' or " + ((DataGridViewColumn)c_fields3.SelectedItem).Name + " is null)" );
                        }
                    }
                }
                if (c_fields4.Enabled && c_fields4.SelectedIndex != 0 && c_fields4.SelectedIndex != -1)
                {
                    if (c_logic4.SelectedIndex == -1)
                    {
                        MessageBox.Show("未设置逻辑条件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        c_logic4.Focus();
                        return;
                    }
                    if (c_operator4.SelectedIndex == -1)
                    {
                        MessageBox.Show("未设置筛选条件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        c_operator4.Focus();
                        return;
                    }
                    if (c_operator4.SelectedItem.ToString() == "包含")
                    {
                        strqueryString += string.Format(" {0} {1} {2}  '%{3}%'", new object[]
						{
							GetLogicName(c_logic4.SelectedItem.ToString()),
							((DataGridViewColumn)c_fields4.SelectedItem).Name,
							GetOperatorName(c_operator4.SelectedItem.ToString()),
							t_value4.Text.Trim().Replace("'", "''")
						});
                    }
                    else
                    {
                        if (t_value4.Text.Trim() != "")
                        {
                            // This row puts a space between the operator and the quoted value,
                            // while rows 1 to 3 do not.
                            strqueryString = ( strqueryString + " " + GetLogicName(c_logic4.SelectedItem.ToString()) + " " + ((DataGridViewColumn)c_fields4.SelectedItem).Name + GetOperatorName(c_operator4.SelectedItem.ToString()) + " '" + t_value4.Text.Trim().Replace("'", "''") + "'" );
                        }
                        else
                        {
                            strqueryString = ( strqueryString + " " + GetLogicName(c_logic4.SelectedItem.ToString()) + " (" + ((DataGridViewColumn)c_fields4.SelectedItem).Name + "='' or " + ((DataGridViewColumn)c_fields4.SelectedItem).Name + " is null)" );
                        }
                    }
                }
                // Only a fully built expression reaches SelectString, just before the form closes.
                SelectString = strqueryString;
                this.Close();
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed cast, is shown in a message box and leaves the
                // dialog open.
                MessageBox.Show("出现错误了，原因如下：" + "\n" + ex.Message);
            }
        }

        /// <summary>
        /// Maps an operator item's text to its SQL operator. Text that matches no case gives an
        /// empty string.
        /// </summary>
        private string GetOperatorName(string s)
        {
            string result;
            switch (s)
            {
                case "等于":
                    result = "=";
                    break;
                case "大于":
                    result = ">";
                    break;
                case "大于等于":
                    result = ">=";
                    break;
                case "小于":
                    result = "<";
                    break;
                case "小于等于":
                    result = "<=";
                    break;
                case "不等于":
                    result = "<>";
                    break;
                case "包含":
                    result = "LIKE";
                    break;
                default:
                    result = "";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Maps 与 to AND and 或 to OR. Other text gives an empty string, which would leave no
        /// connective between conditions.
        /// </summary>
        private string GetLogicName(string s)
        {
            string result;
            switch (s)
            {
                case "与":
                    result = "AND";
                    break;
                case "或":
                    result = "OR";
                    break;
                default:
                    result = "";
                    break;
            }
            return result;
        }

        private void b_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
