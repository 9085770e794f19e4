namespace OBVIRIX.Class
{
    partial class SQB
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
            this.lblMemo = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_name = new System.Windows.Forms.Label();
            this.name = new System.Windows.Forms.TextBox();
            this.lbl_idcard = new System.Windows.Forms.Label();
            this.idcard = new System.Windows.Forms.TextBox();
            this.lbl_sex = new System.Windows.Forms.Label();
            this.sex = new System.Windows.Forms.ComboBox();
            this.lbl_ethnic = new System.Windows.Forms.Label();
            this.ethnic = new System.Windows.Forms.TextBox();
            this.lbl_birthday = new System.Windows.Forms.Label();
            this.birthday = new System.Windows.Forms.TextBox();
            this.lbl_age = new System.Windows.Forms.Label();
            this.age = new System.Windows.Forms.TextBox();
            this.lbl_school = new System.Windows.Forms.Label();
            this.school = new System.Windows.Forms.TextBox();
            this.lbl_EDUCATION = new System.Windows.Forms.Label();
            this.EDUCATION = new System.Windows.Forms.TextBox();
            this.lbl_SPECIALTY = new System.Windows.Forms.Label();
            this.SPECIALTY = new System.Windows.Forms.TextBox();
            this.lbl_TEL = new System.Windows.Forms.Label();
            this.TEL = new System.Windows.Forms.TextBox();
            this.lbl_UNITCODE = new System.Windows.Forms.Label();
            this.UNITCODE = new System.Windows.Forms.ComboBox();
            this.lbl_DEPARTMENT = new System.Windows.Forms.Label();
            this.DEPARTMENT = new System.Windows.Forms.TextBox();
            this.lbl_POST = new System.Windows.Forms.Label();
            this.POST = new System.Windows.Forms.TextBox();
            this.lbl_POSTGRADE = new System.Windows.Forms.Label();
            this.POSTGRADE = new System.Windows.Forms.TextBox();
            this.lbl_WORKDATE = new System.Windows.Forms.Label();
            this.WORKDATE = new System.Windows.Forms.TextBox();
            this.lbl_WORKAGE = new System.Windows.Forms.Label();
            this.WORKAGE = new System.Windows.Forms.TextBox();
            this.lbl_BATCHID = new System.Windows.Forms.Label();
            this.BATCHID = new System.Windows.Forms.ComboBox();
            this.lbl_JOBCODE = new System.Windows.Forms.Label();
            this.JOBCODE = new System.Windows.Forms.ComboBox();
            this.lbl_GRADECODE = new System.Windows.Forms.Label();
            this.GRADECODE = new System.Windows.Forms.ComboBox();
            this.lbl_JOBCODE_OLD = new System.Windows.Forms.Label();
            this.JOBCODE_OLD = new System.Windows.Forms.ComboBox();
            this.lbl_GRADECODE_OLD = new System.Windows.Forms.Label();
            this.GRADECODE_OLD = new System.Windows.Forms.ComboBox();
            this.lbl_CERTNO_OLD = new System.Windows.Forms.Label();
            this.CERTNO_OLD = new System.Windows.Forms.TextBox();
            this.lbl_GETTECHDATE = new System.Windows.Forms.Label();
            this.GETTECHDATE = new System.Windows.Forms.TextBox();
            this.lbl_BIT_NOEXAM = new System.Windows.Forms.Label();
            this.BIT_NOEXAM = new System.Windows.Forms.CheckBox();
            this.lbl_RESUME = new System.Windows.Forms.Label();
            this.RESUME = new System.Windows.Forms.TextBox();
            this.lbl_REMARK = new System.Windows.Forms.Label();
            this.REMARK = new System.Windows.Forms.TextBox();
            this.pnlPhoto = new System.Windows.Forms.Panel();
            this.PHOTO = new System.Windows.Forms.PictureBox();
            this.btnPhoto = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlPhoto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PHOTO)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMemo
            // 
            this.lblMemo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMemo.ForeColor = System.Drawing.Color.Red;
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Padding = new System.Windows.Forms.Padding(8);
            this.lblMemo.Size = new System.Drawing.Size(860, 40);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 14;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            // 
            // lbl_name
            // 
            this.lbl_name.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_name.AutoSize = true;
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Text = "姓名*";
            this.tableLayoutPanel1.Controls.Add(this.lbl_name, 0, 0);
            // 
            // name
            // 
            this.name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.name.Name = "name";
            this.tableLayoutPanel1.Controls.Add(this.name, 1, 0);
            // 
            // lbl_idcard
            // 
            this.lbl_idcard.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_idcard.AutoSize = true;
            this.lbl_idcard.Name = "lbl_idcard";
            this.lbl_idcard.Text = "身份证号*";
            this.tableLayoutPanel1.Controls.Add(this.lbl_idcard, 2, 0);
            // 
            // idcard
            // 
            this.idcard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.idcard.Name = "idcard";
            this.tableLayoutPanel1.Controls.Add(this.idcard, 3, 0);
            // 
            // lbl_sex
            // 
            this.lbl_sex.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_sex.AutoSize = true;
            this.lbl_sex.Name = "lbl_sex";
            this.lbl_sex.Text = "性别";
            this.tableLayoutPanel1.Controls.Add(this.lbl_sex, 0, 1);
            // 
            // sex
            // 
            this.sex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sex.Items.AddRange(new object[] {
            "男",
            "女"});
            this.sex.Name = "sex";
            this.tableLayoutPanel1.Controls.Add(this.sex, 1, 1);
            // 
            // lbl_ethnic
            // 
            this.lbl_ethnic.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_ethnic.AutoSize = true;
            this.lbl_ethnic.Name = "lbl_ethnic";
            this.lbl_ethnic.Text = "民族";
            this.tableLayoutPanel1.Controls.Add(this.lbl_ethnic, 2, 1);
            // 
            // ethnic
            // 
            this.ethnic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ethnic.Name = "ethnic";
            this.tableLayoutPanel1.Controls.Add(this.ethnic, 3, 1);
            // 
            // lbl_birthday
            // 
            this.lbl_birthday.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_birthday.AutoSize = true;
            this.lbl_birthday.Name = "lbl_birthday";
            this.lbl_birthday.Text = "出生日期";
            this.tableLayoutPanel1.Controls.Add(this.lbl_birthday, 0, 2);
            // 
            // birthday
            // 
            this.birthday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.birthday.Name = "birthday";
            this.tableLayoutPanel1.Controls.Add(this.birthday, 1, 2);
            // 
            // lbl_age
            // 
            this.lbl_age.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_age.AutoSize = true;
            this.lbl_age.Name = "lbl_age";
            this.lbl_age.Text = "年龄";
            this.tableLayoutPanel1.Controls.Add(this.lbl_age, 2, 2);
            // 
            // age
            // 
            this.age.Dock = System.Windows.Forms.DockStyle.Fill;
            this.age.Name = "age";
            this.tableLayoutPanel1.Controls.Add(this.age, 3, 2);
            // 
            // lbl_school
            // 
            this.lbl_school.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_school.AutoSize = true;
            this.lbl_school.Name = "lbl_school";
            this.lbl_school.Text = "毕业学校";
            this.tableLayoutPanel1.Controls.Add(this.lbl_school, 0, 3);
            // 
            // school
            // 
            this.school.Dock = System.Windows.Forms.DockStyle.Fill;
            this.school.Name = "school";
            this.tableLayoutPanel1.Controls.Add(this.school, 1, 3);
            // 
            // lbl_EDUCATION
            // 
            this.lbl_EDUCATION.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_EDUCATION.AutoSize = true;
            this.lbl_EDUCATION.Name = "lbl_EDUCATION";
            this.lbl_EDUCATION.Text = "文化程度";
            this.tableLayoutPanel1.Controls.Add(this.lbl_EDUCATION, 2, 3);
            // 
            // EDUCATION
            // 
            this.EDUCATION.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EDUCATION.Name = "EDUCATION";
            this.tableLayoutPanel1.Controls.Add(this.EDUCATION, 3, 3);
            // 
            // lbl_SPECIALTY
            // 
            this.lbl_SPECIALTY.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_SPECIALTY.AutoSize = true;
            this.lbl_SPECIALTY.Name = "lbl_SPECIALTY";
            this.lbl_SPECIALTY.Text = "所学专业";
            this.tableLayoutPanel1.Controls.Add(this.lbl_SPECIALTY, 0, 4);
            // 
            // SPECIALTY
            // 
            this.SPECIALTY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPECIALTY.Name = "SPECIALTY";
            this.tableLayoutPanel1.Controls.Add(this.SPECIALTY, 1, 4);
            // 
            // lbl_TEL
            // 
            this.lbl_TEL.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_TEL.AutoSize = true;
            this.lbl_TEL.Name = "lbl_TEL";
            this.lbl_TEL.Text = "联系电话";
            this.tableLayoutPanel1.Controls.Add(this.lbl_TEL, 2, 4);
            // 
            // TEL
            // 
            this.TEL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TEL.Name = "TEL";
            this.tableLayoutPanel1.Controls.Add(this.TEL, 3, 4);
            // 
            // lbl_UNITCODE
            // 
            this.lbl_UNITCODE.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_UNITCODE.AutoSize = true;
            this.lbl_UNITCODE.Name = "lbl_UNITCODE";
            this.lbl_UNITCODE.Text = "单位";
            this.tableLayoutPanel1.Controls.Add(this.lbl_UNITCODE, 0, 5);
            // 
            // UNITCODE
            // 
            this.UNITCODE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UNITCODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UNITCODE.Name = "UNITCODE";
            this.tableLayoutPanel1.Controls.Add(this.UNITCODE, 1, 5);
            // 
            // lbl_DEPARTMENT
            // 
            this.lbl_DEPARTMENT.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_DEPARTMENT.AutoSize = true;
            this.lbl_DEPARTMENT.Name = "lbl_DEPARTMENT";
            this.lbl_DEPARTMENT.Text = "部门";
            this.tableLayoutPanel1.Controls.Add(this.lbl_DEPARTMENT, 2, 5);
            // 
            // DEPARTMENT
            // 
            this.DEPARTMENT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DEPARTMENT.Name = "DEPARTMENT";
            this.tableLayoutPanel1.Controls.Add(this.DEPARTMENT, 3, 5);
            // 
            // lbl_POST
            // 
            this.lbl_POST.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_POST.AutoSize = true;
            this.lbl_POST.Name = "lbl_POST";
            this.lbl_POST.Text = "岗位";
            this.tableLayoutPanel1.Controls.Add(this.lbl_POST, 0, 6);
            // 
            // POST
            // 
            this.POST.Dock = System.Windows.Forms.DockStyle.Fill;
            this.POST.Name = "POST";
            this.tableLayoutPanel1.Controls.Add(this.POST, 1, 6);
            // 
            // lbl_POSTGRADE
            // 
            this.lbl_POSTGRADE.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_POSTGRADE.AutoSize = true;
            this.lbl_POSTGRADE.Name = "lbl_POSTGRADE";
            this.lbl_POSTGRADE.Text = "岗位等级";
            this.tableLayoutPanel1.Controls.Add(this.lbl_POSTGRADE, 2, 6);
            // 
            // POSTGRADE
            // 
            this.POSTGRADE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.POSTGRADE.Name = "POSTGRADE";
            this.tableLayoutPanel1.Controls.Add(this.POSTGRADE, 3, 6);
            // 
            // lbl_WORKDATE
            // 
            this.lbl_WORKDATE.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_WORKDATE.AutoSize = true;
            this.lbl_WORKDATE.Name = "lbl_WORKDATE";
            this.lbl_WORKDATE.Text = "参加工作时间";
            this.tableLayoutPanel1.Controls.Add(this.lbl_WORKDATE, 0, 7);
            // 
            // WORKDATE
            // 
            this.WORKDATE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WORKDATE.Name = "WORKDATE";
            this.tableLayoutPanel1.Controls.Add(this.WORKDATE, 1, 7);
            // 
            // lbl_WORKAGE
            // 
            this.lbl_WORKAGE.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_WORKAGE.AutoSize = true;
            this.lbl_WORKAGE.Name = "lbl_WORKAGE";
            this.lbl_WORKAGE.Text = "工作年限";
            this.tableLayoutPanel1.Controls.Add(this.lbl_WORKAGE, 2, 7);
            // 
            // WORKAGE
            // 
            this.WORKAGE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WORKAGE.Name = "WORKAGE";
            this.tableLayoutPanel1.Controls.Add(this.WORKAGE, 3, 7);
            // 
            // lbl_BATCHID
            // 
            this.lbl_BATCHID.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_BATCHID.AutoSize = true;
            this.lbl_BATCHID.Name = "lbl_BATCHID";
            this.lbl_BATCHID.Text = "报名期次";
            this.tableLayoutPanel1.Controls.Add(this.lbl_BATCHID, 0, 8);
            // 
            // BATCHID
            // 
            this.BATCHID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BATCHID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BATCHID.Name = "BATCHID";
            this.tableLayoutPanel1.Controls.Add(this.BATCHID, 1, 8);
            // 
            // lbl_JOBCODE
            // 
            this.lbl_JOBCODE.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_JOBCODE.AutoSize = true;
            this.lbl_JOBCODE.Name = "lbl_JOBCODE";
            this.lbl_JOBCODE.Text = "申报职业";
            this.tableLayoutPanel1.Controls.Add(this.lbl_JOBCODE, 2, 8);
            // 
            // JOBCODE
            // 
            this.JOBCODE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.JOBCODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.JOBCODE.Name = "JOBCODE";
            this.tableLayoutPanel1.Controls.Add(this.JOBCODE, 3, 8);
            // 
            // lbl_GRADECODE
            // 
            this.lbl_GRADECODE.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_GRADECODE.AutoSize = true;
            this.lbl_GRADECODE.Name = "lbl_GRADECODE";
            this.lbl_GRADECODE.Text = "申报等级";
            this.tableLayoutPanel1.Controls.Add(this.lbl_GRADECODE, 0, 9);
            // 
            // GRADECODE
            // 
            this.GRADECODE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GRADECODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GRADECODE.Name = "GRADECODE";
            this.tableLayoutPanel1.Controls.Add(this.GRADECODE, 1, 9);
            // 
            // lbl_JOBCODE_OLD
            // 
            this.lbl_JOBCODE_OLD.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_JOBCODE_OLD.AutoSize = true;
            this.lbl_JOBCODE_OLD.Name = "lbl_JOBCODE_OLD";
            this.lbl_JOBCODE_OLD.Text = "原职业";
            this.tableLayoutPanel1.Controls.Add(this.lbl_JOBCODE_OLD, 2, 9);
            // 
            // JOBCODE_OLD
            // 
            this.JOBCODE_OLD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.JOBCODE_OLD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.JOBCODE_OLD.Name = "JOBCODE_OLD";
            this.tableLayoutPanel1.Controls.Add(this.JOBCODE_OLD, 3, 9);
            // 
            // lbl_GRADECODE_OLD
            // 
            this.lbl_GRADECODE_OLD.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_GRADECODE_OLD.AutoSize = true;
            this.lbl_GRADECODE_OLD.Name = "lbl_GRADECODE_OLD";
            this.lbl_GRADECODE_OLD.Text = "原等级";
            this.tableLayoutPanel1.Controls.Add(this.lbl_GRADECODE_OLD, 0, 10);
            // 
            // GRADECODE_OLD
            // 
            this.GRADECODE_OLD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GRADECODE_OLD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GRADECODE_OLD.Name = "GRADECODE_OLD";
            this.tableLayoutPanel1.Controls.Add(this.GRADECODE_OLD, 1, 10);
            // 
            // lbl_CERTNO_OLD
            // 
            this.lbl_CERTNO_OLD.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_CERTNO_OLD.AutoSize = true;
            this.lbl_CERTNO_OLD.Name = "lbl_CERTNO_OLD";
            this.lbl_CERTNO_OLD.Text = "原证书编号";
            this.tableLayoutPanel1.Controls.Add(this.lbl_CERTNO_OLD, 2, 10);
            // 
            // CERTNO_OLD
            // 
            this.CERTNO_OLD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CERTNO_OLD.Name = "CERTNO_OLD";
            this.tableLayoutPanel1.Controls.Add(this.CERTNO_OLD, 3, 10);
            // 
            // lbl_GETTECHDATE
            // 
            this.lbl_GETTECHDATE.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_GETTECHDATE.AutoSize = true;
            this.lbl_GETTECHDATE.Name = "lbl_GETTECHDATE";
            this.lbl_GETTECHDATE.Text = "取得原证书时间";
            this.tableLayoutPanel1.Controls.Add(this.lbl_GETTECHDATE, 0, 11);
            // 
            // GETTECHDATE
            // 
            this.GETTECHDATE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GETTECHDATE.Name = "GETTECHDATE";
            this.tableLayoutPanel1.Controls.Add(this.GETTECHDATE, 1, 11);
            // 
            // lbl_BIT_NOEXAM
            // 
            this.lbl_BIT_NOEXAM.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_BIT_NOEXAM.AutoSize = true;
            this.lbl_BIT_NOEXAM.Name = "lbl_BIT_NOEXAM";
            this.lbl_BIT_NOEXAM.Text = "免考";
            this.tableLayoutPanel1.Controls.Add(this.lbl_BIT_NOEXAM, 2, 11);
            // 
            // BIT_NOEXAM
            // 
            this.BIT_NOEXAM.AutoSize = true;
            this.BIT_NOEXAM.Name = "BIT_NOEXAM";
            this.tableLayoutPanel1.Controls.Add(this.BIT_NOEXAM, 3, 11);
            // 
            // lbl_RESUME
            // 
            this.lbl_RESUME.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_RESUME.AutoSize = true;
            this.lbl_RESUME.Name = "lbl_RESUME";
            this.lbl_RESUME.Text = "工作简历";
            this.tableLayoutPanel1.Controls.Add(this.lbl_RESUME, 0, 12);
            // 
            // RESUME
            // 
            this.RESUME.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RESUME.Multiline = true;
            this.RESUME.Name = "RESUME";
            this.tableLayoutPanel1.SetColumnSpan(this.RESUME, 3);
            this.tableLayoutPanel1.Controls.Add(this.RESUME, 1, 12);
            // 
            // lbl_REMARK
            // 
            this.lbl_REMARK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_REMARK.AutoSize = true;
            this.lbl_REMARK.Name = "lbl_REMARK";
            this.lbl_REMARK.Text = "备注";
            this.tableLayoutPanel1.Controls.Add(this.lbl_REMARK, 0, 13);
            // 
            // REMARK
            // 
            this.REMARK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.REMARK.Multiline = true;
            this.REMARK.Name = "REMARK";
            this.tableLayoutPanel1.SetColumnSpan(this.REMARK, 3);
            this.tableLayoutPanel1.Controls.Add(this.REMARK, 1, 13);

            // 
            // pnlPhoto
            // 
            this.pnlPhoto.Controls.Add(this.PHOTO);
            this.pnlPhoto.Controls.Add(this.btnPhoto);
            this.pnlPhoto.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlPhoto.Name = "pnlPhoto";
            this.pnlPhoto.Size = new System.Drawing.Size(160, 500);
            // 
            // PHOTO
            // 
            this.PHOTO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PHOTO.Location = new System.Drawing.Point(15, 10);
            this.PHOTO.Name = "PHOTO";
            this.PHOTO.Size = new System.Drawing.Size(130, 170);
            this.PHOTO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // btnPhoto
            // 
            this.btnPhoto.Location = new System.Drawing.Point(15, 190);
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.Size = new System.Drawing.Size(130, 28);
            this.btnPhoto.Text = "选择照片*";
            this.btnPhoto.UseVisualStyleBackColor = true;
            this.btnPhoto.Click += new System.EventHandler(this.btnPhoto_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnPrint);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(860, 44);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(260, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(380, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 28);
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(500, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ofd
            // 
            this.ofd.Filter = "图片文件|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            // 
            // SQB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 560);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pnlPhoto);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblMemo);
            this.Name = "SQB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "个人报名";
            this.Load += new System.EventHandler(this.SQB_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlPhoto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PHOTO)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMemo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.TextBox name;
        private System.Windows.Forms.Label lbl_idcard;
        private System.Windows.Forms.TextBox idcard;
        private System.Windows.Forms.Label lbl_sex;
        private System.Windows.Forms.ComboBox sex;
        private System.Windows.Forms.Label lbl_ethnic;
        private System.Windows.Forms.TextBox ethnic;
        private System.Windows.Forms.Label lbl_birthday;
        private System.Windows.Forms.TextBox birthday;
        private System.Windows.Forms.Label lbl_age;
        private System.Windows.Forms.TextBox age;
        private System.Windows.Forms.Label lbl_school;
        private System.Windows.Forms.TextBox school;
        private System.Windows.Forms.Label lbl_EDUCATION;
        private System.Windows.Forms.TextBox EDUCATION;
        private System.Windows.Forms.Label lbl_SPECIALTY;
        private System.Windows.Forms.TextBox SPECIALTY;
        private System.Windows.Forms.Label lbl_TEL;
        private System.Windows.Forms.TextBox TEL;
        private System.Windows.Forms.Label lbl_UNITCODE;
        private System.Windows.Forms.ComboBox UNITCODE;
        private System.Windows.Forms.Label lbl_DEPARTMENT;
        private System.Windows.Forms.TextBox DEPARTMENT;
        private System.Windows.Forms.Label lbl_POST;
        private System.Windows.Forms.TextBox POST;
        private System.Windows.Forms.Label lbl_POSTGRADE;
        private System.Windows.Forms.TextBox POSTGRADE;
        private System.Windows.Forms.Label lbl_WORKDATE;
        private System.Windows.Forms.TextBox WORKDATE;
        private System.Windows.Forms.Label lbl_WORKAGE;
        private System.Windows.Forms.TextBox WORKAGE;
        private System.Windows.Forms.Label lbl_BATCHID;
        private System.Windows.Forms.ComboBox BATCHID;
        private System.Windows.Forms.Label lbl_JOBCODE;
        private System.Windows.Forms.ComboBox JOBCODE;
        private System.Windows.Forms.Label lbl_GRADECODE;
        private System.Windows.Forms.ComboBox GRADECODE;
        private System.Windows.Forms.Label lbl_JOBCODE_OLD;
        private System.Windows.Forms.ComboBox JOBCODE_OLD;
        private System.Windows.Forms.Label lbl_GRADECODE_OLD;
        private System.Windows.Forms.ComboBox GRADECODE_OLD;
        private System.Windows.Forms.Label lbl_CERTNO_OLD;
        private System.Windows.Forms.TextBox CERTNO_OLD;
        private System.Windows.Forms.Label lbl_GETTECHDATE;
        private System.Windows.Forms.TextBox GETTECHDATE;
        private System.Windows.Forms.Label lbl_BIT_NOEXAM;
        private System.Windows.Forms.CheckBox BIT_NOEXAM;
        private System.Windows.Forms.Label lbl_RESUME;
        private System.Windows.Forms.TextBox RESUME;
        private System.Windows.Forms.Label lbl_REMARK;
        private System.Windows.Forms.TextBox REMARK;
        private System.Windows.Forms.Panel pnlPhoto;
        private System.Windows.Forms.PictureBox PHOTO;
        private System.Windows.Forms.Button btnPhoto;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.OpenFileDialog ofd;
    }
}
