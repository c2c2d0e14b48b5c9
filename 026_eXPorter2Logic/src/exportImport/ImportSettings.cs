namespace eXPorter2Logic.exportImport
{
    /** Store of import options chosen by user at import procedure. */
    public class ImportSettings
    {
        /// <summary>
        /// Defaults used whenever a factory does not set the option itself.
        /// </summary>
        public static readonly bool defPreferReplace = true;
        public static readonly bool defAllowPartialDictImport = false;

        public string absTempFilePath;
        public bool preferReplace;
        public bool allowPartialDictImport;
        public string warningMsg;

        /// <summary>
        /// Never set by these constructors; it stays null until a caller assigns it.
        /// </summary>
        public string tmpDir;

        /** Creates the setting store using default values. */
        public ImportSettings(string absTempFilePath)
            : this(absTempFilePath, defPreferReplace, defAllowPartialDictImport)
        {
        }

        private ImportSettings(string absTempFilePath, bool preferReplace, bool allowPartialDictImport)
        {
            this.absTempFilePath = absTempFilePath;
            this.preferReplace = preferReplace;
            this.allowPartialDictImport = allowPartialDictImport;
        }

        /** For other use cases (including everything but dictionaries). */
        public static ImportSettings CreateForNonDict(string absTempFilePath, bool preferReplace)
        {
            return new ImportSettings(absTempFilePath, preferReplace, defAllowPartialDictImport);
        }

        /** Created specifically for the dictionary import. */
        public static ImportSettings CreateForDict(string absTempFilePath, bool allowPartialDictImport)
        {
            return new ImportSettings(absTempFilePath, defPreferReplace, allowPartialDictImport);
        }
    }
}
