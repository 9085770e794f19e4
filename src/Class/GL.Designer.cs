namespace OBVIRIX.Class
{
    partial class GL
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cboUnit = new System.Windows.Forms.ComboBox();
            this.lblBatch = new System.Windows.Forms.Label();
            this.cboBatch = new System.Windows.Forms.ComboBox();
            this.lblJob = new System.Windows.Forms.Label();
            this.cboJob = new System.Windows.Forms.ComboBox();
            this.lblGrade = new System.Windows.Forms.Label();
            this.cboGrade = new System.Windows.Forms.ComboBox();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1044, 44);
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(12, 16);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Text = "单位";
            this.pnlTop.Controls.Add(this.lblUnit);
            // 
            // cboUnit
            // 
            this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit.Location = new System.Drawing.Point(44, 12);
            this.cboUnit.Size = new System.Drawing.Size(110, 20);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Tag = "UNITCODE";
            this.pnlTop.Controls.Add(this.cboUnit);
            // 
            // lblBatch
            // 
            this.lblBatch.AutoSize = true;
            this.lblBatch.Location = new System.Drawing.Point(168, 16);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Text = "期次";
            this.pnlTop.Controls.Add(this.lblBatch);
            // 
            // cboBatch
            // 
            this.cboBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBatch.Location = new System.Drawing.Point(200, 12);
            this.cboBatch.Size = new System.Drawing.Size(110, 20);
            this.cboBatch.Name = "cboBatch";
            this.cboBatch.Tag = "BATCHID";
            this.pnlTop.Controls.Add(this.cboBatch);
            // 
            // lblJob
            // 
            this.lblJob.AutoSize = true;
            this.lblJob.Location = new System.Drawing.Point(324, 16);
            this.lblJob.Name = "lblJob";
            this.lblJob.Text = "职业";
            this.pnlTop.Controls.Add(this.lblJob);
            // 
            // cboJob
            // 
            this.cboJob.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboJob.Location = new System.Drawing.Point(356, 12);
            this.cboJob.Size = new System.Drawing.Size(110, 20);
            this.cboJob.Name = "cboJob";
            this.cboJob.Tag = "JOBCODE";
            this.pnlTop.Controls.Add(this.cboJob);
            // 
            // lblGrade
            // 
            this.lblGrade.AutoSize = true;
            this.lblGrade.Location = new System.Drawing.Point(480, 16);
            this.lblGrade.Name = "lblGrade";
            this.lblGrade.Text = "等级";
            this.pnlTop.Controls.Add(this.lblGrade);
            // 
            // cboGrade
            // 
            this.cboGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGrade.Location = new System.Drawing.Point(512, 12);
            this.cboGrade.Size = new System.Drawing.Size(110, 20);
            this.cboGrade.Name = "cboGrade";
            this.cboGrade.Tag = "GRADECODE";
            this.pnlTop.Controls.Add(this.cboGrade);
            // 
            // lblKey
            // 
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new System.Drawing.Point(636, 16);
            this.lblKey.Name = "lblKey";
            this.lblKey.Text = "姓名或身份证号";
            this.pnlTop.Controls.Add(this.lblKey);
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(728, 12);
            this.txtKey.Size = new System.Drawing.Size(120, 20);
            this.txtKey.Name = "txtKey";
            this.pnlTop.Controls.Add(this.txtKey);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(862, 10);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 25);
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.pnlTop.Controls.Add(this.btnQuery);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(947, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.pnlTop.Controls.Add(this.btnSave);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Name = "dgv";
            this.dgv.RowTemplate.Height = 23;
            // 
            // GL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1044, 500);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.pnlTop);
            this.Name = "GL";
            this.Text = "管理报名信息";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.GL_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ComboBox cboUnit;
        private System.Windows.Forms.Label lblBatch;
        private System.Windows.Forms.ComboBox cboBatch;
        private System.Windows.Forms.Label lblJob;
        private System.Windows.Forms.ComboBox cboJob;
        private System.Windows.Forms.Label lblGrade;
        private System.Windows.Forms.ComboBox cboGrade;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView dgv;
    }
}
