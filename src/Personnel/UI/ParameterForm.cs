/*
 * Shows a small dialog for adding or changing one entry in a one-column list of names, writing it
 * to a database table and to a grid that the caller owns. The constructor stores a string array, a
 * mode string and the grid. Load copies the first array item into the window title and, in "XG"
 * mode, copies the second item into the text box. On Save, the window title picks one of twelve
 * tables: "TJ" mode inserts the trimmed text and appends a grid row, while "XG" mode updates rows
 * holding the old value and rewrites the current grid row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Personnel.UI
{
    public class ParameterForm : Form
    {
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Mode string; only "TJ" and "XG" lead to any action, and any other value makes Save just
        /// close the dialog.
        /// </summary>
        string CZ = "";
        /// <summary>
        /// Index 0 is the title that later selects the table, and index 1 is the existing value,
        /// which only "XG" mode reads.
        /// </summary>
        string[] CSMC = null;
        /// <summary>
        /// Caller's grid, changed in place; the new or edited value always goes into column 0.
        /// </summary>
        DataGridView dgv = null;
        /// <summary>
        /// One helper instance per dialog, used for every insert and update below.
        /// </summary>
        torrorel.common.ManageEmp manageEmp = new torrorel.common.ManageEmp();
        /// <summary>
        /// The fields are assigned before the designer code runs, and Load reads them only later,
        /// when the form is first shown.
        /// </summary>
        public ParameterForm(string[] str, string st, DataGridView dg)
        {
            dgv = dg;
            CSMC = str;
            CZ = st;
            InitializeComponent();
        }
        private void ParameterForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Both branches need a non-null first item, so a null array or a null title leaves
                // the designer's default title. An empty array makes the index throw, and the
                // catch reports that.
                if (CSMC != null && CSMC[0] != null && CZ == "TJ")
                {
                    this.Text = CSMC[0];
                }
                if (CSMC != null && CSMC[0] != null && CZ == "XG")
                {
                    this.Text = CSMC[0];
                    // In "XG" mode the array must have at least two items, or this index throws
                    // and the box stays empty.
                    textBox1.Text = CSMC[1];
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void buttonX2_Click(object sender, EventArgs e)
        {
            // Closes without touching the database or the grid.
            this.Close();
        }
        private void buttonX1_Click(object sender, EventArgs e)
        {
            try
            {
                string strSql = "";
                // The "TJ" and "XG" blocks are separate ifs, but CZ can equal only one of them, so
                // at most one block runs. Inside a block the titles are distinct, so at most one
                // branch matches.
                if (CSMC != null && CSMC[0] != null && CZ == "TJ")
                {
                    // Dispatch compares against this.Text, which Load set from CSMC[0]. If that
                    // title matches none of the twelve strings, nothing is written, yet the form
                    // still closes.
                    if (this.Text == "房屋来源")
                    {
                        strSql = "insert into [Source]([Name]) values(@Name)";
                        // The statement text names @Name, and the trimmed entry is passed with it.
                        // Surrounding spaces are dropped, so "  abc " is stored as "abc", and a
                        // blank box becomes an empty string.
                        manageEmp.InsertXX(strSql,textBox1.Text.Trim());
                        // The row is added only after the insert call returns, so an exception
                        // from the write skips the grid change and jumps to the catch.
                        dgv.Rows.Add(1);
                        // The appended row is taken to be the last one, index RowCount - 1; with
                        // two rows already present, the value lands in row 2.
                        dgv.Rows[dgv.RowCount - 1].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "房屋状态")
                    {
                        strSql = "insert into [State]([Name]) values(@Name)";
                        manageEmp.InsertXX(strSql, textBox1.Text.Trim());
                        dgv.Rows.Add(1);
                        dgv.Rows[dgv.RowCount - 1].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "物业用途")
                    {
                        strSql = "insert into [WYYT]([Name]) values(@Name)";
                        manageEmp.InsertXX(strSql, textBox1.Text.Trim());
                        dgv.Rows.Add(1);
                        dgv.Rows[dgv.RowCount - 1].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "物业类别")
                    {
                        strSql = "insert into [WYLB]([Name]) values(@Name)";
                        manageEmp.InsertXX(strSql, textBox1.Text.Trim());
                        dgv.Rows.Add(1);
                        dgv.Rows[dgv.RowCount - 1].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "装修程度")
                    {
                        strSql = "insert into [ZXCD]([Name]) values(@Name)";
                        manageEmp.InsertXX(strSql, textBox1.Text.Trim());
                        dgv.Rows.Add(1);
                        dgv.Rows[dgv.RowCount - 1].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "所属区域")
                    {
                        strSql = "insert into [SSQY]([Name]) values(@Name)";
                        manageEmp.InsertXX(strSql, textBox1.Text.Trim());
                        dgv.Rows.Add(1);
                        dgv.Rows[dgv.RowCount - 1].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "房屋类型")
                    {
                        strSql = "insert into [FWLX]([Name]) values(@Name)";
                        manageEmp.InsertXX(strSql, textBox1.Text.Trim());
                        dgv.Rows.Add(1);
                        dgv.Rows[dgv.RowCount - 1].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "配套设施")
                    {
                        strSql = "insert into [PTSS]([Name]) values(@Name)";
                        manageEmp.InsertXX(strSql, textBox1.Text.Trim());
                        dgv.Rows.Add(1);
                        dgv.Rows[dgv.RowCount - 1].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "客户状态")
                    {
                        strSql = "insert into [KHZT]([Name]) values(@Name)";
                        manageEmp.InsertXX(strSql, textBox1.Text.Trim());
                        dgv.Rows.Add(1);
                        dgv.Rows[dgv.RowCount - 1].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "跟进方式")
                    {
                        strSql = "insert into [GJFS]([Name]) values(@Name)";
                        manageEmp.InsertXX(strSql, textBox1.Text.Trim());
                        dgv.Rows.Add(1);
                        dgv.Rows[dgv.RowCount - 1].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "付款方式")
                    {
                        strSql = "insert into [FKFS]([Name]) values(@Name)";
                        manageEmp.InsertXX(strSql, textBox1.Text.Trim());
                        dgv.Rows.Add(1);
                        dgv.Rows[dgv.RowCount - 1].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "分成说明")
                    {
                        strSql = "insert into [FCSM]([Name]) values(@Name)";
                        manageEmp.InsertXX(strSql, textBox1.Text.Trim());
                        dgv.Rows.Add(1);
                        dgv.Rows[dgv.RowCount - 1].Cells[0].Value = textBox1.Text.Trim();
                    }
                }
                // Update mode matches on the old value rather than a key, so every row in the
                // chosen table whose Name equals CSMC[1] is changed.
                if (CSMC != null && CSMC[0] != null && CZ == "XG")
                {
                    if (this.Text == "房屋来源")
                    {
                        strSql = "update [Source] set [Name]=@Name where [Name]=@Name1";
                        // Example: with CSMC = {title, "old"} and " new " typed, the call receives
                        // "new" for @Name and "old" for @Name1.
                        manageEmp.UpdateXX(strSql,textBox1.Text.Trim(), CSMC[1]);
                        // Writes to the grid's current row, so the caller's selection must still
                        // be on the row that was opened for editing. A null CurrentRow throws into
                        // the catch.
                        dgv.Rows[dgv.CurrentRow.Index].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "房屋状态")
                    {
                        strSql = "update [State] set [Name]=@Name where [Name]=@Name1";
                        manageEmp.UpdateXX(strSql, textBox1.Text.Trim(), CSMC[1]);
                        dgv.Rows[dgv.CurrentRow.Index].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "物业用途")
                    {
                        strSql = "update [WYYT] set [Name]=@Name where [Name]=@Name1";
                        manageEmp.UpdateXX(strSql, textBox1.Text.Trim(), CSMC[1]);
                        dgv.Rows[dgv.CurrentRow.Index].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "物业类别")
                    {
                        strSql = "update [WYLB] set [Name]=@Name where [Name]=@Name1";
                        manageEmp.UpdateXX(strSql, textBox1.Text.Trim(), CSMC[1]);
                        dgv.Rows[dgv.CurrentRow.Index].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "装修程度")
                    {
                        strSql = "update [ZXCD] set [Name]=@Name where [Name]=@Name1";
                        manageEmp.UpdateXX(strSql, textBox1.Text.Trim(), CSMC[1]);
                        dgv.Rows[dgv.CurrentRow.Index].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "所属区域")
                    {
                        strSql = "update [SSQY] set [Name]=@Name where [Name]=@Name1";
                        manageEmp.UpdateXX(strSql, textBox1.Text.Trim(), CSMC[1]);
                        dgv.Rows[dgv.CurrentRow.Index].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "房屋类型")
                    {
                        strSql = "update [FWLX] set [Name]=@Name where [Name]=@Name1";
                        manageEmp.UpdateXX(strSql, textBox1.Text.Trim(), CSMC[1]);
                        dgv.Rows[dgv.CurrentRow.Index].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "配套设施")
                    {
                        strSql = "update [PTSS] set [Name]=@Name where [Name]=@Name1";
                        manageEmp.UpdateXX(strSql, textBox1.Text.Trim(), CSMC[1]);
                        dgv.Rows[dgv.CurrentRow.Index].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "客户状态")
                    {
                        strSql = "update [KHZT] set [Name]=@Name where [Name]=@Name1";
                        manageEmp.UpdateXX(strSql, textBox1.Text.Trim(), CSMC[1]);
                        dgv.Rows[dgv.CurrentRow.Index].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "跟进方式")
                    {
                        strSql = "update [GJFS] set [Name]=@Name where [Name]=@Name1";
                        manageEmp.UpdateXX(strSql, textBox1.Text.Trim(), CSMC[1]);
                        dgv.Rows[dgv.CurrentRow.Index].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "付款方式")
                    {
                        strSql = "update [FKFS] set [Name]=@Name where [Name]=@Name1";
                        manageEmp.UpdateXX(strSql, textBox1.Text.Trim(), CSMC[1]);
                        dgv.Rows[dgv.CurrentRow.Index].Cells[0].Value = textBox1.Text.Trim();
                    }
                    if (this.Text == "分成说明")
                    {
                        strSql = "update [FCSM] set [Name]=@Name where [Name]=@Name1";
                        manageEmp.UpdateXX(strSql, textBox1.Text.Trim(), CSMC[1]);
                        dgv.Rows[dgv.CurrentRow.Index].Cells[0].Value = textBox1.Text.Trim();
                    }
                }
                // Reached only when no step threw, so a failed write keeps the dialog open with
                // the typed text for another try.
                this.Close();
            }
            catch (System.Exception ex)
            {
                // Any failure above, from indexing, the database call or the grid, is only shown
                // as a message.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer container only when it exists and disposal is explicit, then lets
        /// the base form release its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the Save (buttonX1) and Close (buttonX2) buttons under the label and text box and
        /// wires their click handlers and Load. The "&amp;" in each button text sets its Alt access
        /// key, S or C. The default title set here stays visible only when Load does not replace
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.Location = new System.Drawing.Point(197, 80);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(75, 23);
            this.buttonX2.TabIndex = 18;
            this.buttonX2.Text = "关闭(&C)";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.Location = new System.Drawing.Point(100, 80);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(75, 23);
            this.buttonX1.TabIndex = 17;
            this.buttonX1.Text = "保存(&S)";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 19;
            this.label1.Text = "参数名称:";
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Location = new System.Drawing.Point(77, 30);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(195, 21);
            this.textBox1.TabIndex = 20;
            // 
            // ParameterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(284, 116);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonX2);
            this.Controls.Add(this.buttonX1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParameterForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "参数";
            this.Load += new System.EventHandler(this.ParameterForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
