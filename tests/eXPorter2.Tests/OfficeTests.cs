using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using eXPorter2Common;
using eXPorter2ExcelClient;
using eXPorter2ExcelLocal;
using eXPorter2OfficeServer.reportExport;
using eXPorter2Utils.exportWriter;
using Xunit;

namespace eXPorter2.Tests
{
    public class OfficeTests
    {
        static readonly string appDir = Path.Combine(Path.GetTempPath(), "exporter2-office-" + Guid.NewGuid().ToString("N")) + "\\";

        public OfficeTests()
        {
            Directory.CreateDirectory(appDir);
            // The settings file the application reads beside its bin folder.
            string webConfig = eXPorter2Configuration.FolderManager.GetAppDirectory() + "web.config";
            if (!File.Exists(webConfig))
            {
                File.WriteAllText(webConfig, "<configuration><appSettings /></configuration>");
            }
            ExcelUtilsLocal.SetOptions(false, appDir, 24, 1024, 3, false);
        }

        static EPExportOptions Options(string workbookName)
        {
            EPExcelExportOptions excel = new EPExcelExportOptions("/UserData/shared/exports", workbookName, "Data", 1, 2, false, false, 0,
                EExcelReplace.replaceWorkbook, true, false, false, null);
            return new EPExportOptions(excel, null);
        }

        static void WriteRows(ExportWriter writer, List<SubtotalInfo> subtotals = null)
        {
            writer.Begin();
            writer.SchemaTable(new SchemaInfo(new List<SchemaColumnInfo> {
                new SchemaColumnInfo("Name", OleDbType.VarWChar, SqlDbType.NVarChar, typeof(string), 50, true),
                new SchemaColumnInfo("Amount", OleDbType.Double, SqlDbType.Float, typeof(double), 8, true) }), subtotals);
            writer.HeaderCell("Name", 0);
            writer.HeaderCell("Amount", 1);
            writer.HeaderEnd();
            foreach (object[] row in new[] { new object[] { "apple", 1.5 }, new object[] { "pear", 2.25 } })
            {
                writer.Cell(row[0], 0, "Name");
                writer.Cell(row[1], 1, "Amount");
                writer.RowEnd();
            }
            writer.End();
        }

        [Fact]
        public void ExcelExportWriterWritesTheRowsIntoAWorkbook()
        {
            List<SingleExportResult> results;
            using (ExcelExportWriterLocalProxy writer = new ExcelExportWriterLocalProxy(Options("local"), null, false))
            {
                WriteRows(writer);
                results = writer.GetResultList();
            }

            Assert.Null((Assert.Single(results) as SingleExportResult_Failure)?.ErrorMessage);
            string path = Path.Combine(appDir, "UserData", "shared", "exports", "local.xlsx");
            Assert.True(File.Exists(path));
            string text = ExcelUtilsLocal.ExportToSpaceDelimitedText(path, "Data", 1, 1, 2, 3);
            Assert.Equal(new[] { "Name", "Amount", "apple", "1.50", "pear", "2.25" },
                text.Split(new[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void ExcelExportWriterWritesSubtotalsOfADataBlockStartingAtColumnC()
        {
            EPExportOptions options = new EPExportOptions(new EPExcelExportOptions("/UserData/shared/exports", "subtotals", "Data", 3, 2, false, false, 0,
                EExcelReplace.replaceWorkbook, true, false, false, null), null);
            List<SingleExportResult> results;
            using (ExcelExportWriterLocalProxy writer = new ExcelExportWriterLocalProxy(options, null, true))
            {
                WriteRows(writer, new List<SubtotalInfo> { new SubtotalInfo("Name", 1), new SubtotalInfo("Amount", 0) });
                results = writer.GetResultList();
            }

            Assert.Null((Assert.Single(results) as SingleExportResult_Failure)?.ErrorMessage);
            string text = ExcelUtilsLocal.ExportToSpaceDelimitedText(Path.Combine(appDir, "UserData", "shared", "exports", "subtotals.xlsx"), "Data", 3, 1, 4, 7);
            Assert.Contains("=SUBTOTAL(9,R2C4:R5C4)", text);
        }

        [Fact]
        public void ExcelSheetToCsvWritesEachRowOnceAcrossBlocks()
        {
            List<SingleExportResult> results;
            using (ExcelExportWriterLocalProxy writer = new ExcelExportWriterLocalProxy(Options("csvsource"), null, false))
            {
                writer.Begin();
                writer.SchemaTable(new SchemaInfo(new List<SchemaColumnInfo> {
                    new SchemaColumnInfo("Name", OleDbType.VarWChar, SqlDbType.NVarChar, typeof(string), 50, true) }), null);
                writer.HeaderCell("Name", 0);
                writer.HeaderEnd();
                for (int i = 1; i <= 100; i++)
                {
                    writer.Cell("n" + i, 0, "Name");
                    writer.RowEnd();
                }
                writer.End();
                results = writer.GetResultList();
            }
            Assert.Null((Assert.Single(results) as SingleExportResult_Failure)?.ErrorMessage);

            // Header and 100 rows: 101 rows, one more than a block.
            string csv = Path.Combine(appDir, "csvsource.csv");
            Assert.True(ExcelUtilsLocal.ExportSheetToCsv(Path.Combine(appDir, "UserData", "shared", "exports", "csvsource.xlsx"), "Data", csv, ",", ECsvEscapeType.off));
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal(101, lines.Length);
            Assert.Equal("n100", lines[100]);
        }

        [Fact]
        public void ServerExportReportsAFailedStepAndGoesOn()
        {
            // With subtotals on and no subtotal list, SchemaTable throws on the writer thread.
            List<SingleExportResult> results = null;
            Task run = Task.Run(() =>
            {
                long key = ExcelExportWriterFactory.Export_Create(Options("failed"), null, true);
                ExcelExportWriterFactory.Export_Begin(key);
                Exception error = Assert.ThrowsAny<Exception>(() => ExcelExportWriterFactory.Export_SchemaTable(key, new SchemaInfo(new List<SchemaColumnInfo> {
                    new SchemaColumnInfo("Name", OleDbType.VarWChar, SqlDbType.NVarChar, typeof(string), 50, true) }), null));
                ExcelExportWriterFactory.Export_Error(key, error.Message);
                results = ExcelExportWriterFactory.Export_GetResultList(key);
                ExcelExportWriterFactory.Export_Dispose(key);
            });

            Assert.True(run.Wait(TimeSpan.FromSeconds(30)), "The export did not return.");
            Assert.Contains("SubtotalInfoList is empty.", (Assert.Single(results) as SingleExportResult_Failure).ErrorMessage);
        }

        [Fact]
        public void CompatibilityPackCheckGivesFalseWhenTheRegistrySearchForExcelFails()
        {
            // Mono's registry does not open a machine's hive by name (OpenRemoteBaseKey throws),
            // as the registry can fail on a server; the check is internal to the Office server.
            Type workerType = typeof(ExcelExportWriterFactory).Assembly.GetType("eXPorter2OfficeServer.helpers.ExcelCompatibilityPackWorker");
            object worker = Activator.CreateInstance(workerType, true);

            Assert.False((bool)workerType.GetMethod("CheckForCompatibilityPack").Invoke(worker, null));
        }

        [Fact]
        public void ExcelClientExportsThroughTheStartedOfficeServer()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            // The server runs as its own process: remoting a client-activated type to the same
            // AppDomain that serves it would activate it remotely again.
            Process server = Process.Start(new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName,
                string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "eXPorter2OfficeServerHost.exe"), port, appDir.TrimEnd('\\')))
                { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                Assert.StartsWith("Office server listening", server.StandardOutput.ReadLine());
                ExcelClient.SetConnectionSettings(string.Format("tcp://127.0.0.1:{0}/VeldariaExcelModule", port), 100, 0);
                List<SingleExportResult> results;
                using (ExcelExportWriterServerProxy writer = new ExcelExportWriterServerProxy(Options("remote"), null, false))
                {
                    WriteRows(writer);
                    results = writer.GetResultList();
                }

                Assert.Null((Assert.Single(results) as SingleExportResult_Failure)?.ErrorMessage);
                Assert.Equal(new List<string> { "Data" }, ExcelUtilsClient.GetSheetNames("/UserData/shared/exports/remote.xlsx"));
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
            }
        }
    }
}
