/*
 * Feeds a header table and a detail table into MyReport6 over the console-writing report class,
 * then checks the printed text. Fields and parameters are declared first, as a template would. The
 * test expects FillParameters to copy the header row into the parameters. PrintPreview then raises
 * FetchRecord, whose handler adds one record per detail row. Console output is captured and
 * restored in finally, so later tests write to the real console.
 */
using System;
using System.Data;
using System.IO;
using gregn6Lib;
using Xunit;

namespace Stone.Common.Tests
{
    public class ReportTests
    {
        [Fact]
        public void FillReportFromTables()
        {
            GridppReport report = new GridppReport();
            report.DetailGrid.Recordset.AddField("Code");
            report.DetailGrid.Recordset.AddField("Name");
            report.DetailGrid.Recordset.AddField("Qty");
            report.Parameters.Add("Title");
            report.Parameters.Add("Date");

            MyReport6 myReport = new MyReport6();
            myReport.Report = report;
            myReport.dtDataHead = new DataTable();
            myReport.dtDataHead.Columns.Add("title");
            // Header columns are lower case while the parameters are "Title" and "Date", so the
            // match is expected to ignore case.
            myReport.dtDataHead.Columns.Add("date");
            myReport.dtDataHead.Rows.Add("入库单", "2008-07-02");
            myReport.dtDataDetail = new DataTable();
            myReport.dtDataDetail.Columns.Add("code");
            // Detail names differ in case from the fields ("code" against "Code", "NAME" against
            // "Name"), and "Extra" has no field, which is why "x1" must not appear.
            myReport.dtDataDetail.Columns.Add("NAME");
            myReport.dtDataDetail.Columns.Add("Qty", typeof(int));
            myReport.dtDataDetail.Columns.Add("Extra");
            myReport.dtDataDetail.Rows.Add("A01", "螺丝", 5, "x1");
            // A DBNull quantity must print as an empty cell, followed directly by the line break.
            myReport.dtDataDetail.Rows.Add("A02", "螺母", DBNull.Value, "x2");
            // Without this subscription the record list stays empty and only the parameters print.
            report.FetchRecord += myReport.Report_FetchRecord;

            myReport.FillParameters();
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                myReport.PrintPreview();
            }
            finally
            {
                Console.SetOut(console);
            }

            string text = output.ToString();
            Assert.Contains("Title=入库单", text);
            Assert.Contains("Date=2008-07-02", text);
            Assert.Contains("A01\t螺丝\t5" + Environment.NewLine, text);
            Assert.Contains("A02\t螺母\t" + Environment.NewLine, text);
            Assert.DoesNotContain("x1", text);
        }
    }
}
