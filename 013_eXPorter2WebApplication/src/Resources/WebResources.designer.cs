namespace Resources
{
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "9.0.0.0")]
    internal class WebResources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal WebResources()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Resources.WebResources", System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string Add { get { return ResourceManager.GetString("Add", resourceCulture); } }

        internal static string AdvancedView { get { return ResourceManager.GetString("AdvancedView", resourceCulture); } }

        internal static string ASC { get { return ResourceManager.GetString("ASC", resourceCulture); } }

        internal static string Ascending { get { return ResourceManager.GetString("Ascending", resourceCulture); } }

        internal static string BeginsWith { get { return ResourceManager.GetString("BeginsWith", resourceCulture); } }

        internal static string Cancel { get { return ResourceManager.GetString("Cancel", resourceCulture); } }

        internal static string ChooseFileMessage { get { return ResourceManager.GetString("ChooseFileMessage", resourceCulture); } }

        internal static string Column { get { return ResourceManager.GetString("Column", resourceCulture); } }

        internal static string ComputeFiledsNodeTitleArithmetic { get { return ResourceManager.GetString("ComputeFiledsNodeTitleArithmetic", resourceCulture); } }

        internal static string ComputeFiledsNodeTitleBitwise { get { return ResourceManager.GetString("ComputeFiledsNodeTitleBitwise", resourceCulture); } }

        internal static string ComputeFiledsNodeTitleComparison { get { return ResourceManager.GetString("ComputeFiledsNodeTitleComparison", resourceCulture); } }

        internal static string ComputeFiledsNodeTitleConversionFunctions { get { return ResourceManager.GetString("ComputeFiledsNodeTitleConversionFunctions", resourceCulture); } }

        internal static string ComputeFiledsNodeTitleDateTime { get { return ResourceManager.GetString("ComputeFiledsNodeTitleDateTime", resourceCulture); } }

        internal static string ComputeFiledsNodeTitleFunctions { get { return ResourceManager.GetString("ComputeFiledsNodeTitleFunctions", resourceCulture); } }

        internal static string ComputeFiledsNodeTitleLogical { get { return ResourceManager.GetString("ComputeFiledsNodeTitleLogical", resourceCulture); } }

        internal static string ComputeFiledsNodeTitleMath { get { return ResourceManager.GetString("ComputeFiledsNodeTitleMath", resourceCulture); } }

        internal static string ComputeFiledsNodeTitleOperators { get { return ResourceManager.GetString("ComputeFiledsNodeTitleOperators", resourceCulture); } }

        internal static string ComputeFiledsNodeTitleOthers { get { return ResourceManager.GetString("ComputeFiledsNodeTitleOthers", resourceCulture); } }

        internal static string ComputeFiledsNodeTitleString { get { return ResourceManager.GetString("ComputeFiledsNodeTitleString", resourceCulture); } }

        internal static string ComputeFiledsNodeTitleTrigonometric { get { return ResourceManager.GetString("ComputeFiledsNodeTitleTrigonometric", resourceCulture); } }

        internal static string Contains { get { return ResourceManager.GetString("Contains", resourceCulture); } }

        internal static string Date_capital { get { return ResourceManager.GetString("Date_capital", resourceCulture); } }

        internal static string DeletingEpError { get { return ResourceManager.GetString("DeletingEpError", resourceCulture); } }

        internal static string DeletingViewError { get { return ResourceManager.GetString("DeletingViewError", resourceCulture); } }

        internal static string DeletionAborted { get { return ResourceManager.GetString("DeletionAborted", resourceCulture); } }

        internal static string DESC { get { return ResourceManager.GetString("DESC", resourceCulture); } }

        internal static string Descending { get { return ResourceManager.GetString("Descending", resourceCulture); } }

        internal static string DestinationFolder { get { return ResourceManager.GetString("DestinationFolder", resourceCulture); } }

        internal static string DoesNotBeginWith { get { return ResourceManager.GetString("DoesNotBeginWith", resourceCulture); } }

        internal static string DoesNotContain { get { return ResourceManager.GetString("DoesNotContain", resourceCulture); } }

        internal static string DoesNotEndWith { get { return ResourceManager.GetString("DoesNotEndWith", resourceCulture); } }

        internal static string DoesNotEqual { get { return ResourceManager.GetString("DoesNotEqual", resourceCulture); } }

        internal static string Done { get { return ResourceManager.GetString("Done", resourceCulture); } }

        internal static string Down { get { return ResourceManager.GetString("Down", resourceCulture); } }

        internal static string Edit { get { return ResourceManager.GetString("Edit", resourceCulture); } }

        internal static string EndsWith { get { return ResourceManager.GetString("EndsWith", resourceCulture); } }

        internal static string EqualsOperation { get { return ResourceManager.GetString("EqualsOperation", resourceCulture); } }

        internal static string ErrorOccured { get { return ResourceManager.GetString("ErrorOccured", resourceCulture); } }

        internal static string ExportingData { get { return ResourceManager.GetString("ExportingData", resourceCulture); } }

        internal static string FileExtensionMessage { get { return ResourceManager.GetString("FileExtensionMessage", resourceCulture); } }

        internal static string FileSizeMessage { get { return ResourceManager.GetString("FileSizeMessage", resourceCulture); } }

        internal static string FunctionGroupBy { get { return ResourceManager.GetString("FunctionGroupBy", resourceCulture); } }

        internal static string IDProcessException { get { return ResourceManager.GetString("IDProcessException", resourceCulture); } }

        internal static string ImportDashboards { get { return ResourceManager.GetString("ImportDashboards", resourceCulture); } }

        internal static string ImportDictionaries { get { return ResourceManager.GetString("ImportDictionaries", resourceCulture); } }

        internal static string ImportEPs { get { return ResourceManager.GetString("ImportEPs", resourceCulture); } }

        internal static string InList { get { return ResourceManager.GetString("InList", resourceCulture); } }

        internal static string IsGreaterThan { get { return ResourceManager.GetString("IsGreaterThan", resourceCulture); } }

        internal static string IsGreaterThanOrEqualTo { get { return ResourceManager.GetString("IsGreaterThanOrEqualTo", resourceCulture); } }

        internal static string IsLessThan { get { return ResourceManager.GetString("IsLessThan", resourceCulture); } }

        internal static string IsLessThanOrEqualTo { get { return ResourceManager.GetString("IsLessThanOrEqualTo", resourceCulture); } }

        internal static string NameAlreadyTakenMessage { get { return ResourceManager.GetString("NameAlreadyTakenMessage", resourceCulture); } }

        internal static string No { get { return ResourceManager.GetString("No", resourceCulture); } }

        internal static string NoFileFound { get { return ResourceManager.GetString("NoFileFound", resourceCulture); } }

        internal static string NotInList { get { return ResourceManager.GetString("NotInList", resourceCulture); } }

        internal static string Ntext { get { return ResourceManager.GetString("Ntext", resourceCulture); } }

        internal static string Number { get { return ResourceManager.GetString("Number", resourceCulture); } }

        internal static string Number_capital { get { return ResourceManager.GetString("Number_capital", resourceCulture); } }

        internal static string Other { get { return ResourceManager.GetString("Other", resourceCulture); } }

        internal static string PleaseWait { get { return ResourceManager.GetString("PleaseWait", resourceCulture); } }

        internal static string Range { get { return ResourceManager.GetString("Range", resourceCulture); } }

        internal static string Remove { get { return ResourceManager.GetString("Remove", resourceCulture); } }

        internal static string SavingChangesErrorFormatMessage { get { return ResourceManager.GetString("SavingChangesErrorFormatMessage", resourceCulture); } }

        internal static string SavingLPError { get { return ResourceManager.GetString("SavingLPError", resourceCulture); } }

        internal static string Search { get { return ResourceManager.GetString("Search", resourceCulture); } }

        internal static string SelectDashboard { get { return ResourceManager.GetString("SelectDashboard", resourceCulture); } }

        internal static string SelectDictionary { get { return ResourceManager.GetString("SelectDictionary", resourceCulture); } }

        internal static string SelectDictionary2 { get { return ResourceManager.GetString("SelectDictionary2", resourceCulture); } }

        internal static string SelectEpMessage { get { return ResourceManager.GetString("SelectEpMessage", resourceCulture); } }

        internal static string SelectLpMessage { get { return ResourceManager.GetString("SelectLpMessage", resourceCulture); } }

        internal static string SelectUser { get { return ResourceManager.GetString("SelectUser", resourceCulture); } }

        internal static string SequenceException { get { return ResourceManager.GetString("SequenceException", resourceCulture); } }

        internal static string SimpleView { get { return ResourceManager.GetString("SimpleView", resourceCulture); } }

        internal static string SqlGenError { get { return ResourceManager.GetString("SqlGenError", resourceCulture); } }

        internal static string Table { get { return ResourceManager.GetString("Table", resourceCulture); } }

        internal static string TagException { get { return ResourceManager.GetString("TagException", resourceCulture); } }

        internal static string Text { get { return ResourceManager.GetString("Text", resourceCulture); } }

        internal static string Text_capital { get { return ResourceManager.GetString("Text_capital", resourceCulture); } }

        internal static string Type { get { return ResourceManager.GetString("Type", resourceCulture); } }

        internal static string UnsupportedImportTypeException { get { return ResourceManager.GetString("UnsupportedImportTypeException", resourceCulture); } }

        internal static string Up { get { return ResourceManager.GetString("Up", resourceCulture); } }

        internal static string Value { get { return ResourceManager.GetString("Value", resourceCulture); } }

        internal static string View { get { return ResourceManager.GetString("View", resourceCulture); } }

        internal static string Yes { get { return ResourceManager.GetString("Yes", resourceCulture); } }
    }
}
