/*
 * Tests the unit-mode forms: DRGR importing personal upload files, GL listing, filtering and
 * saving applicants, and FX counting them by unit, job and grade. An upload file is made by
 * registering applicants and copying lilun.dat. Db.Fresh() then empties the database again so each
 * import starts clean. Import() and Save() return the message the form would show, and the tests
 * compare that message.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OBVIRIX.Class;
using Xunit;

namespace OBVIRIX.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// A personal upload file holding the given applicants, as a personal-mode run leaves it.
        /// </summary>
        private static string UploadFile(string file, params string[] idcards)
        {
            // Every call starts from an empty database, so the file holds only the applicants
            // passed in; an idcard ending in 1 goes to unit 01 and any other to unit 02.
            Db.Fresh();
            foreach (string idcard in idcards)
                Db.Register("考生" + idcard, idcard, idcard.EndsWith("1") ? "01" : "02", "J01");
            string path = Path.Combine(Db.Dir, file);
            File.Copy(Path.Combine(Db.Dir, "lilun.dat"), path, true);
            return path;
        }

        private static DRGR ImportForm(params string[] files)
        {
            DRGR form = new DRGR();
            form.Show();
            // Paths go straight into lstFiles, so no file dialog is involved.
            Db.Find<ListBox>(form, "lstFiles").Items.AddRange(files);
            return form;
        }

        [Fact]
        public void UploadFilesLandWithTheirPhotosOnceOnly()
        {
            string a = UploadFile("a.dat", "110101199001010001", "110101199001010002");
            string b = UploadFile("b.dat", "110101199001010011");
            // The photo is read from the last upload's database before it is cleared, so the test
            // can later check that imported photos keep their bytes.
            byte[] photo = (byte[])DataBase.Exe_dt("select PHOTO from ex_student").Rows[0][0];
            Db.Fresh();

            Assert.Equal("导入完成：导入 3 人，跳过 0 人（身份证号已存在）。", ImportForm(a, b).Import());
            DataTable dt = DataBase.Exe_dt("select * from ex_student order by idcard");
            Assert.Equal(new[] { "110101199001010001", "110101199001010002", "110101199001010011" }, dt.Rows.Cast<DataRow>().Select(r => r["idcard"]));
            // Ordered by idcard, row 2 is the b.dat applicant, whose idcard ends in 1 and who was
            // therefore registered under unit 01.
            Assert.Equal("考生110101199001010011", dt.Rows[2]["name"]);
            Assert.Equal("01", dt.Rows[2]["UNITCODE"]);
            Assert.Equal(photo, dt.Rows[2]["PHOTO"]);

            // Importing a.dat again skips both of its idcards because they already exist, so an
            // import never adds an idcard twice.
            Assert.Equal("导入完成：导入 0 人，跳过 2 人（身份证号已存在）。", ImportForm(a).Import());
            Assert.Equal("3", DataBase.Exe_Scalar("select count(*) from ex_student"));
        }

        [Fact]
        public void AFileThatIsNoDatabaseRollsBackTheWholeImport()
        {
            string a = UploadFile("a.dat", "110101199001010001");
            string bad = Path.Combine(Db.Dir, "bad.dat");
            // Plain text written under a .dat name, so opening it as a database fails.
            File.WriteAllText(bad, "这不是数据库文件，这不是数据库文件，这不是数据库文件，这不是数据库文件，这不是数据库文件。");
            Db.Fresh();

            // a.dat is valid and listed first, yet the count of 0 afterwards shows its rows were
            // undone along with the failing file; the message starts with the failing path.
            Assert.StartsWith(bad + " 导入失败", ImportForm(a, bad).Import());
            Assert.Equal("0", DataBase.Exe_Scalar("select count(*) from ex_student"));
            // With no files listed, Import() refuses before touching the database.
            Assert.Equal("请先选择要导入的文件！", ImportForm().Import());
        }
    }

    public class ManageTests
    {
        private static void ThreeApplicants()
        {
            Db.Fresh();
            Db.Register("甲", "110101199001010001", "01", "J01");
            Db.Register("乙", "110101199001010002", "02", "J01");
            Db.Register("丙", "110101199001010003", "02", "J02");
        }

        /// <summary>
        /// GL binds the DataGridView named dgv to a DataTable, which these helpers read directly.
        /// </summary>
        private static DataTable Grid(Form form)
        {
            return (DataTable)Db.Find<DataGridView>(form, "dgv").DataSource;
        }

        private static string[] Names(Form form)
        {
            return Grid(form).Rows.Cast<DataRow>().Select(r => (string)r["name"]).ToArray();
        }

        [Fact]
        public void EachFilterNarrowsTheList()
        {
            ThreeApplicants();
            // With "q", GL opens read-only under the title 报名明细表; the no-argument GL in the tests
            // below is editable.
            GL form = new GL("q");
            form.Show();
            Assert.Equal("报名明细表", form.Text);
            Assert.Equal(new[] { "甲", "乙", "丙" }, Names(form));
            // Each row carries UNITNAME, looked up from its unit code, '02' for 乙.
            Assert.Equal("第二供电公司", Grid(form).Rows[1]["UNITNAME"]);

            Db.Find<ComboBox>(form, "cboUnit").SelectedValue = "02";
            form.Query();
            Assert.Equal(new[] { "乙", "丙" }, Names(form));
            Db.Find<ComboBox>(form, "cboJob").SelectedValue = "J02";
            form.Query();
            Assert.Equal(new[] { "丙" }, Names(form));
            // No applicant has grade 3, so the list empties.
            Db.Find<ComboBox>(form, "cboGrade").SelectedValue = "3";
            form.Query();
            Assert.Empty(Names(form));
            // Index 0 of each filter combo clears that filter, leaving only the batch and the key.
            Db.Find<ComboBox>(form, "cboUnit").SelectedIndex = 0;
            Db.Find<ComboBox>(form, "cboJob").SelectedIndex = 0;
            Db.Find<ComboBox>(form, "cboGrade").SelectedIndex = 0;
            Db.Find<ComboBox>(form, "cboBatch").SelectedValue = "1";
            // The key matches part of an idcard (…010002 belongs to 乙) as well as a name, as the
            // next query shows.
            Db.Find<TextBox>(form, "txtKey").Text = "010002";
            form.Query();
            Assert.Equal(new[] { "乙" }, Names(form));
            Db.Find<TextBox>(form, "txtKey").Text = "甲";
            form.Query();
            Assert.Equal(new[] { "甲" }, Names(form));
            Assert.True(Db.Find<DataGridView>(form, "dgv").ReadOnly);
        }

        [Fact]
        public void SaveKeepsAnEditAndADeletion()
        {
            ThreeApplicants();
            GL form = new GL();
            form.Show();
            DataGridView dgv = Db.Find<DataGridView>(form, "dgv");
            Assert.False(dgv.ReadOnly);
            // A row deleted from the DataTable and cells edited through the grid are both changes
            // that Save() must write back.
            Grid(form).Rows[1].Delete();
            dgv.Rows[0].Cells["VERSTATECODE"].Value = "1";
            dgv.Rows[0].Cells["VERMEMO"].Value = "审核通过";

            Assert.Null(form.Save());
            form.Close();
            GL again = new GL();
            again.Show();
            Assert.Equal(new[] { "甲", "丙" }, Names(again));
            Assert.Equal("1", Grid(again).Rows[0]["VERSTATECODE"]);
            Assert.Equal("审核通过", Grid(again).Rows[0]["VERMEMO"]);
        }

        [Fact]
        public void AFailingSaveLeavesTheTableAsItWas()
        {
            ThreeApplicants();
            GL form = new GL();
            form.Show();
            Grid(form).Rows[0]["VERMEMO"] = "审核通过";
            Grid(form).Rows[1]["VERMEMO"] = "资料不全";
            // Deleting 乙 behind the form's back makes its edited row fail to update. 甲's VERMEMO
            // still reading "" afterwards shows that Save() keeps either all rows or none.
            DataBase.Exe_cmd("delete from ex_student where name='乙'");

            Assert.StartsWith("更新错误：", form.Save());
            Assert.Equal("", DataBase.Exe_Scalar("select VERMEMO from ex_student where name='甲'"));
            Assert.Equal("2", DataBase.Exe_Scalar("select count(*) from ex_student"));
        }
    }

    public class StatisticsTests
    {
        [Fact]
        public void CountsEachUnitJobAndGrade()
        {
            Db.Fresh();
            // Before any registration the grid is bound but empty, and the total reads 0.
            FX empty = new FX();
            empty.Show();
            Assert.Equal(0, ((DataTable)Db.Find<DataGridView>(empty, "dgv").DataSource).Rows.Count);
            Assert.Equal("合计：0 人", Db.Find<Label>(empty, "lblTotal").Text);

            Db.Register("甲", "110101199001010001", "01", "J01");
            Db.Register("乙", "110101199001010002", "02", "J01");
            Db.Register("丙", "110101199001010003", "02", "J01");
            Db.Register("丁", "110101199001010004", "02", "J02");
            FX form = new FX();
            form.Show();

            DataTable dt = (DataTable)Db.Find<DataGridView>(form, "dgv").DataSource;
            // Each row holds the unit, job and grade names followed by a count. 乙 and 丙 share unit
            // 02 and J01, so they make one row of 2, and the total adds up the counts.
            Assert.Equal(new[] { "第一供电公司 变电运行值班员 技师 1", "第二供电公司 变电运行值班员 技师 2", "第二供电公司 配电线路工 技师 1" },
                dt.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            Assert.Equal("合计：4 人", Db.Find<Label>(form, "lblTotal").Text);
        }
    }
}
