/*
 * Imports registration rows from the selected .dat files into ex_student, skipping any whose
 * idcard is already stored. btnSelect fills the file list and btnImport runs Import and shows the
 * message it returns. Import opens one connection and transaction, builds an empty ex_student
 * table and a set of known idcards, then reads each file as a Jet database. It copies every new
 * row's shared columns, except id, into that table, and writes them all with a single Update
 * before committing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace OBVIRIX.Class
{
    /// <summary>
    /// 导入个人报名：把个人上传数据文件中的报名信息加入本单位的 ex_student
    /// </summary>
    public partial class DRGR : Form
    {
        public DRGR()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 在一个事务中导入所选文件，身份证号已存在的跳过；任一文件出错时全部回滚。返回结果提示
        /// </summary>
        internal string Import()
        {
            // An empty list returns a prompt before any connection is opened.
            if (lstFiles.Items.Count == 0)
                return "请先选择要导入的文件！";
            int imported = 0, skipped = 0;
            // Holds the file being read so the failure message can name it; it is cleared before
            // Update, so an error while writing shows no file name.
            string current = "";
            OleDbConnection conn = DataBase.Conn();
            conn.Open();
            OleDbTransaction tr = conn.BeginTransaction();
            try
            {
                // The 1=0 filter returns no rows, so dt gets only ex_student's columns and every
                // row added to it later is a new row that da.Update inserts.
                OleDbDataAdapter da = DataBase.Exe_adapter("select * from ex_student where 1=0", tr);
                DataTable dt = new DataTable();
                da.Fill(dt);
                // The set starts with every stored idcard and also gains each imported one, so a
                // repeat within or across the chosen files is skipped too. For example, two files
                // holding the same new idcard give imported 1, skipped 1.
                HashSet<string> idcards = new HashSet<string>();
                foreach (DataRow dr in DataBase.Exe_dt("select idcard from ex_student", tr).Rows)
                    idcards.Add(DataOper.setDBNull(dr["idcard"]));
                foreach (string file in lstFiles.Items)
                {
                    current = file;
                    DataTable source = new DataTable();
                    // Each selected file is opened as a Jet database and must contain an
                    // ex_student table.
                    OleDbConnection fileconn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file);
                    new OleDbDataAdapter("select * from ex_student", fileconn).Fill(source);
                    foreach (DataRow sr in source.Rows)
                    {
                        // HashSet.Add returns false when the key is already present, so one call
                        // both tests and records the idcard.
                        if (!idcards.Add(DataOper.setDBNull(sr["idcard"])))
                        {
                            skipped++;
                            continue;
                        }
                        DataRow nr = dt.NewRow();
                        // Only columns present in both tables are copied, and id is never taken
                        // from the file.
                        foreach (DataColumn c in dt.Columns)
                            if (c.ColumnName != "id" && source.Columns.Contains(c.ColumnName))
                                nr[c.ColumnName] = sr[c.ColumnName];
                        dt.Rows.Add(nr);
                        imported++;
                    }
                }
                current = "";
                // Nothing reaches the database until every file has been read.
                da.Update(dt);
                tr.Commit();
            }
            catch (Exception ex)
            {
                tr.Rollback();
                return current + " 导入失败，未导入任何数据：" + ex.Message;
            }
            finally
            {
                conn.Close();
            }
            // Reached only after the commit; the counts are not reported when the import fails.
            return "导入完成：导入 " + imported + " 人，跳过 " + skipped + " 人（身份证号已存在）。";
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (ofd.ShowDialog() != DialogResult.OK)
                return;
            // A new selection replaces the list, and cancelling the dialog keeps the old one.
            lstFiles.Items.Clear();
            lstFiles.Items.AddRange(ofd.FileNames);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Import(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
