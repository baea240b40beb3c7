/*
 * Stores name/value settings as rows of a DataTable named AppConfig, saved as XML. The
 * two-argument overloads use a fixed file built from MyIO.GetAppPath(), and the others use a
 * caller-given file with an extra Type column. Every read loads the whole file, filters it with
 * DataTable.Select and returns the first match's Value. Every write loads the file or builds an
 * empty table, updates the first match or appends a row, then rewrites the whole file.
 */
using System.Data;
using System.IO;
using System;
using System.Windows.Forms;

namespace Stone.Common
{
    /// <summary>独立配置程序，使用XML文件存储
    /// </summary>
    public class MyAppconfig
    {
        /// <summary>测试配置文件
        /// 把当前的表格写入xml文件中
        /// Stone.WinForm.xml 名字以WinForm.xml 结尾
        /// </summary>
        public static void Test()
        {
            // Builds the same two-column AppConfig table that WriteValue creates for a missing
            // file, then adds three sample rows.
            DataSet ds = new DataSet();
            DataTable dtable = new DataTable();
            dtable.TableName = "AppConfig";
            dtable.Columns.Add("Name");
            dtable.Columns.Add("Value");
            ds.Tables.Add(dtable);

            //写入数据[0]
            DataRow drow = dtable.NewRow();
            drow["Name"] = "配置一";
            drow["Value"] = "OK1";
            ds.Tables[0].Rows.Add(drow);

            //写入数据[1]
            drow = dtable.NewRow();
            drow["Name"] = "配置二";
            drow["Value"] = "OK2";
            ds.Tables[0].Rows.Add(drow);

            //写入数据[2]
            drow = dtable.NewRow();
            drow["Name"] = "配置三";
            drow["Value"] = "OK3";
            ds.Tables[0].Rows.Add(drow);

            // WriteXml overwrites any existing file at this path, so settings already stored there
            // are replaced by the three samples.
            ds.Tables[0].WriteXml(MyIO.GetAppPath() + @"\Stone.WinForm.xml");
        }
        /// <summary>以Name为参照，读取Value值
        /// </summary>
        public static string ReadValue(string name)
        {
            // Empty string is returned for a missing file, a file with no table, an unmatched name
            // or any other exception, so callers cannot tell these cases apart.
            string OutValue = "";
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(MyIO.GetAppPath() + @"\Stone.WinForm.xml");
                //::到根据name查询value
                DataRow[] drows = ds.Tables[0].Select("[Name]='" + (name ?? "").Replace("'", "''") + "'");
                // If several rows share the name, only the first one's Value is returned.
                if (drows.Length > 0) OutValue = drows[0]["Value"].ToString();
            }
            catch { }
            return OutValue;
        }
        /// <summary>以Name为参照，写入Value值
        /// </summary>
        public static void WriteValue(string name, string value)
        {
            // Unlike ReadValue, nothing here catches exceptions, so read or write failures reach
            // the caller.
            DataSet ds = new DataSet();

            string strFilename = MyIO.GetAppPath() + @"\Stone.WinForm.xml";

            DataRow[] drows;
            //1.如果不存在，就创建一个
            if (!File.Exists(strFilename))
            {
                // For a missing file the schema is built in memory, and the file itself is first
                // created by the WriteXml at the end.
                DataTable dtable = new DataTable();
                dtable.TableName = "AppConfig";
                dtable.Columns.Add("Name");
                dtable.Columns.Add("Value");
                ds.Tables.Add(dtable);
            }
            else //2.如果存在，则打开
            {
                ds.ReadXml(strFilename);
            }
            //::到根据name查询value
            drows = ds.Tables[0].Select("[Name]='" + (name ?? "").Replace("'", "''") + "'");

            // With duplicate names, only the first matching row is updated and the others are left
            // unchanged.
            if (drows.Length == 0) //若name记录不存在，才写入value
            {
                DataRow drow = ds.Tables[0].NewRow();
                drow["Name"] = name;
                drow["Value"] = value;
                ds.Tables[0].Rows.Add(drow);
            }
            else
            {
                drows[0]["Value"] = value;
            }

            // The whole table is written back on every call.
            ds.Tables[0].WriteXml(strFilename);
        }

        /// <summary>以Name为参照，读取Value值
        /// </summary>
        public static string ReadValue(string filename, string type, string name)
        {
            string OutValue = "";
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(filename);
                //::到根据type和name查询value
                DataRow[] drows = ds.Tables[0].Select("[Type] = '" + (type ?? "").Replace("'", "''") + "' and [Name]='" + (name ?? "").Replace("'", "''") + "'");
                if (drows.Length > 0) OutValue = drows[0]["Value"].ToString();
            }
            catch { }
            return OutValue;
        }

        /// <summary>以Name为参照，写入Value值
        /// </summary>
        public static void WriteValue(string filename, string type, string name, string value)
        {
            DataSet ds = new DataSet();

            string strFilename = filename;

            DataRow[] drows;
            //1.如果不存在，就创建一个
            if (!File.Exists(strFilename))
            {
                DataTable dtable = new DataTable();
                dtable.TableName = "AppConfig";
                // Files written by the two-argument WriteValue have no Type column, so the Select
                // below would throw on them.
                dtable.Columns.Add("Type");
                dtable.Columns.Add("Name");
                dtable.Columns.Add("Value");
                ds.Tables.Add(dtable);
            }
            else //2.如果存在，则打开
            {
                ds.ReadXml(strFilename);
            }
            //::到根据name查询value
            drows = ds.Tables[0].Select("[Type] = '" + (type ?? "").Replace("'", "''") + "' and [Name]='" + (name ?? "").Replace("'", "''") + "'");

            if (drows.Length == 0)
            {
                DataRow drow = ds.Tables[0].NewRow();
                drow["Type"] = type;
                drow["Name"] = name;
                drow["Value"] = value;
                ds.Tables[0].Rows.Add(drow);
            }
            else
            {
                // An existing Type/Name pair keeps its row, and only Value changes.
                drows[0]["Value"] = value;
            }
            ds.Tables[0].WriteXml(strFilename);
        }

    }
}
