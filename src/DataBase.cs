/*
 * Wraps OLE DB access to a single data file located through the |DataDirectory| substitution, with
 * all members static. Methods that take no transaction get a fresh connection from Conn, open it,
 * run one fill or command, and close it in finally, so nothing persists between calls. Methods
 * that take an OleDbTransaction run on tr.Connection, enlist each command in tr, and leave
 * opening, committing, rolling back and closing to the caller. The combo-box helpers fill a
 * DataTable and bind it through DataSource, ValueMember and DisplayMember. Exe_adapter and
 * cBuilder yield an adapter whose Fill and Update both run inside a caller's transaction.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
namespace OBVIRIX
{
    /// <summary>
    /// Holds no fields, so separate calls without a transaction share nothing but the data file.
    /// Work that must succeed or fail together has to go through the overloads that take an
    /// OleDbTransaction.
    /// </summary>
    internal class DataBase
    {      
        #region////// 数据连接 //////
                /// <summary>
                /// 数据库连接类型   0-Sql Server,1-Oledb:Access,2-Oledb:Foxpro
                /// </summary>
                public static string OleDbClass()
                {
                    return "2";
                }

                /// <summary>
                /// 通用数据库连接
                /// </summary>
                /// <returns></returns>
                public static OleDbConnection Conn()
                {
                    // The connection string is always the Jet 4.0 Access provider, whatever
                    // OleDbClass returns.
                    //access 程序
                    string ConnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\lilun.dat";
                    // The connection is returned closed, and each caller opens it and must close
                    // it. |DataDirectory| is resolved when the connection opens, from the
                    // AppDomain's DataDirectory setting.
                    OleDbConnection myconn = new OleDbConnection(ConnStr);
                    return myconn;
                }
        #endregion

        #region////// 数据查询 /////
            #region //数据查询DataTable

            /// <summary>
            /// 执行查询专用语句,返回表
            /// </summary>
            /// <param name="str_sql">sql语句</param>
            /// <returns>查询数据表</returns>
            public static DataTable Exe_dt(string str_sql)
            {
                // The connection is opened before Fill, so the adapter leaves it open and the
                // finally block is what closes it.
                OleDbConnection myConn = Conn();
                OleDbDataAdapter myda = new OleDbDataAdapter(str_sql, myConn);
                myConn.Open();
                DataTable dt = new DataTable();
                // Errors are passed on to the caller, and the finally block still releases the
                // adapter and connection on both paths.
                try
                {
                    myda.Fill(dt);
                }
                catch (Exception Ex)
                {
                    throw (Ex);
                }
                finally
                {
                    myda.Dispose();
                    if (myConn.State == ConnectionState.Open)
                        myConn.Close();
                    myConn.Dispose();
                }

                // The DataTable is disconnected, so it stays usable after the connection is closed
                // and disposed.
                return dt;
            }

            /// <summary>
            /// 执行查询专用语句,返回表
            /// </summary>
            /// <param name="tr">事务</param>
            /// <param name="str_sql">查询语句</param>
            /// <returns></returns>
            public static DataTable Exe_dt(string str_sql, OleDbTransaction tr)
            {
                // tr.Connection is already open because tr exists, and it is not closed here, so
                // the caller keeps ownership.
                OleDbDataAdapter myda = new OleDbDataAdapter(str_sql, tr.Connection);
                // OLE DB rejects a command on a connection with a pending local transaction unless
                // the command's Transaction is set. Without this line Fill would throw
                // InvalidOperationException.
                myda.SelectCommand.Transaction = tr;
                DataTable dt = new DataTable();
                try
                {
                    myda.Fill(dt);
                }
                catch (Exception Ex)
                {
                    throw (Ex);
                }
                finally
                {
                    // Only the adapter is released, and the connection stays open for the caller's
                    // next statement or commit.
                    myda.Dispose();
                }
                return dt;
            }

            /// <summary>
            /// 执行查询专用语句,查询数据并填充数据表
            /// </summary>
            /// <param name="str_sql">sql语句</param>
            /// <param name="dt">表格</param>
            public static void Exe_dt(string str_sql, DataTable dt)
            {
                OleDbConnection myConn = Conn();
                OleDbDataAdapter myda = new OleDbDataAdapter(str_sql, myConn);
                myConn.Open();
                try
                {
                    // Fill adds to the rows dt already has. If dt has a primary key, incoming rows
                    // with a matching key overwrite the existing ones instead of being appended.
                    // Clear dt first to replace its contents.
                    myda.Fill(dt);
                }
                catch (Exception Ex)
                {
                    throw (Ex);
                }
                finally
                {
                    myda.Dispose();
                    if (myConn.State == ConnectionState.Open)
                        myConn.Close();
                    myConn.Dispose();
                }
            }
            #endregion

            #region //执行计算

            /// <summary>
            /// 执行计算
            /// </summary>
            /// <param name="str_sql">sql语句</param>
            /// <returns></returns>
            public static string Exe_Scalar(string str_sql)
            {
                object str;
                OleDbConnection myConn = Conn();
                OleDbCommand myCom = new OleDbCommand(str_sql, myConn);
                myConn.Open();
                try
                {
                    // A failure, such as bad SQL or a missing table, is thrown to the caller; only
                    // a query that finds no row or a null value ends up as an empty string.
                    str = myCom.ExecuteScalar();
                }
                catch (Exception Ex)
                {
                    throw (Ex);
                }
                finally
                {
                    myCom.Dispose();
                    if (myConn.State == ConnectionState.Open)
                        myConn.Close();
                    myConn.Dispose();
                }

                // Non-string results use the current culture's ToString. For example, a double 3.5
                // becomes "3,5" under a culture that uses a decimal comma, so callers that parse
                // the result back must use the same culture.
                return ((str == null) ? "" : str.ToString());
            }

            /// <summary>
            /// 在事务中执行计算
            /// </summary>
            /// <param name="str_sql">sql语句</param>
            /// <param name="tr">事务</param>
            /// <returns></returns>
            public static string Exe_Scalar(string str_sql, OleDbTransaction tr)
            {
                object str;
                // The command must carry tr, for the same reason as the transactional Exe_dt;
                // tr.Connection is left open.
                OleDbCommand myComm = new OleDbCommand(str_sql, tr.Connection);
                myComm.Transaction = tr;
                try
                {
                    str = myComm.ExecuteScalar();
                }
                catch (Exception Ex)
                {
                    throw (Ex);
                }
                finally
                {
                    myComm.Dispose();
                }

                // As in the version without a transaction, errors are rethrown here so the caller
                // can roll back; only a missing row becomes "".
                return ((str == null) ? "" : str.ToString());
            }
            #endregion

            #region // 计算记录数
            /// <summary>
            /// 计算指定数据表的记录数
            /// </summary>
            /// <param name="tablename">数据表</param>
            /// <returns></returns>
            public static int Exe_count(string tablename)
            {
                OleDbConnection myConn = Conn();
                // tablename is placed verbatim into the SQL. count(*) always yields one row, so
                // ExecuteScalar is never null here.
                string querysql = "select count(*) from " + tablename;
                OleDbCommand myCommand = new OleDbCommand(querysql, myConn);
                myConn.Open();
                int ret;
                try
                {
                    // The count comes back as an object, is turned into text and parsed back. For
                    // example, 42 becomes "42" and then 42.
                    ret = int.Parse(myCommand.ExecuteScalar().ToString());
                }
                catch (Exception Ex)
                {
                    throw (Ex);
                }
                finally
                {
                    myCommand.Dispose();
                    if (myConn.State == ConnectionState.Open)
                        myConn.Close();
                    myConn.Dispose();
                }

                return ret;
            }

            /// <summary>
            /// 计算指定数据表指定条件的记录数
            /// </summary>
            /// <param name="tablename">数据表</param>
            /// <param name="where">查询条件</param>
            /// <returns>记录数</returns>
            public static int Exe_count(string tablename, string where)
            {

                OleDbConnection myConn = Conn();
                // where is inserted verbatim after " where ". For example, tablename "T" and where
                // "a=1" give "select count(*) from T where a=1". An empty where leaves "... where
                // " and the query fails.
                string querysql = "select count(*) from " + tablename + " where " + where;
                OleDbCommand myCommand = new OleDbCommand(querysql, myConn);
                myConn.Open();
                int ret;
                try
                {
                    ret = int.Parse(myCommand.ExecuteScalar().ToString());
                }
                catch (Exception Ex)
                {
                    throw (Ex);
                }
                finally
                {
                    myCommand.Dispose();
                    if (myConn.State == ConnectionState.Open)
                        myConn.Close();
                    myConn.Dispose();
                }

                return ret;
            }


            /// <summary>
            /// 在事务中执行记录数计算
            /// </summary>
            /// <param name="str_sql">sql语句</param>
            /// <param name="tr">事务</param>
            /// <returns></returns>
            public static int Exe_count(string str_sql, OleDbTransaction tr)
            {
                // Unlike the other Exe_count overloads, str_sql is a complete statement, not a
                // table name, and it runs inside tr.
                OleDbCommand mycom = new OleDbCommand(str_sql, tr.Connection);
                mycom.Transaction = tr;
                int count;
                try
                {
                    // A statement that returns no row makes ExecuteScalar return null, so ToString
                    // throws NullReferenceException. A DBNull result becomes "" and int.Parse
                    // throws FormatException. Both errors reach the caller, which can then roll
                    // back tr.
                    count = int.Parse(mycom.ExecuteScalar().ToString());
                }
                catch (Exception Ex)
                {
                    throw (Ex);
                }
                finally
                {
                    mycom.Dispose();
                }
                return count;
            }
        #endregion
        #endregion

        #region///// 数据修改 //

            #region //专修备注字段
            /// <summary>
            /// 修改数据备注字段专用
            /// </summary>
            /// <param name="table"></param>
            /// <param name="col"></param>
            /// <param name="cont"></param>
            /// <param name="where"></param>
            /// <param name="tr"></param>
            public static void Exe_UPTxt(string table, string col, string cont, string where, OleDbTransaction tr)
            {
                // Only the new value is passed as a parameter; table, col and where are
                // concatenated as text. For example, table "T", col "memo" and where "id=5" give
                // "update T set memo= @memo where id=5".
                string str_sql = "update " + table + " set " + col + "= @" + col + " where " + where;
                OleDbCommand mycom = new OleDbCommand(str_sql, tr.Connection);
                try
                {
                    mycom.Transaction = tr;
                    // The OLE DB provider binds parameters by position, so this single parameter
                    // fills the one placeholder whatever its name. Because cont travels as a
                    // value, quotes inside it do not change the statement text. The size passed
                    // comes from DataOper.strLength.
                    mycom.Parameters.Add("@" + col, OleDbType.VarChar, DataOper.strLength(cont), col).Value = cont;

                    mycom.ExecuteNonQuery();
                }
                catch (Exception Ex)
                {
                    throw (Ex);
                }
                finally
                {
                    mycom.Dispose();
                }
            }
            #endregion

            #region //事务//执行更改操作

            /// <summary>
            /// 在事务中执行非查询语句
            /// </summary>
            /// <param name="str_sql">sql语句</param>
            /// <param name="tr">事务</param>
            public static void Exe_cmd(string str_sql, OleDbTransaction tr)
            {
                // The command runs on the transaction's own connection, which stays open
                // afterwards. Commit and rollback are left to the caller.
                OleDbCommand myCom = new OleDbCommand(str_sql, tr.Connection);
                try
                {
                    myCom.Transaction = tr;
                    myCom.ExecuteNonQuery();
                }
                catch (Exception Ex)
                {
                    throw (Ex);
                }
                finally
                {
                    myCom.Dispose();
                }
            }
            #endregion

            #region //非事务//执行更改操作

            /// <summary>
            /// 执行非查询语句
            /// </summary>
            /// <param name="str_sql">sql语句</param>
            public static bool Exe_cmd(string str_sql)
            {
                // This overload opens its own connection and transaction, so one statement is
                // committed or rolled back on its own.
                OleDbConnection myConn = Conn();
                OleDbCommand myCom = new OleDbCommand(str_sql, myConn);
                myConn.Open();
                // The transaction is begun after Open because BeginTransaction requires an open
                // connection.
                OleDbTransaction myTr = myConn.BeginTransaction();
                myCom.Transaction = myTr;
                try
                {
                    myCom.ExecuteNonQuery();
                    myTr.Commit();
                    return true;
                }
                catch (Exception)
                {
                    myTr.Rollback();
                    return false;
                }
                finally
                {
                    // The command is released and the connection closed whether the statement
                    // committed or rolled back.
                    myCom.Dispose();
                    if (myConn.State == ConnectionState.Open)
                        myConn.Close();

                    myConn.Close();
                }
            }

            #endregion
        #endregion
        #region//////下拉列表/////
        /// <summary>
        /// 列表填充
        /// </summary>
        /// <param name="lst">ComboBox控件名</param>
        /// <param name="str_sql">数据来源语句</param>
        /// <param name="val">数据来源表中字段名称（用作值的）</param>
        /// <param name="txt">数据来源表中字段名称(用作显示的）</param>
        public static void fill_red(ComboBox lst, string str_sql, string val, string txt)
        {
            // val and txt are added before Fill, so source columns with those names are mapped
            // into them by name. Any other selected columns are appended. These pre-added columns
            // default to string, so SelectedValue holds text even when the source column is
            // numeric.
            OleDbConnection myConn = Conn();
            OleDbDataAdapter myda = new OleDbDataAdapter(str_sql, myConn);
            myConn.Open();
            DataTable mydt = new DataTable();
            mydt.Columns.Add(val);
            mydt.Columns.Add(txt);
            try
            {
                myda.Fill(mydt);
                // Binding happens only after a successful Fill. If the query fails, the control's
                // previous DataSource is left as it was.
                lst.DataSource = mydt;
                lst.ValueMember = val;
                lst.DisplayMember = txt;
            }
            catch (Exception Ex)
            {
                throw (Ex);
            }
            finally
            {
                myda.Dispose();
                if (myConn.State == ConnectionState.Open)
                    myConn.Close();
                myConn.Close();
            }
        }


        /// <summary>
        /// 列表填充
        /// </summary>
        /// <param name="lst">ComboBox控件名</param>
        /// <param name="dt">数据来源表,用作数据列表显示的</param>
        /// <param name="val">数据来源表中字段名称（用作值的）</param>
        /// <param name="txt">数据来源表中字段名称(用作显示的）</param>
        public static void fill_red(ComboBox lst, DataTable dt, string val, string txt)
        {
            // No query is run here; the caller's table is bound as it stands, and later changes to
            // dt show in the list.
            lst.DataSource = dt;
            lst.ValueMember = val;
            lst.DisplayMember = txt;

        }
        /// <summary>
        /// 查询列表填充“全部”选项自动排顶端
        /// </summary>
        /// <param name="list">ComboBox控件名</param>
        /// <param name="str_sql">数据来源语句</param>
        /// <param name="val">数据来源表中字段名称（用作值的）</param>
        /// <param name="txt">数据来源表中字段名称(用作显示的）</param>
        public static void Exe_filllist(ComboBox list, string str_sql, string val, string txt)
        {
            OleDbConnection myConn = Conn();
            OleDbDataAdapter myda = new OleDbDataAdapter(str_sql, myConn);
            myConn.Open();
            DataTable mydt = new DataTable();
            mydt.Columns.Add(val);
            mydt.Columns.Add(txt);
            // The "全部" row is added before Fill, so it is row 0 and always sits above the queried
            // rows. Its value and text are both "全部", so callers can detect the choice by
            // comparing SelectedValue with that string.
            DataRow dr = mydt.NewRow();
            dr[val] = "全部";
            dr[txt] = "全部";
            mydt.Rows.Add(dr);
            try
            {
                myda.Fill(mydt);
                list.DataSource = mydt;
                list.ValueMember = val;
                list.DisplayMember = txt;
                // Index 0 is the "全部" row added above, so the list starts on that choice.
                list.SelectedIndex = 0;
            }
            catch (Exception Ex)
            {
                throw (Ex);
            }
            finally
            {
                myda.Dispose();
                if (myConn.State == ConnectionState.Open)
                    myConn.Close();
                myConn.Close();
            }
        }

        /// <summary>
        /// Works like Exe_filllist, but the top row has an empty value and text, giving a blank
        /// first choice that is selected initially.
        /// </summary>
        public static void Exe_fill(ComboBox list, string str_sql, string val, string txt)
        {
            OleDbConnection myConn = Conn();
            OleDbDataAdapter myda = new OleDbDataAdapter(str_sql, myConn);
            myConn.Open();
            DataTable mydt = new DataTable();
            mydt.Columns.Add(val);
            mydt.Columns.Add(txt);
            DataRow dr = mydt.NewRow();
            dr[val] = "";
            dr[txt] = "";
            mydt.Rows.Add(dr);
            try
            {
                myda.Fill(mydt);
                list.DataSource = mydt;
                list.ValueMember = val;
                list.DisplayMember = txt;
                list.SelectedIndex = 0;
            }
            catch (Exception Ex)
            {
                throw (Ex);
            }
            finally
            {
                myda.Dispose();
                if (myConn.State == ConnectionState.Open)
                    myConn.Close();
                myConn.Close();
            }
        }

        /// <summary>
        /// Works like Exe_fill, but binds the table's DefaultView. DataSource is therefore a
        /// DataView, and code that reads it back must cast to DataView, not DataTable.
        /// </summary>
        public static void Exe_fillv(ComboBox list, string str_sql, string val, string txt)
        {
            OleDbConnection myConn = Conn();
            OleDbDataAdapter myda = new OleDbDataAdapter(str_sql, myConn);
            myConn.Open();
            DataTable mydt = new DataTable();
            mydt.Columns.Add(val);
            mydt.Columns.Add(txt);
            DataRow dr = mydt.NewRow();
            dr[val] = "";
            dr[txt] = "";
            mydt.Rows.Add(dr);
            try
            {
                myda.Fill(mydt);
                // Sort or RowFilter set later on mydt.DefaultView changes which rows the list
                // shows and in what order.
                list.DataSource = mydt.DefaultView;
                list.ValueMember = val;
                list.DisplayMember = txt;
                list.SelectedIndex = 0;
            }
            catch (Exception Ex)
            {
                throw (Ex);
            }
            finally
            {
                myda.Dispose();
                if (myConn.State == ConnectionState.Open)
                    myConn.Close();
                myConn.Close();
            }
        }



            #endregion

        #region //////数据生成器///
        /// <summary>
        /// The command builder derives the commands from oda.SelectCommand, so that command must be
        /// set first. The select must return a primary key or unique column, or GetUpdateCommand
        /// and GetDeleteCommand throw. con must be the connection tr belongs to, because each
        /// generated command is given both so that oda.Update runs inside tr.
        /// </summary>
        public static void cBuilder(OleDbDataAdapter oda, OleDbCommandBuilder odc, OleDbConnection con, OleDbTransaction tr)
        {
            oda.InsertCommand = odc.GetInsertCommand();
            oda.UpdateCommand = odc.GetUpdateCommand();
            oda.DeleteCommand = odc.GetDeleteCommand();
            oda.InsertCommand.Connection = con;
            oda.UpdateCommand.Connection = con;
            oda.DeleteCommand.Connection = con;
            oda.InsertCommand.Transaction = tr;
            oda.UpdateCommand.Transaction = tr;
            oda.DeleteCommand.Transaction = tr;
        }

        /// <summary>
        /// 按查询语句生成在事务中保存数据的适配器
        /// </summary>
        public static OleDbDataAdapter Exe_adapter(string str_sql, OleDbTransaction tr)
        {
            // The adapter's select runs on the transaction's connection, so the caller's later
            // Fill and Update both take part in tr.
            OleDbDataAdapter oda = new OleDbDataAdapter(str_sql, tr.Connection);
            // The command builder reads the select's schema through SelectCommand. On a connection
            // with a pending transaction, that read fails unless Transaction is set first.
            oda.SelectCommand.Transaction = tr;
            cBuilder(oda, new OleDbCommandBuilder(oda), tr.Connection, tr);
            // The returned adapter does not commit anything; the caller's Commit or Rollback on tr
            // decides whether saved rows persist.
            return oda;
        }

        #endregion

        #region///// 执行用于在以前结余与本年打印报表的SQL语句


        #region //填充用于批量修改的DataTable

        /// <summary>
        /// 执行非查询语句
        /// </summary>
        /// <param name="str_sql">sql语句</param>
        public static void Exe_cmd(string[] str_sql, OleDbConnection conn, OleDbTransaction tr)
        {
            // Statements run in array order, and an empty array does nothing. The first failure
            // stops the loop and propagates, so later statements are skipped. Nothing is rolled
            // back here; that is left to the caller. conn must be the connection tr was begun on.
            for (int i = 0; i < str_sql.Length; i++)
            {
                OleDbCommand myCom = new OleDbCommand(str_sql[i], conn);
                myCom.Transaction = tr;
                try
                {
                    myCom.ExecuteNonQuery();
                }
                finally
                {
                    // Each command is released even when its statement throws, before the
                    // exception leaves the loop.
                    myCom.Dispose();
                }
            }
        }


        #endregion
        #endregion
    }
}
