using System;
using System.Collections.Generic;
using System.Threading;
using eXPorter2Common;
using eXPorter2Utils.exportWriter;
using eXPorter2Utils;
using System.Windows.Forms;

namespace eXPorter2OfficeServer.reportExport
{
    // This has all the info needed to save EPs.
    class ExportWriterThread : IDisposable
    {
        EPExportOptions options = null;
        string userToRunAt = null;
        bool usingSubtotals = false;
        helpers.ExcelExportWriterInterop exportWriter;

        Thread thread;
        Mutex cmdMutex = new Mutex();
        ReportExportCmd cmd;
        MyError fatalError;

        public ExportWriterThread(EPExportOptions options, string userToRunAt, bool usingSubtotals)
        {
            this.options = options;
            this.userToRunAt = userToRunAt;
            this.usingSubtotals = usingSubtotals;

            ThreadStart threadStart = new ThreadStart(this.Work);
            this.thread = new Thread(threadStart);
            //Set it to background thread so when the main thread dies
            //the worker thread gets killed automatically instead of keeping the process alive.
            this.thread.IsBackground = true;
            this.thread.Name = "Excel export Worker Thread";
            this.thread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            this.thread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            this.thread.SetApartmentState(ApartmentState.STA);
            this.thread.Start();

            // The writer is created on the new thread, and if that fails the thread ends with no
            // command ever run: the failure is thrown here instead.
            while (this.exportWriter == null && this.thread.IsAlive)
                Thread.Sleep(100);
            if (this.fatalError != null)
                throw new Exception(this.fatalError.Print());
        }

        private void Work()
        {

            try
            {
                // Ejecuto el constructor del writer dentro de este thread, para que el contexto COM se genere dentro de él.
                var description = String.Format("Export EP. EP name: {0}. Type: writer thread.", (options != null) ? options.epName : "");
                this.exportWriter = new helpers.ExcelExportWriterInterop(description, usingSubtotals, options, userToRunAt);
            } catch (Exception ex)
            {
                this.fatalError = new MyError(ex);
                return;
            }

            try
            {
                // Creo este ciclo, donde comprobaré si el cmd actual es null o ya está terminado, y en ese caso espero 0.1 segs (y de paso me libero).
                // Si no hago esto, el worker thread acaba su ejecución (retornando el progreso) y aunque el waitForComplete del cmd devuelve true (no terminó
                // en la espera), luego peta porque el thread ya no existe.

                // La excepción ThreadAbort se produce cuando estamos en medio de una tarea, e.g. llamando a Excel para ordenar las hojas.
                while (true)
                {
                    cmdMutex.WaitOne();
                    try
                    {
                        if (this.cmd != null && !this.cmd.done)
                        {
                            this.cmd.Execute(this.exportWriter);

                            if (this.cmd is ReportExportCmd_Dispose)
                            {
                                // If dispose is requested, end the thread right after exec dispose.
                                break;
                            }
                        }
                    } finally
                    {
                        cmdMutex.ReleaseMutex();
                    }

                    Thread.Sleep(100);
                }
            } catch (ThreadAbortException error1)
            {
                try
                {
                    MyError myError = new MyError(error1);
                    ErrorLog log = new ErrorLog();
                    myError.Msg = "Report thread aborted [3] (if dispose completes, there should be another msg below): " + myError.Msg;
                    log.AddMessage(myError);

                    if (this.exportWriter != null)
                    {
                        this.exportWriter.Dispose();
                        this.exportWriter = null;
                    }

                    log.AddMessage("Dispose completed.");
                }
                catch { }// If log file has problems... 
            } catch (Exception error2)
            {
                try
                {
                    this.fatalError = new MyError(error2);
                    MyError myError = new MyError(error2);
                    ErrorLog log = new ErrorLog();
                    myError.Msg = "Report thread error [3] (if dispose completes, there should be another msg below): " + myError.Msg;
                    log.AddMessage(myError);

                    if (this.exportWriter != null)
                    {
                        this.exportWriter.Dispose();
                        this.exportWriter = null;
                    }

                    log.AddMessage("Dispose completed.");
                } catch { } // If log file has problems... 
            }
        }

        public void Dispose()
        {
            if (this.thread != null)
            {
                this.thread.Abort();
                this.thread = null;
            }
        }

        public void Begin()
        {
            // Creo cmd dentro de cmdMutex porque si no podría darse el caso de que el %progress se consulte cuando el
            // cmd ya no existe (o contiene un dato inválido).
            cmdMutex.WaitOne();
            try
            {
                this.cmd = new ReportExportCmd_Begin();
            } finally
            {
                cmdMutex.ReleaseMutex();
            }

            cmd.WaitUntilDone();
        }

        public void HeaderBuffer(List<HeaderCellBuffer> cells)
        {
            // Creo cmd dentro de cmdMutex porque si no podría darse el caso de que el %progress se consulte cuando el
            // cmd ya no existe (o contiene un dato inválido).
            cmdMutex.WaitOne();
            try
            {
                this.cmd = new ReportExportCmd_HeaderBuffer(cells);
            } finally
            {
                cmdMutex.ReleaseMutex();
            }

            cmd.WaitUntilDone();
        }

        public void RowBuffer(List<RowBuffer> rows)
        {
            // Creo cmd dentro de cmdMutex porque si no podría darse el caso de que el %progress se consulte cuando el
            // cmd ya no existe (o contiene un dato inválido).
            cmdMutex.WaitOne();
            try
            {
                this.cmd = new ReportExportCmd_RowBuffer(rows);
            } finally
            {
                cmdMutex.ReleaseMutex();
            }

            cmd.WaitUntilDone();
        }

        public void End()
        {
            // Creo cmd dentro de cmdMutex porque si no podría darse el caso de que el %progress se consulte cuando el
            // cmd ya no existe (o contiene un dato inválido).
            cmdMutex.WaitOne();
            try
            {
                this.cmd = new ReportExportCmd_End();
            } finally
            {
                cmdMutex.ReleaseMutex();
            }

            cmd.WaitUntilDone();
        }

        public void Error(string errorMessage)
        {
            // Creo cmd dentro de cmdMutex porque si no podría darse el caso de que el %progress se consulte cuando el
            // cmd ya no existe (o contiene un dato inválido).
            cmdMutex.WaitOne();
            try
            {
                this.cmd = new ReportExportCmd_Error(errorMessage);
            } finally
            {
                cmdMutex.ReleaseMutex();
            }

            cmd.WaitUntilDone();
        }

        public void SchemaTable(eXPorter2Common.SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList)
        {
            // Creo cmd dentro de cmdMutex porque si no podría darse el caso de que el %progress se consulte cuando el
            // cmd ya no existe (o contiene un dato inválido).
            cmdMutex.WaitOne();
            try
            {
                this.cmd = new ReportExportCmd_SchemaTable(schemaInfo, subtotalInfoList);
            } finally
            {
                cmdMutex.ReleaseMutex();
            }

            cmd.WaitUntilDone();
        }

        public List<SingleExportResult> GetResultList()
        {
            ReportExportCmd_GetResult cmd = new ReportExportCmd_GetResult();

            // Creo cmd dentro de cmdMutex porque si no podría darse el caso de que el %progress se consulte cuando el
            // cmd ya no existe (o contiene un dato inválido).
            cmdMutex.WaitOne();
            try
            {
                this.cmd = cmd;
            } finally
            {
                cmdMutex.ReleaseMutex();
            }

            this.cmd.WaitUntilDone();

            return cmd.results;
        }

        public bool IsExcelInstalled()
        {
            ReportExportCmd_IsExcelInstalled cmd = new ReportExportCmd_IsExcelInstalled();

            // Creo cmd dentro de cmdMutex porque si no podría darse el caso de que el %progress se consulte cuando el
            // cmd ya no existe (o contiene un dato inválido).
            cmdMutex.WaitOne();
            try
            {
                this.cmd = cmd;
            } finally
            {
                cmdMutex.ReleaseMutex();
            }

            this.cmd.WaitUntilDone();

            return cmd.result;
        }

        public void CmdDispose()
        {
            // Creo cmd dentro de cmdMutex porque si no podría darse el caso de que el %progress se consulte cuando el
            // cmd ya no existe (o contiene un dato inválido).
            cmdMutex.WaitOne();
            try
            {
                this.cmd = new ReportExportCmd_Dispose();
            }
            finally
            {
                cmdMutex.ReleaseMutex();
            }

            cmd.WaitUntilDone();
        }
    }
}
