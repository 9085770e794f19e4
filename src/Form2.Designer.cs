using System;
using System.Data;
using OBVIRIX.Class;

namespace OBVIRIX
{
    public class Form2 : System.Windows.Forms.Form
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            FastReport.Design.DesignerSettings designerSettings2 = new FastReport.Design.DesignerSettings();
            FastReport.Design.DesignerRestrictions designerRestrictions2 = new FastReport.Design.DesignerRestrictions();
            FastReport.Export.Email.EmailSettings emailSettings2 = new FastReport.Export.Email.EmailSettings();
            FastReport.PreviewSettings previewSettings2 = new FastReport.PreviewSettings();
            FastReport.ReportSettings reportSettings2 = new FastReport.ReportSettings();
            this.dS = new OBVIRIX.StudentDataSet();
            this.report1 = new FastReport.Report();
            this.environmentSettings1 = new FastReport.EnvironmentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.dS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.report1)).BeginInit();
            this.SuspendLayout();
            // 
            // dS
            // 
            this.dS.DataSetName = "DS";
            this.dS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // report1
            // 
            this.report1.ReportResourceString = resources.GetString("report1.ReportResourceString");
            this.report1.RegisterData(this.dS, "dS");
            // 
            // designerSettings2
            // 
            designerSettings2.ApplicationConnection = null;
            designerSettings2.DefaultFont = new System.Drawing.Font("宋体", 9F);
            designerSettings2.Icon = ((System.Drawing.Icon)(resources.GetObject("designerSettings2.Icon")));
            designerSettings2.Restrictions = designerRestrictions2;
            designerSettings2.Text = "";
            this.environmentSettings1.DesignerSettings = designerSettings2;
            emailSettings2.Address = "";
            emailSettings2.Host = "";
            emailSettings2.MessageTemplate = "";
            emailSettings2.Name = "";
            emailSettings2.Password = "";
            emailSettings2.UserName = "";
            this.environmentSettings1.EmailSettings = emailSettings2;
            previewSettings2.Icon = ((System.Drawing.Icon)(resources.GetObject("previewSettings2.Icon")));
            previewSettings2.Text = "";
            this.environmentSettings1.PreviewSettings = previewSettings2;
            this.environmentSettings1.ReportSettings = reportSettings2;
            this.environmentSettings1.UIStyle = FastReport.Utils.UIStyle.Office2007Black;
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(857, 503);
            this.Name = "Form2";
            this.Text = "Form2";
            this.Load += new System.EventHandler(this.Form2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.report1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private string _type = "0";
        private string _bh = "";
        public Form2()
        {
            
            InitializeComponent();
        }
        public Form2(string type,string bh)
        {
            _type = type;
            _bh = bh;
            InitializeComponent();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            #region
            long id;
            long.TryParse(_bh, out id);
            DataTable dt = DataBase.Exe_dt("SELECT ex_student.id, ex_student.name, ex_student.idcard, ex_student.birthday, ex_student.age, ex_student.ethnic, ex_student.sex, ex_student.school, ex_student.EDUCATION, ex_student.SPECIALTY, ex_student.TEL, ex_student.PHOTO, (select name from zl_unit where zl_unit.code=ex_student.UNITCODE) as UNITCODE, ex_student.DEPARTMENT, ex_student.POST, ex_student.POSTGRADE, ex_student.WORKDATE, ex_student.BATCHID,(select name from zl_jobs where zl_jobs.code=ex_student.JOBCODE) as JOBMC,(select zjm from zl_jobs where zl_jobs.code=ex_student.JOBCODE) as JOBCODE, ex_student.GRADECODE, (select name from zl_grade where zl_grade.code=ex_student.GRADECODE) as GRADEmc, ex_student.WORKAGE, (select zjm from zl_jobs where zl_jobs.code=ex_student.JOBCODE_OLD) as JOBCODE_OLD,(select name from zl_grade where zl_grade.code=ex_student.GRADECODE_OLD) as GRADEMC_OLD, ex_student.GRADECODE_OLD, (select name from zl_jobs where zl_jobs.code=ex_student.JOBCODE_OLD) as JOBmc_OLD, ex_student.GRADECODE_OLD, ex_student.CERTNO_OLD, ex_student.GETTECHDATE, ex_student.BIT_NOEXAM, ex_student.OKDATE, ex_student.VERUNITCODE, ex_student.VERUSERNAME, ex_student.VERDATE, ex_student.VERSTATECODE, ex_student.BIT_FEE, ex_student.RQNUM, ex_student.RESUME, ex_student.REMARK, ex_student.VERMEMO, ex_student.BIT_SIGN, ex_student.FEE, ex_student.KINDID, ex_student.PAS, ex_student.BIT_WK, ex_student.bit_check FROM ex_student where ex_student.id=" + id.ToString());
            dt.TableName = "ex_student1";
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            report1.RegisterData(ds);
            report1.GetDataSource(ds.Tables[0].TableName).Enabled = true;
            report1.Show();
            #endregion
        }
        FastReport.Report report1;
        FastReport.EnvironmentSettings environmentSettings1;
        StudentDataSet dS;
    }
}
