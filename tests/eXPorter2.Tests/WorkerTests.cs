using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Xml;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataRepo.models;
using eXPorter2Utils.exportWriter;
using eXPorter2Worker.reportExport;
using eXPorter2Worker.scorecards;
using Xunit;

namespace eXPorter2.Tests
{
    public class WorkerTests
    {
        private const string destFolder = "/UserData/anyone/exports";

        public WorkerTests()
        {
            // The writers read the application's settings (impersonation) from its web.config.
            if (!File.Exists(FolderManager.GetAppDirectory() + "web.config"))
            {
                File.WriteAllText(FolderManager.GetAppDirectory() + "web.config", "<configuration><appSettings/></configuration>");
            }
        }

        private static EPExportOptions Options()
        {
            return new EPExportOptions(new TrimCaseSettings(false, false, false, false)) { dateTimeFormat = "yyyy-MM-dd" };
        }

        /// <summary>
        /// Feeds a header and two rows, the way ExportListener drives every writer, and reads back
        /// the file the writer reports.
        /// </summary>
        private static string WriteRows(ExportWriter writer)
        {
            SchemaInfo schema = new SchemaInfo(new List<SchemaColumnInfo> {
                new SchemaColumnInfo("Name", OleDbType.VarWChar, SqlDbType.NVarChar, typeof(string), 50, true),
                new SchemaColumnInfo("Sold", OleDbType.Date, SqlDbType.DateTime, typeof(DateTime), 8, true) });
            object[][] rows = { new object[] { "Ann, \"A\"", new DateTime(2024, 3, 1) }, new object[] { "Bob & Co", new DateTime(2024, 3, 2) } };
            writer.Begin();
            writer.SchemaTable(schema, new List<SubtotalInfo>());
            writer.HeaderCell("Name", 0);
            writer.HeaderCell("Sold", 1);
            writer.HeaderEnd();
            foreach (object[] row in rows)
            {
                for (int i = 0; i < row.Length; i++)
                {
                    writer.Cell(row[i], i, schema.GetColumnName(i));
                }
                writer.RowEnd();
            }
            writer.End();
            SingleExportResult_Success result = Assert.IsType<SingleExportResult_Success>(writer.GetResultList().Single());
            string path = result.GetAbsFilePath(FolderManager.GetAppDirectory());
            Assert.Equal(FolderManager.MakeAbsoluteFilePath("/UserData/alice/exports", "sales", null), Path.ChangeExtension(path, null));
            return File.ReadAllText(path);
        }

        [Fact]
        public void CsvWriterQuotesCellsThatHoldTheDelimiterOrQuotes()
        {
            EPExportOptions options = Options();
            options.csvOptions = new EPCsvExportOptions(destFolder, "sales", true, ",", null);

            string text = WriteRows(new CsvExportWriter(options, "alice"));

            // Rows end with the platform's line break (WriteLine).
            Assert.Equal(string.Join(Environment.NewLine, "Name,Sold", "\"Ann, \"\"A\"\"\",2024-03-01", "Bob & Co,2024-03-02", ""), text);
        }

        [Fact]
        public void TextWriterJoinsCellsWithTheGivenDelimiters()
        {
            EPExportOptions options = Options();
            options.textOptions = new EPTextExportOptions(destFolder, "sales", "\\t", "|\\n", ".txt", null);

            string text = WriteRows(new TextExportWriter(options, "alice"));

            Assert.Equal("Ann, \"A\"\t2024-03-01|\r\nBob & Co\t2024-03-02|\r\n", text);
        }

        [Fact]
        public void TextWriterReportsTheErrorTheExportPassedItAsAFailureInsteadOfASuccess()
        {
            EPExportOptions options = Options();
            options.textOptions = new EPTextExportOptions(destFolder, "broken", "\\t", "\\n", ".txt", null);
            TextExportWriter writer = new TextExportWriter(options, "alice");
            writer.Begin();
            writer.Cell("Ann", 0, "Name");
            // What ExportManager passes when reading the rows fails part way.
            writer.Error("Connection is down.");

            SingleExportResult_Failure failure = Assert.IsType<SingleExportResult_Failure>(writer.GetResultList().Single());
            Assert.Equal("Connection is down.", failure.ErrorMessage);
        }

        [Fact]
        public void HtmlWriterWritesATableWithEncodedCells()
        {
            EPExportOptions options = Options();
            options.htmlOptions = new EPHtmlExportOptions(destFolder, "sales");

            string html = WriteRows(new HtmlExportWriter(options, "alice"));

            Assert.Contains("<tr><td style=\"color: purple;\">Name</td><td style=\"color: purple;\">Sold</td></tr>", html);
            Assert.Contains("<tr><td>Ann, &quot;A&quot;</td><td>2024-03-01</td></tr>", html);
            Assert.Contains("<tr><td>Bob &amp; Co</td><td>2024-03-02</td></tr>", html);
            Assert.EndsWith("</html>", html.TrimEnd());
        }

        [Fact]
        public void XmlWriterWritesTheSchemaAndOneElementPerRow()
        {
            EPExportOptions options = Options();
            options.xmlOptions = new EPXmlExportOptions(destFolder, "sales", null);

            string xml = WriteRows(new XmlExportWriter(options, "alice"));

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            Assert.NotNull(doc.SelectSingleNode("/data/*[local-name()='schema']"));
            XmlNodeList rows = doc.SelectNodes("/data/DataSet/DataTable");
            Assert.Equal(2, rows.Count);
            Assert.Equal("Ann, \"A\"", rows[0]["Name"].InnerText);
            Assert.Equal("Bob & Co", rows[1]["Name"].InnerText);
            Assert.Equal("2024-03-02", rows[1]["Sold"].InnerText);
        }

        [Fact]
        public void XmlWriterWritesBinaryCellsAsBase64AsItsSchemaDeclares()
        {
            EPExportOptions options = Options();
            options.xmlOptions = new EPXmlExportOptions(destFolder, "photos", null);
            XmlExportWriter writer = new XmlExportWriter(options, "alice");
            writer.Begin();
            writer.SchemaTable(new SchemaInfo(new List<SchemaColumnInfo> {
                new SchemaColumnInfo("Photo", OleDbType.VarBinary, SqlDbType.VarBinary, typeof(byte[]), 16, true) }), new List<SubtotalInfo>());
            writer.Cell(new byte[] { 1, 2, 255 }, 0, "Photo");
            writer.RowEnd();
            writer.End();
            string path = Assert.IsType<SingleExportResult_Success>(writer.GetResultList().Single()).GetAbsFilePath(FolderManager.GetAppDirectory());

            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            Assert.Contains("base64Binary", doc.DocumentElement.FirstChild.OuterXml);
            Assert.Equal("AQL/", doc.SelectSingleNode("/data/DataSet/DataTable/Photo").InnerText);
        }

        [Fact]
        public void KpiOnKpiScoreIsNotAddedToAClosedResult()
        {
            var kpi = new Kpi { IsKpiBased = true, AggrFun = (int)EAggrFun.Sum, ProperPot = (int)EProperTimePeriod.Monthly };
            var kpiOnKpi = new KpiOnKpi { ProperAggrFreq = (int)EProperTimePeriod.Monthly, NextAggrTimeFrameStart = new DateTime(2024, 3, 1) };
            kpi.KpiOnKpis.Add(kpiOnKpi);
            kpi.KpiThresholdConfs.Add(new KpiThresholdConf());
            var feeder = new KpiFeederOnKpi(kpi, false);

            feeder.ProcessBaseKpiScore(new DateTime(2024, 3, 10), false, new KpiResult { AggrValue = 40m });
            KpiResult march = kpi.KpiResults.Single();
            march.Close();
            feeder.ProcessBaseKpiScore(new DateTime(2024, 3, 20), false, new KpiResult { AggrValue = 5m });

            Assert.Equal(40m, kpi.KpiResults.Single().AggrValue);
        }

        [Fact]
        public void KpiOnKpiScoreKeepsTheThresholdsOfItsTimeAndWaitsForItsTimeFrame()
        {
            // A monthly KPI summing the scores of its base KPI, next due from 1 March.
            var kpi = new Kpi { IsKpiBased = true, AggrFun = (int)EAggrFun.Sum, ProperPot = (int)EProperTimePeriod.Monthly };
            var kpiOnKpi = new KpiOnKpi { ProperAggrFreq = (int)EProperTimePeriod.Monthly, NextAggrTimeFrameStart = new DateTime(2024, 3, 1) };
            kpi.KpiOnKpis.Add(kpiOnKpi);
            var thresholds = new KpiThresholdConf { T12ChangeValue = 5m, T1ChangeColor = 3 };
            kpi.KpiThresholdConfs.Add(thresholds);
            var feeder = new KpiFeederOnKpi(kpi, false);

            // A base score from before the time frame is not counted.
            feeder.ProcessBaseKpiScore(new DateTime(2024, 2, 20), false, new KpiResult { AggrValue = 10m });
            Assert.Empty(kpi.KpiResults);

            feeder.ProcessBaseKpiScore(new DateTime(2024, 3, 10), false, new KpiResult { AggrValue = 40m });
            thresholds.T12ChangeValue = 99m;

            KpiResult result = kpi.KpiResults.Single();
            Assert.Equal(new DateTime(2024, 3, 1), result.AggrTimeFrameStart);
            Assert.Equal(40m, result.AggrValue);
            Assert.Equal(new DateTime(2024, 4, 1), kpiOnKpi.NextAggrTimeFrameStart);
            // The result holds the thresholds as they were when it was scored.
            KpiResultThresholdConf kept = result.KpiResultThresholdConfs.Single();
            Assert.Equal(5m, kept.T12ChangeValue);
            Assert.Equal(3, kept.T1ChangeColor);
        }
    }
}
