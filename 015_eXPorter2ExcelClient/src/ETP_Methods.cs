/*
 * Wraps Excel client operations as AWorkerThreadParams jobs. Each class stores its call arguments
 * and passes relFilepath to the base constructor. GetName reports a display name, and
 * ExecuteClientMethod forwards the stored values to the matching ExcelClient method when it is
 * given an ExcelClient.
 */
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

using eXPorter2Common;

namespace eXPorter2ExcelClient
{
   public class ETP_ExportChart : AWorkerThreadParams
   {
      public CChart chart;
      public string relDestFilePath;
      public int? forceWidth;

      /// <summary>
      /// Stays null until ExecuteClientMethod runs; afterwards it holds whatever
      /// ExcelClient.ExportChart returned, which may itself be null.
      /// </summary>
      public bool? result = null;

      public ETP_ExportChart(string relFilepath, CChart chart, string relDestFilePath, int? forceWidth)
         : base(relFilepath)
      {
         this.chart = chart;
         this.relDestFilePath = relDestFilePath;
         this.forceWidth = forceWidth;
      }

      public override string GetName()
      {
         return "Export chart";
      }

      public override void ExecuteClientMethod(ExcelClient excelClient)
      {
         result = excelClient.ExportChart(relFilepath, chart, relDestFilePath, forceWidth);
      }
   }

   public class ETP_RunMacro : AWorkerThreadParams
   {
      public string macroName;

      public ETP_RunMacro(string relFilepath, string macroName)
         : base(relFilepath)
      {
         this.macroName = macroName;
      }

      public override string GetName()
      {
         return "Run macro";
      }

      /// <summary>
      /// Nothing is returned; an exception from RunMacro that survives its retries reaches the
      /// caller.
      /// </summary>
      public override void ExecuteClientMethod(ExcelClient excelClient)
      {
         excelClient.RunMacro(relFilepath, macroName);
      }
   }
}
