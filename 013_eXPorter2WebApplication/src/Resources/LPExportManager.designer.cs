namespace Resources
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;

    /// <summary>
    /// Strongly typed resource class for export messages.
    /// </summary>
    [DebuggerNonUserCode]
    [GeneratedCode("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "9.0.0.0")]
    internal class LPExportManager
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal LPExportManager()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("Resources.LPExportManager", Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }

                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ChartToImageSuccess
        {
            get { return ResourceManager.GetString("ChartToImageSuccess", resourceCulture); }
        }

        internal static string ConvertFailed
        {
            get { return ResourceManager.GetString("ConvertFailed", resourceCulture); }
        }

        internal static string ConvertSuccess
        {
            get { return ResourceManager.GetString("ConvertSuccess", resourceCulture); }
        }

        internal static string CopyRenameSuccess
        {
            get { return ResourceManager.GetString("CopyRenameSuccess", resourceCulture); }
        }

        internal static string CopySuccess
        {
            get { return ResourceManager.GetString("CopySuccess", resourceCulture); }
        }

        internal static string DownloadFtpFileSuccess
        {
            get { return ResourceManager.GetString("DownloadFtpFileSuccess", resourceCulture); }
        }

        internal static string EpExportSuccessfully
        {
            get { return ResourceManager.GetString("EpExportSuccessfully", resourceCulture); }
        }

        internal static string ExcelOpenSuccess
        {
            get { return ResourceManager.GetString("ExcelOpenSuccess", resourceCulture); }
        }

        internal static string FtpFileSuccess
        {
            get { return ResourceManager.GetString("FtpFileSuccess", resourceCulture); }
        }

        internal static string LPStepLimitReached
        {
            get { return ResourceManager.GetString("LPStepLimitReached", resourceCulture); }
        }

        internal static string MacroExecutionSuccess
        {
            get { return ResourceManager.GetString("MacroExecutionSuccess", resourceCulture); }
        }

        internal static string MailSendError
        {
            get { return ResourceManager.GetString("MailSendError", resourceCulture); }
        }

        internal static string MailSendSuccess
        {
            get { return ResourceManager.GetString("MailSendSuccess", resourceCulture); }
        }

        internal static string MoveRenameSuccess
        {
            get { return ResourceManager.GetString("MoveRenameSuccess", resourceCulture); }
        }

        internal static string MoveSuccess
        {
            get { return ResourceManager.GetString("MoveSuccess", resourceCulture); }
        }

        internal static string NoChartMsg
        {
            get { return ResourceManager.GetString("NoChartMsg", resourceCulture); }
        }

        internal static string NoColumnsException
        {
            get { return ResourceManager.GetString("NoColumnsException", resourceCulture); }
        }

        internal static string NoDataInEp
        {
            get { return ResourceManager.GetString("NoDataInEp", resourceCulture); }
        }

        internal static string NoFileFound
        {
            get { return ResourceManager.GetString("NoFileFound", resourceCulture); }
        }

        internal static string PcEnd
        {
            get { return ResourceManager.GetString("PcEnd", resourceCulture); }
        }

        internal static string PcGoToStep
        {
            get { return ResourceManager.GetString("PcGoToStep", resourceCulture); }
        }

        internal static string PcWaitForSeconds
        {
            get { return ResourceManager.GetString("PcWaitForSeconds", resourceCulture); }
        }

        internal static string PcWaitUntilTime
        {
            get { return ResourceManager.GetString("PcWaitUntilTime", resourceCulture); }
        }

        internal static string PredefinedFileLocationsMsg
        {
            get { return ResourceManager.GetString("PredefinedFileLocationsMsg", resourceCulture); }
        }

        internal static string PrintExcelSuccess
        {
            get { return ResourceManager.GetString("PrintExcelSuccess", resourceCulture); }
        }

        internal static string ProcesInformationNotFound
        {
            get { return ResourceManager.GetString("ProcesInformationNotFound", resourceCulture); }
        }

        internal static string RangeConvertSuccess
        {
            get { return ResourceManager.GetString("RangeConvertSuccess", resourceCulture); }
        }

        internal static string ReadingParametersError
        {
            get { return ResourceManager.GetString("ReadingParametersError", resourceCulture); }
        }

        internal static string RenameSuccess
        {
            get { return ResourceManager.GetString("RenameSuccess", resourceCulture); }
        }

        internal static string SendSMSError
        {
            get { return ResourceManager.GetString("SendSMSError", resourceCulture); }
        }

        internal static string SheetConversionSuccess
        {
            get { return ResourceManager.GetString("SheetConversionSuccess", resourceCulture); }
        }

        internal static string SmsSendSuccess
        {
            get { return ResourceManager.GetString("SmsSendSuccess", resourceCulture); }
        }

        internal static string TextFileOpenSucccess
        {
            get { return ResourceManager.GetString("TextFileOpenSucccess", resourceCulture); }
        }

        internal static string UnjoinedTablesException
        {
            get { return ResourceManager.GetString("UnjoinedTablesException", resourceCulture); }
        }

        internal static string UnknownException
        {
            get { return ResourceManager.GetString("UnknownException", resourceCulture); }
        }

        internal static string XSLFileTransformSuccess
        {
            get { return ResourceManager.GetString("XSLFileTransformSuccess", resourceCulture); }
        }
    }
}
