using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace OBVIRIX.Tests
{
    public class DataBaseTests
    {
        [Fact]
        public void FailingStatementReturnsFalseAndLeavesNothing()
        {
            Db.Fresh();
            Assert.False(DataBase.Exe_cmd("insert into zl_unit (code, name) values ('09', '新单位'), ('01', '重复')"));
            Assert.Equal("2", DataBase.Exe_Scalar("select count(*) from zl_unit"));
            Assert.Equal("", DataBase.Exe_Scalar("select name from no_such_table"));
        }

        [Fact]
        public void ExportCompactStepKeepsTheData()
        {
            Db.Fresh();
            Db.Register("李四", "110101199001010011", "01", "J01");
            string copy = Path.Combine(Application.StartupPath, "copy.dat");
            File.Copy(Path.Combine(Db.Dir, "lilun.dat"), copy, true);
            typeof(Main).GetMethod("CompactAccessDB", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { "copy.dat" });

            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "temp.mdb")));
            File.Copy(copy, Path.Combine(Db.Dir, "lilun.dat"), true);
            File.Delete(copy);
            Assert.Equal("110101199001010011", DataBase.Exe_Scalar("select idcard from ex_student"));
        }
    }
}
