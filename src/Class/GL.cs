/*
 * Lists ex_student rows filtered by unit, batch, job, grade and a name or idcard keyword, and lets
 * the user edit the later columns and save them. With type "q" the grid is read only and Save is
 * hidden. Load fills the four combo boxes and then queries. Query replaces _dt, which Save later
 * reads through GetChanges.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace OBVIRIX.Class
{
    /// <summary>
    /// 管理报名信息（审核、缴费等单位填写的项目可修改，可删除），type 为 "q" 时为只读的报名明细表
    /// </summary>
    public partial class GL : Form
    {
        /// <summary>
        /// Only the value "q" is checked; any other value, including the default, gives the
        /// editable form.
        /// </summary>
        private string _type = "";
        /// <summary>
        /// Bound to the grid by the last Query; Save reads its pending changes.
        /// </summary>
        private DataTable _dt;

        public GL()
        {
            InitializeComponent();
        }

        public GL(string type)
        {
            _type = type;
            InitializeComponent();
        }

        private void GL_Load(object sender, EventArgs e)
        {
            if (_type == "q")
            {
                this.Text = "报名明细表";
                dgv.ReadOnly = true;
                dgv.AllowUserToDeleteRows = false;
                btnSave.Visible = false;
            }
            DataBase.Exe_filllist(cboUnit, "select code, name from zl_unit order by code", "code", "name");
            DataBase.Exe_filllist(cboBatch, "select id, name from ex_batch order by id", "id", "name");
            DataBase.Exe_filllist(cboJob, "select code, name from zl_jobs order by code", "code", "name");
            DataBase.Exe_filllist(cboGrade, "select code, name from zl_grade order by code", "code", "name");
            Query();
        }

        /// <summary>
        /// 按所选条件查询报名信息，“全部”不作条件
        /// </summary>
        internal void Query()
        {
            OleDbCommand cmd = new OleDbCommand();
            // The "where 1=1" lets each filter be appended as " and ...". The column order here
            // must match Headers and the index-10 read-only cutoff.
            string sql = "select id, name, idcard, sex, (select name from zl_unit where zl_unit.code=ex_student.UNITCODE) as UNITNAME, (select name from zl_jobs where zl_jobs.code=ex_student.JOBCODE) as JOBNAME, (select name from zl_grade where zl_grade.code=ex_student.GRADECODE) as GRADENAME, DEPARTMENT, TEL, BATCHID, VERSTATECODE, VERMEMO, BIT_FEE, FEE, bit_check from ex_student where 1=1";
            // Each combo's Tag holds the column it filters. OleDb parameters are positional, so
            // the AddWithValue order must follow the order of the ? marks.
            foreach (ComboBox c in new ComboBox[] { cboUnit, cboBatch, cboJob, cboGrade })
            {
                // A null or "全部" value adds no condition.
                if (c.SelectedValue == null || c.SelectedValue.ToString() == "全部")
                    continue;
                sql += " and " + c.Tag + "=?";
                cmd.Parameters.AddWithValue(c.Tag.ToString(), c.SelectedValue.ToString());
            }
            if (txtKey.Text.Trim() != "")
            {
                // The keyword matches as a substring of either column, and it is added twice
                // because each ? needs its own parameter. For example, the key 张 gives two
                // parameters of %张%.
                sql += " and (name like ? or idcard like ?)";
                cmd.Parameters.AddWithValue("name", "%" + txtKey.Text.Trim() + "%");
                cmd.Parameters.AddWithValue("idcard", "%" + txtKey.Text.Trim() + "%");
            }
            cmd.CommandText = sql + " order by id";
            cmd.Connection = DataBase.Conn();
            _dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(_dt);
            dgv.DataSource = _dt;
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                // Headers needs one entry per selected column, 15 in all.
                col.HeaderText = Headers[col.Index];
                // Indexes 0–9 (id through BATCHID) are locked, leaving VERSTATECODE through
                // bit_check editable.
                if (col.Index < 10)
                    col.ReadOnly = true;
            }
        }

        private static readonly string[] Headers = { "编号", "姓名", "身份证号", "性别", "单位", "申报职业", "申报等级", "部门", "联系电话", "报名期次", "审核状态", "审核意见", "已缴费", "费用", "已核对" };

        /// <summary>
        /// 在一个事务中保存修改和删除，成功返回 null，失败时回滚并返回提示
        /// </summary>
        internal string Save()
        {
            // Both calls push an unfinished cell edit into _dt so GetChanges can see it.
            dgv.EndEdit();
            this.BindingContext[_dt].EndCurrentEdit();
            DataTable changes = _dt.GetChanges();
            // No changes returns null, the same result as a successful save.
            if (changes == null)
                return null;
            OleDbConnection conn = DataBase.Conn();
            conn.Open();
            OleDbTransaction tr = conn.BeginTransaction();
            try
            {
                OleDbDataAdapter da = DataBase.Exe_adapter("select id, VERSTATECODE, VERMEMO, BIT_FEE, FEE, bit_check from ex_student", tr);
                da.Update(changes);
                tr.Commit();
            }
            catch (Exception ex)
            {
                tr.Rollback();
                return "更新错误：" + ex.Message;
            }
            finally
            {
                conn.Close();
            }
            // Called only after the commit, so a failed save keeps the edits pending for another
            // try.
            _dt.AcceptChanges();
            return null;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            Query();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string error = Save();
            if (error != null)
                MessageBox.Show(error, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            else
                MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
