/*
 * Starts one background STA thread running ThreadManager.Work for a request and exposes what the
 * polling loop needs: busy, fatal error, and liveness. Dispose aborts the thread if still
 * referenced.
 */
using System;
using System.Threading;

using eXPorter2Common;

namespace eXPorter2ExcelClient
{
  class WorkerThreadInfo_Utils: IDisposable
  {
    public Thread thread= null;
    public AWorkerThreadParams workerThreadParams;
    ThreadManager threadManager;

    public
    WorkerThreadInfo_Utils(AWorkerThreadParams workerThreadParams)
    {
      this.workerThreadParams= workerThreadParams;
      threadManager= new ThreadManager(workerThreadParams);

      ThreadStart threadStart= new ThreadStart(threadManager.Work);
      thread= new Thread(threadStart);
      thread.IsBackground= true;
      thread.Name= String.Format("{0} Worker Thread", workerThreadParams.GetName());
      thread.CurrentCulture= Thread.CurrentThread.CurrentCulture;
      thread.CurrentUICulture= Thread.CurrentThread.CurrentUICulture;
      // Apartment state must be set before Start; the thread runs in a single-threaded apartment.
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
    }

    public
    bool IsBusy()
    {
      // An aborted thread stays busy by this test, which is why the caller also checks IsAlive.
      return !threadManager.IsDone() && threadManager.GetFatalError()==null;
    }

    public
    MyError GetFatalError()
    {
      return threadManager.GetFatalError();
    }

    public
    bool IsAlive()
    {
      return thread.IsAlive;
    }

    public
    void Dispose()
    {
      if(thread!=null)
      {
        thread.Abort();
        thread= null;
      }

      threadManager= null;
    }
  }
}
