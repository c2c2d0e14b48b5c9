/*
 * Forwards every export call to a set of child writers chosen from the export options, so one pass
 * over the report data feeds all requested outputs at once. For a normal report, one writer is
 * created per configured format; when KPI information is passed, a single KPI writer is created
 * instead, or none. Calls go out to the children in the order they were added. Failures passed to
 * Error are recorded here, and GetResults either returns one failure or gathers each child's
 * results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Utils.exportWriter;

// las librerias de Access y Excel no se incluyen directamente
// en el ensamblado eXPorter2Worker, se lanzan por separado
// y el ensamblado eXPorter2Worker solo se comunica con ellos por el interface
using eXPorter2ExcelClient;
using eXPorter2ExcelLocal;

namespace eXPorter2Worker.reportExport {
    public class ExportListener : ExportWriter, IDisposable {
        public EPExportOptions exportOptions;
        public bool useSubtotals;
        public string userToRunAt;
        /// <summary>
        /// True when a KpiExportEPInfo was passed; no file or database writers are created then.
        /// </summary>
        public bool outputToKpi { get; private set; }

        /// <summary>
        /// Filled only by the constructor; Dispose replaces entries with null, which is why every
        /// loop skips nulls.
        /// </summary>
        public List<ExportWriter> writers = new List<ExportWriter>();

        /// which error was returned
        private string errorMessage;

        // outputs
        public string accessTmpTableName;

        public ExportListener(EPExportOptions exportOptions, bool useSubtotals, string userToRunAt, KpiExportEPInfo kpiExportEPInfo)
            : base(exportOptions) {
            this.exportOptions = exportOptions;
            this.useSubtotals = useSubtotals;
            this.userToRunAt = userToRunAt;

            // target is a report, unless an KpiExportEPInfo is passed
            this.outputToKpi = kpiExportEPInfo != null;

            // Writers are added in a fixed order (Access, Excel, XML, HTML, text, CSV, SQL
            // Server), and every forwarded call reaches them in that order.
            if (!outputToKpi) {
                if (exportOptions.accessOptions != null) {
                    AccessExportWriter accessListener = new AccessExportWriter(exportOptions, userToRunAt);
                    this.writers.Add(accessListener);
                }
                if (exportOptions.excelOptions != null) {
                    // create the proper proxy to the Excel *remote* server
                    if (AppConfiguration.UseRemoteExcel) {
                        ExcelExportWriterServerProxy excelListenerInServerProxy
                            = new ExcelExportWriterServerProxy(exportOptions, userToRunAt, useSubtotals);
                        this.writers.Add(excelListenerInServerProxy);
                    } else {
                        ExcelExportWriterLocalProxy excelListenerInServerProxy
                            = new ExcelExportWriterLocalProxy(exportOptions, userToRunAt, useSubtotals);
                        this.writers.Add(excelListenerInServerProxy);
                    }
                }
                if (exportOptions.xmlOptions != null) {
                    XmlExportWriter xmlListener = new XmlExportWriter(exportOptions, userToRunAt);
                    this.writers.Add(xmlListener);
                }
                if (exportOptions.htmlOptions != null) {
                    HtmlExportWriter htmlListener = new HtmlExportWriter(exportOptions, userToRunAt);
                    this.writers.Add(htmlListener);
                }
                if (exportOptions.textOptions != null) {
                    TextExportWriter textListener = new TextExportWriter(exportOptions, userToRunAt);
                    this.writers.Add(textListener);
                }
                if (exportOptions.csvOptions != null) {
                    CsvExportWriter csvListener = new CsvExportWriter(exportOptions, userToRunAt);
                    this.writers.Add(csvListener);
                }
                if (exportOptions.sqlServerOptions != null) {
                    SqlServerExportWriter sqlServerListener = new SqlServerExportWriter(exportOptions);
                    this.writers.Add(sqlServerListener);
                }
            } else {
                // An init request gets a KpiInitExportWriter; otherwise a regular KPI writer is
                // added only when simpleTimePeriod is set, so an undefined period leaves the list
                // empty and GetResults returns no results.
                if (kpiExportEPInfo is KpiInitExportEPInfo) {
                    KpiInitExportEPInfo kpiInitExportEPInfo = kpiExportEPInfo as KpiInitExportEPInfo;
                    KpiInitExportWriter kpiInitExportWriter = new KpiInitExportWriter(exportOptions, kpiInitExportEPInfo);
                    this.writers.Add(kpiInitExportWriter);
                } else {
                    if (exportOptions.simpleTimePeriod != ESimpleTimePeriod.Undefined) {
                        KpiRegularExportWriter kpiRegularExportWriter = new KpiRegularExportWriter(exportOptions, kpiExportEPInfo);
                        this.writers.Add(kpiRegularExportWriter);
                    }
                }
            }
        }

        public override void Begin() {
            // Each child keeps its own error state; a child whose Begin failed still receives
            // later calls and handles them itself.
            foreach (ExportWriter l in writers) {
                if (l != null) {
                    l.Begin();
                }
            }
        }

        public override void SchemaTable(SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList) {
            foreach (ExportWriter l in writers) {
                if (l != null) {
                    l.SchemaTable(schemaInfo, subtotalInfoList);
                    // stores the temporary table created, if any
                    if (l is AccessExportWriter) {
                        // Read after the child's SchemaTable has run, so the temporary table name
                        // is available to the caller once the schema is processed.
                        accessTmpTableName = (l as AccessExportWriter).tmpTableName;
                    }
                }
            }
        }

        public override void HeaderCell(string desc, int i) {
            foreach (ExportWriter l in writers) {
                if (l != null) {
                    l.HeaderCell(desc, i);
                }
            }
        }

        public override void HeaderEnd() {
            foreach (ExportWriter l in writers) {
                if (l != null) {
                    l.HeaderEnd();
                }
            }
        }

        public override void Cell(object obj, int i, string columnName) {
            foreach (ExportWriter l in writers) {
                if (l != null) {
                    l.Cell(obj, i, columnName);
                }
            }
        }

        public override void RowEnd() {
            foreach (ExportWriter l in writers) {
                if (l != null) {
                    l.RowEnd();
                }
            }
        }

        public override void End() {
            foreach (ExportWriter l in writers) {
                if (l != null) {
                    l.End();
                }
            }
        }

        public override void Error(string errorMessage) {
            foreach (ExportWriter l in writers) {
                if (l != null) {
                    l.Error(errorMessage);
                }
            }
            // Recorded after the children are notified; from then on GetResults returns only this
            // failure.
            this.errorMessage = errorMessage;
        }

        public override List<SingleExportResult> GetResultList() {
            // only overridden to satisfy the base class; the results are gathered by GetResults
            return new List<SingleExportResult>();
        }

        public List<SingleExportResult> GetResults() {
            List<SingleExportResult> results = new List<SingleExportResult>(writers.Count);

            // if error
            if (errorMessage != null) {
                // The result type is null because the failure covers the whole EP rather than one
                // output.
                results.Add(new SingleExportResult_Failure(null, "EP", errorMessage));
            } else {
                // Results from all children are concatenated in writer order; a child may
                // contribute several, such as a file and its copy.
                foreach (ExportWriter l in writers) {
                    if (l != null) {
                        results.AddRange(l.GetResultList());
                    }
                }
            }
            return results;
        }


        public override void ForceDispose() {
            Dispose();
        }

        public void Dispose() {
            // Each child is force-disposed once and its slot set to null, so a second Dispose or
            // later forwarded calls skip it.
            if (writers != null) {
                for (int i = 0; i < writers.Count; i++) {
                    ExportWriter l = writers[i];
                    if (l != null) {
                        l.ForceDispose();
                        l = null;
                        writers[i] = null;
                    }
                }
            }
        }
    }
}
