namespace OBVIRIX
{
    partial class Main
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
            this.SFD = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.m1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m2 = new System.Windows.Forms.ToolStripMenuItem();
            this.m3 = new System.Windows.Forms.ToolStripMenuItem();
            this.m4 = new System.Windows.Forms.ToolStripMenuItem();
            this.m5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mz1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mz2 = new System.Windows.Forms.ToolStripMenuItem();
            this.m6 = new System.Windows.Forms.ToolStripMenuItem();
            this.m7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SFD2 = new System.Windows.Forms.SaveFileDialog();
            this.m8 = new System.Windows.Forms.ToolStripMenuItem();
            this.FBD = new System.Windows.Forms.FolderBrowserDialog();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SFD
            // 
            this.SFD.FileName = "上传数据.dat";
            this.SFD.Filter = "*.dat|*.dat";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m1,
            this.m2,
            this.m3,
            this.m4,
            this.m5,
            this.m6,
            this.m8,
            this.m7,
            this.toolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1094, 25);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // m1
            // 
            this.m1.Name = "m1";
            this.m1.Size = new System.Drawing.Size(92, 21);
            this.m1.Text = "个人开始报名";
            this.m1.Click += new System.EventHandler(this.m1_Click);
            // 
            // m2
            // 
            this.m2.Name = "m2";
            this.m2.Size = new System.Drawing.Size(116, 21);
            this.m2.Text = "导出个人上传数据";
            this.m2.Click += new System.EventHandler(this.m2_Click);
            // 
            // m3
            // 
            this.m3.Name = "m3";
            this.m3.Size = new System.Drawing.Size(92, 21);
            this.m3.Text = "导入个人报名";
            this.m3.Click += new System.EventHandler(this.m3_Click);
            // 
            // m4
            // 
            this.m4.Name = "m4";
            this.m4.Size = new System.Drawing.Size(92, 21);
            this.m4.Text = "管理报名信息";
            this.m4.Click += new System.EventHandler(this.m4_Click);
            // 
            // m5
            // 
            this.m5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mz1,
            this.mz2});
            this.m5.Name = "m5";
            this.m5.Size = new System.Drawing.Size(92, 21);
            this.m5.Text = "查询报名信息";
            // 
            // mz1
            // 
            this.mz1.Name = "mz1";
            this.mz1.Size = new System.Drawing.Size(136, 22);
            this.mz1.Text = "报名明细表";
            this.mz1.Click += new System.EventHandler(this.mz1_Click);
            // 
            // mz2
            // 
            this.mz2.Name = "mz2";
            this.mz2.Size = new System.Drawing.Size(136, 22);
            this.mz2.Text = "报名统计表";
            this.mz2.Click += new System.EventHandler(this.mz2_Click);
            // 
            // m6
            // 
            this.m6.Name = "m6";
            this.m6.Size = new System.Drawing.Size(116, 21);
            this.m6.Text = "导出单位上传数据";
            this.m6.Click += new System.EventHandler(this.m6_Click);
            // 
            // m7
            // 
            this.m7.Name = "m7";
            this.m7.Size = new System.Drawing.Size(44, 21);
            this.m7.Text = "退出";
            this.m7.Click += new System.EventHandler(this.m7_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(332, 21);
            this.toolStripMenuItem1.Text = "提示：如提示更新错误，请退出，重新登录，检查信息正确";
            // 
            // SFD2
            // 
            this.SFD2.FileName = "上传数据.dat";
            this.SFD2.Filter = "*.dat|*.dat";
            // 
            // m8
            // 
            this.m8.Name = "m8";
            this.m8.Size = new System.Drawing.Size(68, 21);
            this.m8.Text = "导出照片";
            this.m8.Click += new System.EventHandler(this.m8_Click);
            // 
            // FBD
            // 
            this.FBD.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1094, 550);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "示范电网技能鉴定报名系统";
            this.Load += new System.EventHandler(this.Main_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
