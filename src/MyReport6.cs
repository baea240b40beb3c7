/*
 * Feeds DataTables into a Grid++Report 6 report object. FillParameters copies the first row of
 * dtDataHead into the report parameters whose names match its columns. Report_FetchRecord appends
 * every row of dtDataDetail to the detail grid's recordset, matching column names to field names
 * without regard to case. Report must be assigned before any call, and Print or PrintPreview then
 * runs the report.
 */
using System;
using System.Windows.Forms;
using gregn6Lib;
using System.Data;

namespace Stone.Common
{
    /// <summary>
    /// Grid++Report 6 报表的辅助操作
    /// </summary>
    public class MyReport6
    {
        /// <summary>
        /// 报表属性
        /// </summary>
        public gregn6Lib.GridppReport Report;

        /// <summary>
        /// 报表表头字段
        /// </summary>
        public DataTable dtDataHead = null;
        /// <summary>
        /// 报表明细字段
        /// </summary>
        public DataTable dtDataDetail = null;

        /// <summary>
        /// 打印
        /// </summary>
        public void Print()
        {
            Report.Print(true);
        }
        /// <summary>
        /// 打印预览
        /// </summary>
        public void PrintPreview()
        {
            Report.PrintPreview(true);
        }

        public void Report_FetchRecord()
        {
            if (dtDataDetail != null)
            {
                FillRecordToReport(Report, dtDataDetail);
            }
        }

        public void FillRecordToReport(IGridppReport _Report, DataTable dt)
        {
            // The pair array is sized to the smaller of the field count and the column count, and
            // m counts how many pairs are actually filled.
            MatchFieldPairType[] fields = new MatchFieldPairType[Math.Min(_Report.DetailGrid.Recordset.Fields.Count, dt.Columns.Count)];

            int m = 0;
            for (int Col = 0; Col < dt.Columns.Count; Col++)
            {
                foreach (IGRField grField in _Report.DetailGrid.Recordset.Fields)
                {
                    //与报表中的查询字段相同时 
                    if (string.Compare(grField.Name, dt.Columns[Col].ColumnName, true) == 0)
                    {
                        // For example, columns Code, Qty and Memo with report fields qty and code
                        // give the pairs (qty, 1) and (code, 0), so m = 2 and Memo is ignored.
                        fields[m].grField = grField;
                        fields[m].MatchColumnIndex = Col;
                        m++;
                        break;
                    }
                }
            }

            foreach (DataRow row in dt.Rows)
            {
                // Each row is handled as Append, then assign the matched fields, then Post; null
                // cells are skipped and keep the value the new record starts with.
                _Report.DetailGrid.Recordset.Append();
                for (int i = 0; i < m; i++)
                {
                    if (!row.IsNull(fields[i].MatchColumnIndex))
                        fields[i].grField.Value = row[fields[i].MatchColumnIndex];
                }
                _Report.DetailGrid.Recordset.Post();
            }
        }

        /// <summary>
        /// 填充报表参数
        /// </summary>
        public void FillParameters()
        {
            // Only row 0 is used, and with no rows the parameters keep their current values; a
            // null dtDataHead throws here.
            if (dtDataHead.Rows.Count == 0) return;

            for (int Col = 0; Col < dtDataHead.Columns.Count; Col++)
            {
                foreach (IGRParameter Parameter in Report.Parameters)
                {
                    //与报表中的查询字段相同时 
                    if (string.Compare(Parameter.Name, dtDataHead.Columns[Col].ColumnName, true) == 0)
                    {
                        // The cell is read by column name, and because names are compared without
                        // regard to case, a parameter named QTY receives column Qty.
                        Parameter.Value = dtDataHead.Rows[0][dtDataHead.Columns[Col].ColumnName];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Pairs a report field with the index of the DataTable column that feeds it, so name
        /// matching is done once per table rather than once per row.
        /// </summary>
        private struct MatchFieldPairType
        {
            public IGRField grField;
            public int MatchColumnIndex;
        }
    }
}
