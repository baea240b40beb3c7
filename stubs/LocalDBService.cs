// 替代品：宿主程序数据访问层 Gm_WMS.DataAccess.DataService.LocalDBService 的小型可运行替换。
// 原类连接 WMS 的 SQL Server 数据库服务器，这里没有；本类把传入的 SQL 在一个真实的 SQLite
// 数据库（内存库）上执行，结果以 DataSet 返回。SQLite 没有 getdate()，在连接上定义为当前本地时间。
using System;
using System.Data;
using Microsoft.Data.Sqlite;

namespace Gm_WMS.DataAccess.DataService
{
    /// <summary>
    /// 本地数据库服务（SQLite 替换）
    /// </summary>
    public class LocalDBService
    {
        /// <summary>
        /// 执行SQL，返回DataSet
        /// </summary>
        public DataSet Exec_DataSet(string sql)
        {
            DataSet ds = new DataSet();
            using (SqliteConnection conn = new SqliteConnection("Data Source=:memory:"))
            {
                conn.Open();
                conn.CreateFunction("getdate", () => DateTime.Now);
                SqliteCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    ds.Load(reader, LoadOption.OverwriteChanges, "Table");
                }
            }
            return ds;
        }
    }
}
