/*
 * Main window of the registration client: an MDI container whose menu opens child forms and
 * exports data. The state given to the constructor decides which menu items Main_Load leaves
 * visible. Both upload exports copy the lilun.dat template next to the program and open the copy
 * through OLE DB. They drop the lookup tables, close the connection, compact the file with
 * CompactAccessDB and move it to the path picked in a save dialog. The photo export writes each
 * stored photo to a chosen folder, and checkchildfrm runs before a form opens so an MDI child with
 * that name is brought forward instead.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using OBVIRIX.Class;
using System.Configuration;
using System.IO;
using System.Data.OleDb;

namespace OBVIRIX
{
    public partial class Main : Form
    {
        private System.Windows.Forms.SaveFileDialog SFD;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem m1;
        private System.Windows.Forms.ToolStripMenuItem m2;
        private System.Windows.Forms.ToolStripMenuItem m3;
        private System.Windows.Forms.ToolStripMenuItem m4;
        private System.Windows.Forms.ToolStripMenuItem m5;
        private System.Windows.Forms.ToolStripMenuItem mz1;
        private System.Windows.Forms.ToolStripMenuItem mz2;
        private System.Windows.Forms.ToolStripMenuItem m6;
        private System.Windows.Forms.ToolStripMenuItem m7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.SaveFileDialog SFD2;
        private System.Windows.Forms.ToolStripMenuItem m8;
        private FolderBrowserDialog FBD;
        /// <summary>
        /// Menu mode set by the one-argument constructor; Main_Load tests only for "0" (the
        /// default), and any other value counts as the full mode.
        /// </summary>
        string _state = "0";

        public Main()
        {
            InitializeComponent();
        }
        public Main(string state)
        {
            _state = state;
            InitializeComponent();
        }
        private void m1_Click(object sender, EventArgs e)
        {
            if (!checkchildfrm("SQB"))
            {
                // An absent memo key becomes an empty string, so SQB always receives a non-null
                // memo along with type "1".
                string memo = ConfigurationManager.AppSettings["memo"] == null ? "" : ConfigurationManager.AppSettings["memo"];

                // SQB is shown as a modal dialog, not as an MDI child, so it never appears in
                // MdiChildren.
                SQB tf = new SQB("1",memo);
                tf.ShowDialog();
            }
        }
        /// <summary>
        /// 检查窗体是否已经被打开过
        /// </summary>
        /// <param name="childfrmname"></param>
        /// <returns></returns>
        public bool checkchildfrm(string childfrmname)
        {
            // Matches on Form.Name, not on type, so two menus that open forms with the same Name
            // share one window; a minimized match is restored before it is activated.
            foreach (System.Windows.Forms.Form f in this.MdiChildren)
            {
                if (f.Name == childfrmname)
                {
                    if (f.WindowState == FormWindowState.Minimized)
                        f.WindowState = FormWindowState.Normal;
                    f.Activate();
                    return true;
                }
            }
            return false;
        }

        private void m2_Click(object sender, EventArgs e)
        {
            #region
            // The base name comes from the name and idcard of the row with the highest id; if both
            // queries come back empty the result is just the underscore, which the next check
            // treats as no data.
            string filename = DataBase.Exe_Scalar("select name from ex_student order by id desc") + "_" + DataBase.Exe_Scalar("select idcard from ex_student order by id desc");
            if (filename == "_")
            {
                MessageBox.Show("请录入基本信息后再导出！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string num = DataBase.Exe_Scalar("select count(id) from ex_student");
            // Suggested name adds the row count, e.g. name A, idcard 123 and 5 rows give
            // A_123_5人.dat; the user may still change it in the dialog.
            SFD2.FileName = filename +"_"+num+ "人.dat";
            if (SFD2.ShowDialog() == DialogResult.OK)
            {
                #region
                // The working copy has no count in its name and sits in the startup folder; an
                // older copy is deleted first because File.Copy without overwrite throws when the
                // target exists.
                if (File.Exists(Application.StartupPath + "\\" + filename + ".dat"))
                    File.Delete(Application.StartupPath + "\\" + filename + ".dat");
                File.Copy(Application.StartupPath + "\\lilun.dat", Application.StartupPath + "\\" + filename + ".dat");

                OleDbConnection conn = null;
                try
                {
                    // Points the connection at the working copy just made, through the
                    // |DataDirectory| placeholder rather than the full startup path.
                    string connectionstring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\" + filename + ".dat";
                    conn = new OleDbConnection(connectionstring);
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = conn;
                    conn.Open();
                    // The export keeps the applicant data and drops the batch, job, grade and unit
                    // tables. If any drop fails, the catch closes the connection, ends the export
                    // and the working copy stays in the startup folder.
                    cmd.CommandText = "drop table ex_batch";
                    cmd.ExecuteNonQuery();//删除期次信息表
                    cmd.CommandText = "drop table ex_batchjob";
                    cmd.ExecuteNonQuery();//删除期次职业关系表
                    cmd.CommandText = "drop table zl_grade";
                    cmd.ExecuteNonQuery();//删除等级表
                    cmd.CommandText = "drop table zl_jobgrade";
                    cmd.ExecuteNonQuery();//删除等级职业关系表
                    cmd.CommandText = "drop table zl_jobs";
                    cmd.ExecuteNonQuery();//删除职业表
                    cmd.CommandText = "drop table zl_unit";
                    cmd.ExecuteNonQuery();//删除单位表                 
                    // The connection has to be closed here, because Jet can only compact a
                    // database that no connection holds open.
                    if(conn.State==ConnectionState.Open)
                        conn.Close();
                    // File.Move throws when the destination exists, so a file already at the
                    // chosen path is deleted before the move.
                    if (File.Exists(SFD2.FileName))
                        File.Delete(SFD2.FileName);
                    CompactAccessDB(filename+".dat");
                    File.Move(Application.StartupPath + "\\" + filename + ".dat", SFD2.FileName);
                    MessageBox.Show("导出上传数据到您选择的位置，复制此文件上报！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch
                {
                    // On failure the working copy is left in place; the next export deletes it
                    // before copying the template again.
                    if (conn != null && conn.State == ConnectionState.Open)
                        conn.Close();
                    MessageBox.Show("导出失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                #endregion
            }
            #endregion
        }
        /// <summary>
        /// 压缩Access数据库
        /// </summary>
        /// <param name="mdbfilename"></param>
        private static void CompactAccessDB(string mdbfilename)
        {
            // Jet will not compact onto an existing file, so a temp.mdb left by an earlier run is
            // removed first.
            if (File.Exists(Application.StartupPath + "\\temp.mdb"))
                File.Delete(Application.StartupPath + "\\temp.mdb");
            JRO.JetEngine jro = new JRO.JetEngineClass();
            // Both paths are built from the startup folder, so mdbfilename must be a bare file
            // name; the output is written in Jet 4.0 format (Engine Type 5) with the default Admin
            // user.
            jro.CompactDatabase("Provider=Microsoft.Jet.OLEDB.4.0;" +
                                  "Data Source=" + Application.StartupPath + "\\" + mdbfilename + ";", "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                  "Data Source=" + Application.StartupPath + "\\temp.mdb" + ";" + "Jet OLEDB:Engine Type=5;" + "User ID=Admin;Password=;");

            // The compacted temp.mdb then takes the original name, so the caller can go on using
            // the same path.
            File.Delete(Application.StartupPath + "\\" + mdbfilename);
            File.Move(Application.StartupPath + "\\temp.mdb", Application.StartupPath + "\\" + mdbfilename);
        }
        private void m7_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            // Mode "0" keeps only start registration, personal export, exit and the hint item; any
            // other mode hides the personal export and shows the rest.
            if (_state == "0")
            {
                m3.Visible = false;
                m4.Visible = false;
                m5.Visible = false;
                m6.Visible = false;
                m8.Visible = false;
            }
            else
            {
                m2.Visible = false;
            }
        }

        private void m3_Click(object sender, EventArgs e)
        {
            if (!checkchildfrm("DRGR"))
            {
                // DRGR, GL and FX open as MDI children of this window, which is what lets
                // checkchildfrm find them on a later click.
                DRGR tf = new DRGR();
                tf.MdiParent = this;
                tf.Show();
            }
        }

        private void m4_Click(object sender, EventArgs e)
        {
            if (!checkchildfrm("GL"))
            {
                GL tf = new GL();
                tf.MdiParent = this;
                tf.Show();
            }
        }

        private void m6_Click(object sender, EventArgs e)
        {
            #region
            // Unlike the personal export, only the newest idcard names the working copy, and the
            // save dialog keeps its fixed default name; an empty result means there is no data.
            string filename = DataBase.Exe_Scalar("select idcard from ex_student order by id desc");
            if (filename == "")
            {
                MessageBox.Show("请录入基本信息后再导出！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (SFD.ShowDialog() == DialogResult.OK)
            {
                #region
                if (File.Exists(Application.StartupPath + "\\" + filename + ".dat"))
                    File.Delete(Application.StartupPath + "\\" + filename + ".dat");
                File.Copy(Application.StartupPath + "\\lilun.dat", Application.StartupPath + "\\" + filename + ".dat");

                OleDbConnection conn = null;
                try
                {
                    string connectionstring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\" + filename + ".dat";
                    conn = new OleDbConnection(connectionstring);
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = conn;
                    conn.Open();
                    cmd.CommandText = "drop table ex_batch";
                    cmd.ExecuteNonQuery();//删除期次信息表
                    cmd.CommandText = "drop table ex_batchjob";
                    cmd.ExecuteNonQuery();//删除期次职业关系表
                    cmd.CommandText = "drop table zl_grade";
                    cmd.ExecuteNonQuery();//删除等级表
                    cmd.CommandText = "drop table zl_jobgrade";
                    cmd.ExecuteNonQuery();//删除等级职业关系表
                    cmd.CommandText = "drop table zl_jobs";
                    cmd.ExecuteNonQuery();//删除职业表
                    cmd.CommandText = "drop table zl_unit";
                    cmd.ExecuteNonQuery();//删除单位表    
                    if(conn.State==ConnectionState.Open)
                        conn.Close();
                    if (File.Exists(SFD.FileName))
                        File.Delete(SFD.FileName);
                    CompactAccessDB(filename + ".dat");
                    File.Move(Application.StartupPath + "\\" + filename + ".dat", SFD.FileName);
                    MessageBox.Show("导出上传数据成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch
                {
                    if (conn != null && conn.State == ConnectionState.Open)
                        conn.Close();
                    MessageBox.Show("导出失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                #endregion
            }
            #endregion
        }

        private void mz1_Click(object sender, EventArgs e)
        {
            // Checks the same name as m4, so while a GL window is open this click only brings it
            // forward and does not open the variant created with "q".
            if (!checkchildfrm("GL"))
            {
                GL tf = new GL("q");
                tf.MdiParent = this;
                tf.Show();
            }
        }

        private void mz2_Click(object sender, EventArgs e)
        {
            if (!checkchildfrm("FX"))
            {
                FX tf = new FX();
                tf.MdiParent = this;
                tf.Show();
            }
        }

        private void m8_Click(object sender, EventArgs e)
        {
            // The dialog starts at the program folder, and whatever path it holds after closing is
            // used as the target.
            FBD.SelectedPath = Application.StartupPath;
            FBD.ShowDialog();
            string path = FBD.SelectedPath;
            DataTable dt = DataBase.Exe_dt("select * from ex_student");
            foreach (DataRow dr in dt.Rows)
            {
                // Photos are named by idcard, so rows with the same idcard write to the same file.
                // A row without a stored photo has nothing to write and is passed over.
                if (dr["photo"] == DBNull.Value)
                    continue;
                // The file is folder/idcard.jpg, e.g. idcard 123 gives 123.jpg, and any existing
                // file of that name is replaced.
                string photopath = path  + "/" + DataOper.setDBNull(dr["idcard"]) +  ".jpg";
                byte[] image = (byte[])dr["photo"];
                MemoryStream ms = new MemoryStream(image);
                Image img = Image.FromStream(ms);
                if (File.Exists(photopath))
                    File.Delete(photopath);
                img.Save(photopath);              
                // The image is disposed before its stream because GDI+ may read from the stream
                // for as long as the image exists.
                img.Dispose();
                ms.Dispose();
            }
            MessageBox.Show("导出完毕！");
        }
    }
}
