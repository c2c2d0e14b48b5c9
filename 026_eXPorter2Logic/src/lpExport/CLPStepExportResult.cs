/*
 * Result types for one LP export step. The base class holds row-count statistics and per-export
 * results and requires a Print(html) text. The success, failure and no-data subclasses each format
 * their own message. The parameterless Print means HTML output.
 */
using System;
using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2Utils.exportWriter;

namespace eXPorter2Logic.lpExport {

    public abstract class CLPStepExportResult {
        public CRowExportedCountSet stats;
        public List<SingleExportResult> results;
        
        public abstract string Print(bool html);
        
        public CLPStepExportResult(CRowExportedCountSet stats, List<SingleExportResult> results) {
            this.stats = stats;
            this.results = results;
        }
        
        /// <summary>
        /// Defaults to HTML output, keeping any "&lt;br /&gt;" breaks.
        /// </summary>
        public string Print() {
            return Print(true);
        }

    }

    public class CLPStepExportResult_Success: CLPStepExportResult {
        public string summary;
        /// <summary>
        /// Set only by the four-argument constructor, otherwise null; Print does not use it.
        /// </summary>
        public string javascript;

        public CLPStepExportResult_Success(CRowExportedCountSet stats, List<SingleExportResult> results, string summary):base(stats, results) {
            this.summary = summary;
        }

        public CLPStepExportResult_Success(CRowExportedCountSet stats, List<SingleExportResult> results, string summary, string javascript):base(stats, results) {
            this.summary = summary;
            this.javascript = javascript;
        }
        
        /// <summary>
        /// Without the html flag stored "&lt;br /&gt;" breaks turn into Environment.NewLine; with it
        /// the summary is returned exactly as stored. A null summary throws here.
        /// </summary>
        public override string Print(bool html) { 
            if (!html) {
                return summary.Replace("<br />", Environment.NewLine);
            }
            else {
                return summary;
            }
        }
    }

    public class CLPStepExportResult_Failure: CLPStepExportResult {
        public List<string> errorMessages;

        public CLPStepExportResult_Failure(CRowExportedCountSet stats, List<SingleExportResult> results, List<string> errorMessages):base(stats, results) {
            this.errorMessages = errorMessages;
        }
        public CLPStepExportResult_Failure(CRowExportedCountSet stats, List<SingleExportResult> results, string errorMessage):base(stats, results) {
            this.errorMessages = new List<string>() { errorMessage };
        }
        
        /// <summary>
        /// Returns null when there are no messages. Otherwise each message is followed by the
        /// separator, so the text ends with one: ["a","b"] without html gives "a", NewLine, "b",
        /// NewLine.
        /// </summary>
        public override string Print(bool html) {
            if (errorMessages == null || errorMessages.Count == 0) {
                return null;
            }
            
            string separator = html ? "<br />" : Environment.NewLine;
            string errors = string.Empty;
            foreach(string error in errorMessages) {
                errors += error + separator;
            }
            return errors;
        }
    }

    public class CLPStepExportResult_NoData: CLPStepExportResult {
        public string message;

        public CLPStepExportResult_NoData(CRowExportedCountSet stats, List<SingleExportResult> results, string message):base(stats, results) {
            this.message = message;
        }

        /// <summary>
        /// Leaves stats and results null, so code reading them must handle null.
        /// </summary>
        public CLPStepExportResult_NoData(string message) : base(null, null) {
            this.message = message;
        }
        
        /// <summary>
        /// Same conversion as the success result: plain text swaps "&lt;br /&gt;" for
        /// Environment.NewLine, and a null message throws in that case.
        /// </summary>
        public override string Print(bool html) { 
            if (!html) {
                return message.Replace("<br />", Environment.NewLine);
            }
            else {
                return message;
            }
        }

    } 
}
