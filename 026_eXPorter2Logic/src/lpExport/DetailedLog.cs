/*
 * Writes a verbose record of a linked-process run to lpdetailedlog.txt through CLogWriter_Imp. It
 * gives a timestamped header, one numbered line per step, and an outcome line per step with its
 * own timestamp. A failed step also gets an error banner and its printed details.
 */
using eXPorter2Configuration;
using eXPorter2Logic.lp;
using System;
using System.Web;

namespace eXPorter2Logic.lpExport
{
    public class DetailedLog : CLogWriter_Imp
    {
        /// <summary>
        /// The same name is used by CommonLog.CreateLogFiles to create the file ahead of time.
        /// </summary>
        public static readonly string fileName = "lpdetailedlog.txt";

        public DetailedLog()
            : base(fileName, Current.user != null ? Current.user.UserName : null)
        {
        }

        public void OnStartLP(String lpName)
        {
            // For a name such as "report" this gives "*********Linked Process - REPORT
            // (time)*********", and a null or empty name is shown as UNSAVED.
            base.WriteLine(String.Format("*********Linked Process - {0} ({1})*********", lpName == null || lpName.Length == 0 ? "UNSAVED" : lpName.ToUpper(), base.PrintFullDateTime()));
        }

        public void OnEndLP()
        {
            base.WriteLine("***************************");
        }

        public void OnStepBegin(LPLine line)
        {
            // LPLineIndex is zero-based, so index 0 is written as "1. " followed by the title.
            base.WriteLine(String.Format("{0}. {1}", line.LPLineIndex + 1, line.PrintTitle()));
        }

        public void OnStepEnd(CLPStepExportResult stepResult)
        {
            // A null result or any result that is not a failure falls through to the success
            // branch.
            CLPStepExportResult_Failure stepResultFailure = stepResult as CLPStepExportResult_Failure;
            if (stepResultFailure != null)
            {
                base.WriteLine("An error occurred:");
                base.WriteLine(stepResultFailure.Print(false));
                base.WriteLine(String.Format("Step failed ({0})", base.PrintFullDateTime()));
            }
            else
            {
                base.WriteLine(String.Format("Step completed successfully ({0})", base.PrintFullDateTime()));
            }
        }

        public void AddMessage(String text)
        {
            base.WriteLine(text);
        }
    }
}
