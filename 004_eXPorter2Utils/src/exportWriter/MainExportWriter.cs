/*
 * Serializable result types for exports: a subtotal's description with an optional function code,
 * and a failed single export that carries an error type and message.
 */
using System;

namespace eXPorter2Utils.exportWriter
{
    [Serializable]
    public class SubtotalInfo
    {
        public string description;
        /// <summary>
        /// Null means no subtotal function is set.
        /// </summary>
        public int? subtotalFunction;

        public SubtotalInfo(string description, int? subtotalFunction)
        {
            this.description = description;
            this.subtotalFunction = subtotalFunction;
        }
    }

    [Serializable]
    public class SingleExportResult_Failure : SingleExportResult
    {
        string errorType;
        string errorMessage;

        public SingleExportResult_Failure(eXPorter2Common.EEPResultType? epResultType, string errorType, string errorMessage)
            : base(epResultType)
        {
            this.errorMessage = errorMessage;
            this.errorType = errorType;
        }

        public string ImgExtension { get { return null; } }
        public string ErrorType { get { return errorType; } }
        public string ErrorMessage { get { return errorMessage; } }

        /// <summary>
        /// A failure never has a file to download, and ImgExtension is always null.
        /// </summary>
        public override bool IsSthToDownload { get { return false; } }
    }

}
