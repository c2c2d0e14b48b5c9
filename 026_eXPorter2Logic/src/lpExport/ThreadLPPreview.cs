/*
 * Blocks the caller until a chart preview worker for a line-process conversion is no longer busy,
 * checking every 100 ms. A fatal error becomes an exception; otherwise the file path, original
 * name and export result are handed back.
 */
using eXPorter2Common;
using eXPorter2Logic.lp;
using System;
using System.Threading;

namespace eXPorter2Logic.lpExport
{
    public static class ThreadLPPreview
    {
        public static void PreviewChart(LPLineProcessConvert lpLineProcessConvert, string username, out string absFilePath, out string orgFileName, out CLPStepExportResult exportResult)
        {
            WorkerThreadParams_Chart workerThreadParams_Chart = new WorkerThreadParams_Chart(lpLineProcessConvert, username);
            WorkerThreadInfo_Chart workerThreadInfo_Chart = new WorkerThreadInfo_Chart(workerThreadParams_Chart);

            while (true)
            {
                if (!workerThreadInfo_Chart.IsBusy())
                {
                    // The error check comes first, so the out values are read only after a run
                    // without a fatal error.
                    MyError err = workerThreadInfo_Chart.GetFatalError();
                    if (err != null)
                    {
                        throw new Exception(err.Print());
                    }

                    workerThreadInfo_Chart.GetChartInfo(out absFilePath, out orgFileName, out exportResult);
                    return;
                }
                else
                {
                    // This is checked only while busy, because a worker that is busy but no longer
                    // alive would otherwise keep the loop waiting forever.
                    if (!workerThreadInfo_Chart.IsAlive())
                    {
                        throw new Exception("The worker thread has been cancelled.");
                    }

                    Thread.Sleep(100);
                }
            }
        }
    }
}
