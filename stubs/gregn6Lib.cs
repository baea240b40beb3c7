// 替身：Grid++Report 6 报表引擎的 COM 库 gregn6Lib（Windows 报表渲染器，这里没有）。
// 只有 MyReport6 及其调用者用到的成员：字段和参数由调用者定义（如同载入报表模板），
// Print / PrintPreview 触发 FetchRecord 取数，然后把参数和记录以纯文本写到控制台，代替渲染。
using System;
using System.Collections;
using System.Collections.Generic;

namespace gregn6Lib
{
    /// <summary>取数事件</summary>
    public delegate void FetchRecordEventHandler();

    /// <summary>报表字段</summary>
    public interface IGRField
    {
        string Name { get; }
        object Value { get; set; }
    }

    /// <summary>报表参数</summary>
    public interface IGRParameter
    {
        string Name { get; }
        object Value { get; set; }
    }

    /// <summary>报表</summary>
    public interface IGridppReport
    {
        GRDetailGrid DetailGrid { get; }
        GRParameters Parameters { get; }
        event FetchRecordEventHandler FetchRecord;
        void Print(bool ShowPrintDialog);
        void PrintPreview(bool ShowModal);
    }

    /// <summary>报表（替身）</summary>
    public class GridppReport : IGridppReport
    {
        private GRDetailGrid detailGrid = new GRDetailGrid();
        private GRParameters parameters = new GRParameters();

        public GRDetailGrid DetailGrid { get { return detailGrid; } }
        public GRParameters Parameters { get { return parameters; } }
        public event FetchRecordEventHandler FetchRecord;

        /// <summary>
        /// ShowPrintDialog is ignored and nothing reaches a printer: this stub writes parameters
        /// and records as console text, whereas Grid++Report's Print sends the report to a printer.
        /// </summary>
        public void Print(bool ShowPrintDialog)
        {
            Render("打印");
        }

        /// <summary>
        /// ShowModal is ignored and no preview window opens here, unlike Grid++Report, whose
        /// PrintPreview shows the report in a preview window.
        /// </summary>
        public void PrintPreview(bool ShowModal)
        {
            Render("打印预览");
        }

        /// <summary>取数后把参数和记录写成纯文本</summary>
        private void Render(string title)
        {
            GRRecordset rs = detailGrid.Recordset;
            rs.records.Clear();
            if (FetchRecord != null) FetchRecord();

            Console.WriteLine("[" + title + "]");
            foreach (IGRParameter p in parameters)
                Console.WriteLine(p.Name + "=" + Convert.ToString(p.Value));
            foreach (object[] record in rs.records)
            {
                string[] values = new string[record.Length];
                for (int i = 0; i < record.Length; i++) values[i] = Convert.ToString(record[i]);
                Console.WriteLine(string.Join("\t", values));
            }
        }
    }

    /// <summary>明细网格</summary>
    public class GRDetailGrid
    {
        private GRRecordset recordset = new GRRecordset();
        public GRRecordset Recordset { get { return recordset; } }
    }

    /// <summary>记录集</summary>
    public class GRRecordset
    {
        private GRFields fields = new GRFields();
        internal List<object[]> records = new List<object[]>();
        internal object[] current;

        public GRFields Fields { get { return fields; } }

        /// <summary>定义字段（代替报表模板）</summary>
        public IGRField AddField(string name)
        {
            GRField field = new GRField(this, name, fields.items.Count);
            fields.items.Add(field);
            return field;
        }

        /// <summary>开始一条新记录，字段值为空</summary>
        public void Append()
        {
            current = new object[fields.items.Count];
        }

        /// <summary>保存当前记录</summary>
        public void Post()
        {
            records.Add(current);
            current = null;
        }
    }

    /// <summary>字段集合</summary>
    public class GRFields : IEnumerable
    {
        internal List<IGRField> items = new List<IGRField>();

        public int Count { get { return items.Count; } }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    /// <summary>字段：值写在记录集的当前记录里</summary>
    internal class GRField : IGRField
    {
        private GRRecordset recordset;
        private string name;
        private int index;

        internal GRField(GRRecordset _recordset, string _name, int _index)
        {
            recordset = _recordset;
            name = _name;
            index = _index;
        }

        public string Name { get { return name; } }

        public object Value
        {
            get { return recordset.current == null ? null : recordset.current[index]; }
            set { recordset.current[index] = value; }
        }
    }

    /// <summary>参数集合</summary>
    public class GRParameters : IEnumerable
    {
        private List<IGRParameter> items = new List<IGRParameter>();

        /// <summary>定义参数（代替报表模板）</summary>
        public IGRParameter Add(string name)
        {
            GRParameter parameter = new GRParameter(name);
            items.Add(parameter);
            return parameter;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    /// <summary>参数</summary>
    internal class GRParameter : IGRParameter
    {
        private string name;

        internal GRParameter(string _name)
        {
            name = _name;
        }

        public string Name { get { return name; } }
        public object Value { get; set; }
    }
}
