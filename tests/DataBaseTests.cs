/*
 * Checks the data layer against the database that Db.Fresh() builds. A failing statement gives
 * false and keeps no part of its insert, and Exe_Scalar throws on a bad query. Main's private
 * CompactAccessDB step keeps a copied file's data. DataOper takes serial numbers inside a caller's
 * transaction and passes over characters it cannot give a pinyin initial for.
 */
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
            // The '01' row repeats a unit code the fresh database already holds, so the insert
            // fails, and the count staying at 2 shows the '09' row was not kept either.
            Assert.False(DataBase.Exe_cmd("insert into zl_unit (code, name) values ('09', '新单位'), ('01', '重复')"));
            Assert.Equal("2", DataBase.Exe_Scalar("select count(*) from zl_unit"));
            Assert.ThrowsAny<Exception>(() => DataBase.Exe_Scalar("select name from no_such_table"));
        }

        [Fact]
        public void ExportCompactStepKeepsTheData()
        {
            Db.Fresh();
            Db.Register("李四", "110101199001010011", "01", "J01");
            string copy = Path.Combine(Application.StartupPath, "copy.dat");
            File.Copy(Path.Combine(Db.Dir, "lilun.dat"), copy, true);
            // CompactAccessDB is private and static, so it is reached by reflection; it gets only
            // the file name of a copy in the startup folder and must leave no temp.mdb there.
            typeof(Main).GetMethod("CompactAccessDB", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { "copy.dat" });

            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "temp.mdb")));
            // Putting the compacted copy back as lilun.dat makes the next query read it, so the
            // idcard shows the row survived.
            File.Copy(copy, Path.Combine(Db.Dir, "lilun.dat"), true);
            File.Delete(copy);
            Assert.Equal("110101199001010011", DataBase.Exe_Scalar("select idcard from ex_student"));
        }
    }

    public class DataOperTests
    {
        [Fact]
        public void ASerialFailsLoudlyAndIsTakenInTheCallersTransaction()
        {
            Db.Fresh();
            Assert.ThrowsAny<Exception>(() => DataOper.getlsh("sys_log", "logid"));

            DataBase.Exe_cmd("create table sys_lshglb (xh INTEGER, bm VARCHAR(50), lm VARCHAR(50), rq VARCHAR(20))");
            DataBase.Exe_cmd("create table sys_log (logid VARCHAR(20), username VARCHAR(50), ip VARCHAR(50), cz VARCHAR(200), czsj DATETIME)");
            var conn = DataBase.Conn();
            conn.Open();
            var tr = conn.BeginTransaction();
            DataOper.addlog("管理员", "127.0.0.1", "导入", tr);
            Assert.Equal(DateTime.Today.ToString("yyMMdd") + "0001", DataBase.Exe_Scalar("select logid from sys_log", tr));
            tr.Rollback();
            conn.Close();
            // The counter row getlsh wrote is gone after the rollback, so it was written through
            // the caller's transaction.
            Assert.Equal("0", DataBase.Exe_Scalar("select count(*) from sys_lshglb"));
        }

        [Fact]
        public void ACharacterMissingFromThePinyinListIsPassedOver()
        {
            Assert.Equal("C", DataOper.GetFirstLetter("亍袢"));
        }
    }
}
