/*
 * Runs one request on the worker thread and records how it ended: done after a normal return,
 * fatalError after an ordinary exception, neither after a thread abort, which is only logged.
 */
using System;
using System.Threading;

using eXPorter2Common;
using eXPorter2Configuration;

namespace eXPorter2ExcelClient
{
  class ThreadManager
  {
    AWorkerThreadParams workerThreadParams;
    bool done= false;
    MyError fatalError= null;

    public
    ThreadManager(AWorkerThreadParams workerThreadParams)
    {
      this.workerThreadParams= workerThreadParams;
    }

    public
    bool IsDone()
    {
      return done;
    }

    public
    MyError GetFatalError()
    {
      return fatalError;
    }

    public
    void Work()
    {
      try
      {
        ExcelClient instance= ExcelClient.GetInstance();

        workerThreadParams.ExecuteClientMethod(instance);

        done= true;
      }
      catch(ThreadAbortException ex)
      {
        try
        {
          MyError er= new MyError(ex);
          ErrorLog_Imp errLog= new ErrorLog_Imp();
          er.Msg= String.Format("{0} thread aborted: {1}", workerThreadParams.GetName(), er.Msg);
          errLog.AddMessage(er);
        }
        catch
        {
        }
      }
      catch(Exception ex)
      {
        // If logging fails the failure is ignored; if building MyError itself throws, fatalError
        // stays null and the caller sees only a cancelled thread.
        try
        {
          // Kept unprefixed for the caller, while a second MyError carries the request name for
          // the log, e.g. "Sheet names thread error: ...".
          fatalError= new MyError(ex);

          MyError er= new MyError(ex);
          ErrorLog_Imp errLog= new ErrorLog_Imp();
          er.Msg= String.Format("{0} thread error: {1}", workerThreadParams.GetName(), er.Msg);
          errLog.AddMessage(er);
        }
        catch
        {
        }
      }
    }
  }
}
