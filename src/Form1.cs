/*
 * Start form that opens Main with state "0" for personal registration or "1" for unit management,
 * hides itself while Main is open, and closes once Main closes.
 */
using System;
using System.Windows.Forms;

namespace OBVIRIX
{
    /// <summary>
    /// 启动窗体：选择个人报名或单位管理
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void btnPersonal_Click(object sender, EventArgs e)
        {
            OpenMain("0");
        }

        private void btnUnit_Click(object sender, EventArgs e)
        {
            OpenMain("1");
        }

        /// <summary>
        /// 打开主窗体，主窗体关闭后本窗体随之关闭，程序结束
        /// </summary>
        private void OpenMain(string state)
        {
            Main main = new Main(state);
            main.FormClosed += delegate { this.Close(); };
            this.Hide();
            main.Show();
        }
    }
}
