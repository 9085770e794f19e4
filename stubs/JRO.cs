// Stand-in for JRO (Jet and Replication Objects), a Windows COM library: CompactDatabase writes a
// compacted copy of the source database, the SQLite file that the OLE DB stand-in opens, to the
// destination file.
using System.Data.OleDb;
using System.IO;

namespace JRO
{
    public interface JetEngine
    {
        void CompactDatabase(string SourceConnection, string Destconnection);
    }

    public class JetEngineClass : JetEngine
    {
        /// <summary>
        /// Each argument is a connection string whose Data Source names a file; as with Jet, the
        /// destination must not exist yet.
        /// </summary>
        public virtual void CompactDatabase(string SourceConnection, string Destconnection)
        {
            string destination = OleDbConnection.DataFile(Destconnection);
            if (File.Exists(destination))
                throw new IOException("目标数据库已存在：" + destination);
            using (OleDbConnection conn = new OleDbConnection(SourceConnection))
            using (OleDbCommand cmd = new OleDbCommand("vacuum into ?", conn))
            {
                cmd.Parameters.AddWithValue("destination", destination);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
