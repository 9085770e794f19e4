/*
 * Shows how many ex_student rows fall under each unit, job and grade, with the codes replaced by
 * names, plus the overall total. Tally runs when the form loads.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace OBVIRIX.Class
{
    /// <summary>
    /// 报名统计表：按单位、职业、等级统计报名人数
    /// </summary>
    public partial class FX : Form
    {
        public FX()
        {
            InitializeComponent();
        }

        private void FX_Load(object sender, EventArgs e)
        {
            Tally();
        }

        /// <summary>
        /// 统计各单位、职业、等级的报名人数和总人数
        /// </summary>
        internal void Tally()
        {
            // The inner query counts rows per code triple, and the outer correlated subqueries
            // look up each name. Rows are sorted by code, not by name.
            DataTable dt = DataBase.Exe_dt("select (select name from zl_unit where zl_unit.code=t.UNITCODE) as UNITNAME, (select name from zl_jobs where zl_jobs.code=t.JOBCODE) as JOBNAME, (select name from zl_grade where zl_grade.code=t.GRADECODE) as GRADENAME, t.NUM from (select UNITCODE, JOBCODE, GRADECODE, count(id) as NUM from ex_student group by UNITCODE, JOBCODE, GRADECODE) as t order by t.UNITCODE, t.JOBCODE, t.GRADECODE");
            dgv.DataSource = dt;
            dgv.Columns["UNITNAME"].HeaderText = "单位";
            dgv.Columns["JOBNAME"].HeaderText = "职业";
            dgv.Columns["GRADENAME"].HeaderText = "等级";
            dgv.Columns["NUM"].HeaderText = "人数";
            // The total comes from a separate count, so it equals the sum of the NUM column.
            lblTotal.Text = "合计：" + DataBase.Exe_Scalar("select count(id) from ex_student") + " 人";
        }
    }
}
