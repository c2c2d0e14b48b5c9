/*
 * Defines, for each import type, the ordered list of wizard pages and turns a page's position in
 * that list into a step caption. ImportParams.Gather reads index, importType and forRunVarsDict
 * from the request, and the instance FillStepInfo then uses the gathered type and flag, so Gather
 * must run first. The static FillStepInfo picks the table for the import type, finds the entry
 * whose page type and flag both match, and formats its 1-based position and the table length into
 * the caller's title. ImportPageClass is the table entry.
 */
using System;
using eXPorter2Common;
using eXPorter2DataSources;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication {

    #region Params

    public class ImportParams : IGather {
        /// <summary>
        /// Each table lists pages in wizard order; a step number is an entry's position plus one,
        /// so inserting or reordering entries renumbers every later step.
        /// </summary>
        private static readonly ImportPageClass[] userImportPages = new ImportPageClass[]{
			new ImportPageClass(typeof( ImportUser )),
			new ImportPageClass(typeof( ImportUserStep2 ))
		};

        private static readonly ImportPageClass[] dictImportPages = new ImportPageClass[]{
			new ImportPageClass(typeof( ImportDict )),
			new ImportPageClass(typeof( ImportUserStep2 )),
			new ImportPageClass(typeof( ImportUserMapping )),
			new ImportPageClass(typeof( ImportDictStep2 )),
			new ImportPageClass(typeof( ImportDictStep3 )),
			new ImportPageClass(typeof( ImportDictStep4 )),
			new ImportPageClass(typeof( ImportDictStep5 ))
		};

        /// <summary>
        /// Page types after ImportVariable reappear flagged true for a second pass; the flag keeps
        /// the two occurrences apart, e.g. ImportDictStep2 is step 5 of 15 unflagged and step 12 of
        /// 15 flagged.
        /// </summary>
        private static readonly ImportPageClass[] epImportPages = new ImportPageClass[]{
			new ImportPageClass (typeof(ImportEP)),
			new ImportPageClass (typeof(ImportUserStep2)),
			new ImportPageClass (typeof(ImportUserMapping)),
			new ImportPageClass (typeof(ImportEPStep2)),
			new ImportPageClass (typeof(ImportDictStep2)),
			new ImportPageClass (typeof(ImportDictStep3)),
			new ImportPageClass (typeof(ImportDictStep4)),
			new ImportPageClass (typeof(ImportDictStep5)),
			new ImportPageClass (typeof(ImportEPStep3)),
			new ImportPageClass (typeof(ImportSubReport)),
			new ImportPageClass (typeof(ImportVariable)),
			new ImportPageClass (typeof(ImportDictStep2), true),
			new ImportPageClass (typeof(ImportDictStep3), true),
			new ImportPageClass (typeof(ImportDictStep4), true),
			new ImportPageClass (typeof(ImportDictStep5), true)
		};

        private static readonly ImportPageClass[] lpImportPages = new ImportPageClass[]{
			new ImportPageClass (typeof(ImportLP)),
			new ImportPageClass (typeof(ImportUserStep2)),
			new ImportPageClass (typeof(ImportUserMapping)),
			new ImportPageClass (typeof(ImportLPStep2)),
			new ImportPageClass (typeof(ImportUserProcess)),
			new ImportPageClass (typeof(ImportDictStep2)),
			new ImportPageClass (typeof(ImportDictStep3)),
			new ImportPageClass (typeof(ImportDictStep4)),
			new ImportPageClass (typeof(ImportDictStep5)),
			new ImportPageClass (typeof(ImportEPStep3)),
			new ImportPageClass (typeof(ImportSubReport)),
			new ImportPageClass (typeof(ImportVariable)),
			new ImportPageClass (typeof(ImportDictStep2), true),
			new ImportPageClass (typeof(ImportDictStep3), true),
			new ImportPageClass (typeof(ImportDictStep4), true),
			new ImportPageClass (typeof(ImportDictStep5), true)
		};
        private static readonly ImportPageClass[] dashImportPages = new ImportPageClass[]{
			new ImportPageClass (typeof(ImportDash)),
			new ImportPageClass (typeof(ImportUserStep2)),
			new ImportPageClass (typeof(ImportUserMapping)),
			new ImportPageClass (typeof(ImportDashStep2)),
			new ImportPageClass (typeof(ImportLPStep2)),
			new ImportPageClass (typeof(ImportUserProcess)),
			new ImportPageClass (typeof(ImportDictStep2)),
			new ImportPageClass (typeof(ImportDictStep3)),
			new ImportPageClass (typeof(ImportDictStep4)),
			new ImportPageClass (typeof(ImportDictStep5)),
			new ImportPageClass (typeof(ImportEPStep3)),
			new ImportPageClass (typeof(ImportSubReport)),
			new ImportPageClass (typeof(ImportVariable)),
			new ImportPageClass (typeof(ImportDictStep2), true),
			new ImportPageClass (typeof(ImportDictStep3), true),
			new ImportPageClass (typeof(ImportDictStep4), true),
			new ImportPageClass (typeof(ImportDictStep5), true),
		};

        public int index;
        public EImportType importType;
        public bool forRunVarsDict;

        /// <summary>
        /// Returns false if index or importType is missing, blank or non-numeric; index is checked
        /// first, so a bad index returns before importType is read.
        /// </summary>
        public virtual bool Gather() {
            string val = WebUtils.Request( "index" );
            if ( val != null && val.Trim() != string.Empty ) {
                int result;
                if ( int.TryParse( val, out result ) ) {
                    index = result;
                }
                else {
                    return false;
                }
            }
            else {
                return false;
            }

            val = WebUtils.Request( "importType" );
            if ( val != null && val.Trim() != string.Empty ) {
                int result;
                if ( int.TryParse( val, out result ) ) {
                    // A number outside EImportType is accepted without error but leaves importType
                    // at its current value, which FillStepInfo then uses.
                    if ( Enum.IsDefined( typeof( EImportType ), result ) ) {
                        this.importType = (EImportType)result;
                    }
                }
                else {
                    return false;
                }
            }
            else {
                return false;
            }
            val = WebUtils.Request( "forRunVarsDict" );
            // An absent forRunVarsDict leaves the field unchanged; when present, only the exact
            // text 1 means true.
            if ( val != null && val.Trim() != string.Empty ) {
                this.forRunVarsDict = ( val == "1" );
            }
            return true;
        }

        public string FillStepInfo( string title, Type type ) {
            return FillStepInfo( title, type, this.importType, this.forRunVarsDict );
        }

        /// <summary>
        /// Always passes false, so this overload never resolves the flagged second-pass entries.
        /// </summary>
        public static string FillStepInfo( string title, Type type, EImportType importType ) {
            return FillStepInfo( title, type, importType, false );
        }

        public static string FillStepInfo( string title, Type type, EImportType importType, bool forRunVarsDict ) {
            ImportPageClass[] importPages;
            // Any import type not listed here throws instead of producing a caption.
            if ( importType == EImportType.userImport )
                importPages = userImportPages;
            else if ( importType == EImportType.dictDefImport )
                importPages = dictImportPages;
            else if ( importType == EImportType.epImport )
                importPages = epImportPages;
            else if ( importType == EImportType.lpImport )
                importPages = lpImportPages;
            else if ( importType == EImportType.dashImport )
                importPages = dashImportPages;
            else
                throw new Exception( "Unknown import type." );

            int index = 0;
            int len = importPages.Length;
            // Types are compared by reference and the loop does not stop on a match, so the last
            // matching entry wins; Array.IndexOf locates that entry by reference. With no match
            // index stays 0.
            foreach ( var importPage in importPages ) {
                if ( (object)importPage.type == (object)type && importPage.forRunVarsDict == forRunVarsDict ) {
                    index = Array.IndexOf( importPages, importPage ) + 1;
                }
            }
            // title is a composite format string with {0} for the step and {1} for the total, e.g.
            // Step {0} of {1} for ImportUser gives Step 1 of 2.
            return string.Format( title, index, len );
        }
    }

    #endregion

    /// <summary>
    /// Immutable table entry pairing a page type with the second-pass flag; it has no equality
    /// override, so entries compare by reference.
    /// </summary>
    internal class ImportPageClass {
        public Type type { get; private set; }
        public bool forRunVarsDict { get; private set; }

        public ImportPageClass( Type type ) : this( type, false ) { }
        public ImportPageClass( Type type, bool forRunVarsDict ) {
            this.type = type;
            this.forRunVarsDict = forRunVarsDict;
        }
    }

}
