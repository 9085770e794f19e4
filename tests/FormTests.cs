/*
 * Drives the program's forms as a user would, each test against a fresh database. The start form
 * opens Main in personal or unit mode, and the exit menu closes both forms. The photo export
 * writes one file per stored photo. SQB saves every field, names the first mistake and prints
 * through the report stub. Controls are reached by name with Db.Find, and results are read back
 * with DataBase queries.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OBVIRIX.Class;
using Xunit;

namespace OBVIRIX.Tests
{
    public class StartTests
    {
        [Theory]
        [InlineData("btnPersonal", true)]
        [InlineData("btnUnit", false)]
        public void StartFormOpensMainInTheChosenModeAndExitEndsBoth(string button, bool personal)
        {
            Db.Fresh();
            Form1 start = new Form1();
            start.Show();
            Db.Find<Button>(start, button).PerformClick();
            // Single() fails the test unless the click opened exactly one Main.
            Main main = Application.OpenForms.OfType<Main>().Single();
            MenuStrip menu = main.MainMenuStrip;
            Assert.False(start.Visible);
            // The m2 menu and the m3 to m6 and m8 menus must have opposite visibility, so the two
            // modes never share these menus.
            Assert.Equal(personal, menu.Items["m2"].Visible);
            foreach (string unitMenu in new[] { "m3", "m4", "m5", "m6", "m8" })
                Assert.Equal(!personal, menu.Items[unitMenu].Visible);

            // m7 must dispose Main and also the hidden start form; otherwise the run would stay
            // open on an invisible Form1.
            menu.Items["m7"].PerformClick();
            Assert.True(main.IsDisposed);
            Assert.True(start.IsDisposed);
        }
    }

    public class PhotoExportTests
    {
        [Fact]
        public void PhotoExportWritesEachStoredPhotoAndPassesOverARowWithout()
        {
            Db.Fresh();
            // This row goes straight into the table with no PHOTO, while Db.Register stores the
            // blue test photo, so the export meets one row of each kind.
            DataBase.Exe_cmd("insert into ex_student (name, idcard) values ('无照', '110101199001010099')");
            Db.Register("有照", "110101199001010088", "01", "J01");
            Form1 start = new Form1();
            start.Show();
            Db.Find<Button>(start, "btnUnit").PerformClick();
            Main main = Application.OpenForms.OfType<Main>().Single();
            string with = Path.Combine(Application.StartupPath, "110101199001010088.jpg");
            string without = Path.Combine(Application.StartupPath, "110101199001010099.jpg");
            // The folder dialog and the closing message are answered as a user cancels them.
            Timer answer = new Timer { Interval = 100 };
            // The tick runs on the UI thread inside the modal dialog's own message loop, so it can
            // close that dialog while PerformClick below is still waiting. ToArray() takes a copy
            // first because closing a form changes Application.OpenForms.
            answer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    f.Close();
            };
            answer.Start();
            try
            {
                main.MainMenuStrip.Items["m8"].PerformClick();
                // The photo lands in the startup folder under the applicant's idcard even though
                // the folder dialog was cancelled, and its bytes must equal the stored photo
                // exactly.
                Assert.Equal(File.ReadAllBytes(Db.Photo(Color.Blue)), File.ReadAllBytes(with));
                Assert.False(File.Exists(without));
            }
            finally
            {
                // The timer is disposed so it cannot close dialogs in later tests. The exported
                // file is deleted because it sits in the shared startup folder.
                answer.Dispose();
                File.Delete(with);
            }
        }
    }

    public class RegistrationTests
    {
        [Fact]
        public void SaveStoresEveryFieldAndThePhoto()
        {
            Db.Fresh();
            // The second argument is the note that lblMemo must show unchanged.
            SQB form = new SQB("1", "请如实填写");
            form.Show();
            Assert.Equal("请如实填写", Db.Find<Label>(form, "lblMemo").Text);
            foreach (string column in new[] { "name", "idcard", "ethnic", "school", "EDUCATION", "SPECIALTY", "TEL", "DEPARTMENT", "POST", "POSTGRADE", "CERTNO_OLD", "RESUME", "REMARK" })
                Db.Find<TextBox>(form, column).Text = column + "值";
            Db.Find<TextBox>(form, "birthday").Text = "1990-05-06";
            Db.Find<TextBox>(form, "WORKDATE").Text = "2010-07-01";
            Db.Find<TextBox>(form, "GETTECHDATE").Text = "2015-12-31";
            Db.Find<TextBox>(form, "age").Text = "36";
            Db.Find<TextBox>(form, "WORKAGE").Text = "16";
            Db.Find<ComboBox>(form, "sex").SelectedItem = "女";
            // Combo boxes are set by SelectedValue, the code that is stored, not the text shown;
            // the same codes are checked in the row below.
            Db.Find<ComboBox>(form, "UNITCODE").SelectedValue = "02";
            Db.Find<ComboBox>(form, "BATCHID").SelectedValue = "1";
            Db.Find<ComboBox>(form, "JOBCODE").SelectedValue = "J02";
            Db.Find<ComboBox>(form, "GRADECODE").SelectedValue = "2";
            Db.Find<ComboBox>(form, "JOBCODE_OLD").SelectedValue = "J01";
            Db.Find<CheckBox>(form, "BIT_NOEXAM").Checked = true;
            string photo = Db.Photo(Color.Red);
            form.LoadPhoto(photo);

            // Save() returns null when it stores the row and otherwise returns the message it
            // would show, as the failing cases below compare.
            Assert.Null(form.Save());

            DataRow row = DataBase.Exe_dt("select * from ex_student").Rows.Cast<DataRow>().Single();
            foreach (string column in new[] { "name", "idcard", "ethnic", "school", "EDUCATION", "SPECIALTY", "TEL", "DEPARTMENT", "POST", "POSTGRADE", "CERTNO_OLD", "RESUME", "REMARK" })
                Assert.Equal(column + "值", row[column]);
            Assert.Equal(new DateTime(1990, 5, 6), row["birthday"]);
            Assert.Equal(new DateTime(2010, 7, 1), row["WORKDATE"]);
            Assert.Equal(new DateTime(2015, 12, 31), row["GETTECHDATE"]);
            // SQLite gives whole numbers back as Int64, hence 36L and 16L.
            Assert.Equal(36L, row["age"]);
            Assert.Equal(16L, row["WORKAGE"]);
            Assert.Equal("女", row["sex"]);
            Assert.Equal("02", row["UNITCODE"]);
            Assert.Equal("1", row["BATCHID"]);
            Assert.Equal("J02", row["JOBCODE"]);
            Assert.Equal("2", row["GRADECODE"]);
            Assert.Equal("J01", row["JOBCODE_OLD"]);
            // GRADECODE_OLD was never set, so it must be stored as DBNull, not as an empty string.
            Assert.Equal(DBNull.Value, row["GRADECODE_OLD"]);
            Assert.Equal(true, row["BIT_NOEXAM"]);
            Assert.Equal(File.ReadAllBytes(photo), row["PHOTO"]);
        }

        [Theory]
        [InlineData("name", "", "请填写姓名！")]
        [InlineData("idcard", "", "请填写身份证号！")]
        [InlineData("birthday", "1990-13-45", "出生日期不是有效的日期！")]
        [InlineData("WORKAGE", "十年", "工作年限必须是数字！")]
        public void AMistakeIsNamedAndNothingIsStored(string column, string text, string message)
        {
            Db.Fresh();
            SQB form = new SQB("1", "");
            form.Show();
            Db.Find<TextBox>(form, "name").Text = "王五";
            Db.Find<TextBox>(form, "idcard").Text = "110101199001010033";
            form.LoadPhoto(Db.Photo(Color.Green));
            // The name, idcard and photo are valid, so the field each case overwrites is the only
            // mistake, and its message must come back.
            Db.Find<TextBox>(form, column).Text = text;

            Assert.Equal(message, form.Save());
            Assert.Equal("0", DataBase.Exe_Scalar("select count(*) from ex_student"));
        }

        [Fact]
        public void WithoutAPhotoNothingIsStored()
        {
            Db.Fresh();
            SQB form = new SQB("1", "");
            form.Show();
            Db.Find<TextBox>(form, "name").Text = "王五";
            Db.Find<TextBox>(form, "idcard").Text = "110101199001010033";

            Assert.Equal("请选择照片！", form.Save());
            Assert.Equal("0", DataBase.Exe_Scalar("select count(*) from ex_student"));
        }

        [Fact]
        public void PrintShowsTheSavedApplicantWithTheNamesOfUnitJobAndGrade()
        {
            Db.Fresh();
            Db.Register("赵六", "110101199001010044", "01", "J01");
            // Db.Register returns the SQB form it saved with, still open, so this print button
            // acts on the second applicant only.
            SQB second = Db.Register("钱七", "110101199001010055", "02", "J02");

            Db.Find<Button>(second, "btnPrint").PerformClick();

            // The report stub shows a form named Preview with a text box named text, one column
            // per line as name：value with a full-width colon.
            string shown = Db.Find<TextBox>(Application.OpenForms["Preview"], "text").Text;
            Assert.Contains("name：钱七", shown);
            Assert.Contains("idcard：110101199001010055", shown);
            // The unit, job and grade appear by name, not by code, in the printed data.
            Assert.Contains("UNITCODE：第二供电公司", shown);
            Assert.Contains("JOBMC：配电线路工", shown);
            Assert.Contains("GRADEmc：技师", shown);
            Assert.DoesNotContain("赵六", shown);
        }
    }
}
