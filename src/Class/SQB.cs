/*
 * Loads lookup lists into the combo boxes, takes one applicant's entries and photo, checks them,
 * and inserts a single row into ex_student inside a transaction. Save copies each control in
 * tableLayoutPanel1 whose Name matches an ex_student column, so renaming a control changes which
 * column it fills or drops it silently. A successful save stores the new id in _id and clears the
 * entries, and printing is refused until _id is set. _photo is set only by LoadPhoto and reset by
 * Clear.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace OBVIRIX.Class
{
    /// <summary>
    /// 个人报名：录入报名信息和照片，保存到 ex_student，打印报名表
    /// </summary>
    public partial class SQB : Form
    {
        private string _type = "";
        /// <summary>
        /// Raw file bytes, stored unchanged in the PHOTO column; null means no photo has been
        /// chosen, which Check rejects.
        /// </summary>
        private byte[] _photo;
        /// <summary>
        /// Empty until the first successful Save, and not reset by Clear, so Print always refers to
        /// the most recently saved applicant.
        /// </summary>
        private string _id = "";

        public SQB(string type, string memo)
        {
            _type = type;
            InitializeComponent();
            lblMemo.Text = memo;
        }

        private void SQB_Load(object sender, EventArgs e)
        {
            DataBase.fill_red(UNITCODE, "select code, name from zl_unit order by code", "code", "name");
            DataBase.fill_red(BATCHID, "select id, name from ex_batch order by id", "id", "name");
            DataBase.fill_red(JOBCODE, "select code, name from zl_jobs order by code", "code", "name");
            DataBase.fill_red(GRADECODE, "select code, name from zl_grade order by code", "code", "name");
            DataBase.Exe_fill(JOBCODE_OLD, "select code, name from zl_jobs order by code", "code", "name");
            DataBase.Exe_fill(GRADECODE_OLD, "select code, name from zl_grade order by code", "code", "name");
        }

        /// <summary>
        /// 读入照片文件并显示
        /// </summary>
        internal void LoadPhoto(string file)
        {
            // The image is built before _photo is assigned, so an unreadable image throws here,
            // the previous photo stays, and btnPhoto_Click shows the message.
            byte[] photo = File.ReadAllBytes(file);
            PHOTO.Image = Image.FromStream(new MemoryStream(photo));
            _photo = photo;
        }

        /// <summary>
        /// 检查录入的信息，有错误时返回提示
        /// </summary>
        private string Check()
        {
            if (name.Text.Trim() == "")
                return "请填写姓名！";
            if (idcard.Text.Trim() == "")
                return "请填写身份证号！";
            if (_photo == null)
                return "请选择照片！";
            // Dates and numbers are optional: only non-blank entries are tested, and the first
            // failure found is the one reported.
            foreach (TextBox t in new TextBox[] { birthday, WORKDATE, GETTECHDATE })
                if (t.Text.Trim() != "" && !DataOper.IsTime(t.Text.Trim()))
                    return Caption(t) + "不是有效的日期！";
            foreach (TextBox t in new TextBox[] { age, WORKAGE })
                if (t.Text.Trim() != "" && !DataOper.IsNumber(t.Text.Trim()))
                    return Caption(t) + "必须是数字！";
            return null;
        }

        private string Caption(Control c)
        {
            // Needs a label named "lbl_" plus the control's Name in the same panel, e.g. birthday
            // uses lbl_birthday; a trailing asterisk marking a required field is dropped from the
            // message.
            return tableLayoutPanel1.Controls["lbl_" + c.Name].Text.TrimEnd('*');
        }

        /// <summary>
        /// 保存报名信息，成功返回 null，否则返回提示
        /// </summary>
        internal string Save()
        {
            string error = Check();
            if (error != null)
                return error;
            OleDbConnection conn = DataBase.Conn();
            conn.Open();
            OleDbTransaction tr = conn.BeginTransaction();
            try
            {
                // The condition 1=0 returns no rows, only the schema, so dt gets ex_student's
                // columns and Update inserts just the one new row.
                OleDbDataAdapter da = DataBase.Exe_adapter("select * from ex_student where 1=0", tr);
                DataTable dt = new DataTable();
                da.Fill(dt);
                DataRow dr = dt.NewRow();
                foreach (Control c in tableLayoutPanel1.Controls)
                    if (dt.Columns.Contains(c.Name))
                        dr[c.Name] = Value(c);
                // Assigned after the loop, so the stored bytes hold even if a panel control is
                // also named PHOTO.
                dr["PHOTO"] = _photo;
                dt.Rows.Add(dr);
                da.Update(dt);
                // The largest id, read in the same transaction right after the insert, is taken as
                // the new row's id.
                _id = DataBase.Exe_Scalar("select max(id) from ex_student", tr);
                tr.Commit();
            }
            catch (Exception ex)
            {
                // Any failure undoes the insert and comes back as a message instead of an
                // exception.
                tr.Rollback();
                return "保存失败：" + ex.Message;
            }
            finally
            {
                // Runs on every path, including the return from the catch block.
                conn.Close();
            }
            return null;
        }

        /// <summary>
        /// 输入框的值，空白为 DBNull
        /// </summary>
        private static object Value(Control c)
        {
            object value;
            // Check boxes always give a bool, never DBNull.
            if (c is CheckBox)
                return ((CheckBox)c).Checked;
            if (c is ComboBox && ((ComboBox)c).DataSource != null)
                value = ((ComboBox)c).SelectedValue;
            else
                value = c.Text.Trim();
            // For example, "  " trims to "" and becomes DBNull, and a bound combo with no
            // selection gives null, also DBNull.
            return value == null || value.ToString() == "" ? DBNull.Value : value;
        }

        /// <summary>
        /// 清空录入内容，准备录入下一人
        /// </summary>
        private void Clear()
        {
            foreach (Control c in tableLayoutPanel1.Controls)
            {
                if (c is TextBox)
                    c.Text = "";
                else if (c is CheckBox)
                    ((CheckBox)c).Checked = false;
                else if (c is ComboBox)
                    ((ComboBox)c).SelectedIndex = ((ComboBox)c).DataSource == null ? -1 : 0;
            }
            PHOTO.Image = null;
            _photo = null;
        }

        private void btnPhoto_Click(object sender, EventArgs e)
        {
            if (ofd.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                LoadPhoto(ofd.FileName);
            }
            catch
            {
                MessageBox.Show("不是有效的图片文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string error = Save();
            if (error != null)
            {
                MessageBox.Show(error, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Entries are cleared only after a successful save, so a failed save keeps them for
            // correction.
            Clear();
            MessageBox.Show("保存成功！可点击“打印”打印报名表。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (_id == "")
            {
                MessageBox.Show("请先保存报名信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Form2 f = new Form2(_type, _id);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
