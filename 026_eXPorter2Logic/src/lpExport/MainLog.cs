/*
 * Writes a short summary of a linked-process run to lpmainlog.txt, one line per step. It shares
 * the header and footer format of the detailed log. OnStepBegin writes the title without a line
 * break, so the outcome from OnStepEnd finishes the same line. The two calls must therefore
 * alternate.
 */
using eXPorter2Configuration;
using eXPorter2Logic.lp;
using System;
using System.Web;

namespace eXPorter2Logic.lpExport
{
    public class MainLog : CLogWriter_Imp
    {
        public static readonly string fileName = "lpmainlog.txt";

        public MainLog()
            : base(fileName, Current.user != null ? Current.user.UserName : null)
        {
        }

        public void OnStartLP(String lpName)
        {
            base.WriteLine(String.Format("*********Linked Process - {0} ({1})*********", lpName == null || lpName.Length == 0 ? "UNSAVED" : lpName.ToUpper(), base.PrintFullDateTime()));
        }

        public void OnEndLP()
        {
            base.WriteLine("***************************");
        }

        public void OnStepBegin(LPLine line)
        {
            // Write leaves the line open, so " -  SUCCESSFUL." or " -  FAILED." is appended after
            // the title.
            base.Write(line.PrintTitle());
        }

        public void OnStepEnd(CLPStepExportResult stepResult)
        {
            // A null result or any non-failure result is logged as SUCCESSFUL.
            CLPStepExportResult_Failure stepResultFailure = stepResult as CLPStepExportResult_Failure;
            if (stepResultFailure != null)
            {
                base.WriteLine(" -  FAILED.");
                // The failure details start on a new line after the FAILED marker.
                base.WriteLine(stepResultFailure.Print(false));
            }
            else
            {
                base.WriteLine(" -  SUCCESSFUL.");
            }
        }

        public void AddMessage(String text)
        {
            base.WriteLine(text);
        }
    }
}
