using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace OBVIRIX.Tests
{
    public class DataBaseTests
    {
        [Fact]
        public void RowWithPhotoSavedThroughCommandBuilderInTransactionReadsBack()
        {
            Db.Fresh();
            MethodInfo cBuilder = typeof(DataBase).GetMethod("cBuilder");
            ParameterInfo[] types = cBuilder.GetParameters();
            var conn = DataBase.Conn();
            conn.Open();
            var tr = conn.BeginTransaction();
            DbDataAdapter da = (DbDataAdapter)Activator.CreateInstance(types[0].ParameterType, "select * from ex_student", conn);
            da.SelectCommand.Transaction = tr;
            cBuilder.Invoke(null, new object[] { da, Activator.CreateInstance(types[1].ParameterType, da), conn, tr });
            DataTable dt = new DataTable();
            da.Fill(dt);
            DataRow dr = dt.NewRow();
            dr["name"] = "张三";
            dr["PHOTO"] = new byte[] { 0, 1, 2, 255 };
            dr["birthday"] = new DateTime(1990, 5, 6);
            dt.Rows.Add(dr);
            da.Update(dt);
            tr.Commit();
            conn.Close();

            DataTable back = DataBase.Exe_dt("select * from ex_student");
            Assert.Equal("张三", back.Rows[0]["name"]);
            Assert.Equal(new byte[] { 0, 1, 2, 255 }, back.Rows[0]["PHOTO"]);
            Assert.Equal(new DateTime(1990, 5, 6), back.Rows[0]["birthday"]);
        }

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
