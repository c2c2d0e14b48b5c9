/*
 * Holds one reference inside a formula (a table column, a computed field, a variable or a complex
 * function) as its full identifier string, and parses that string to tell which kind it is. Column
 * identifiers are formatted and parsed by the current database's SQL helpers. Computed fields use
 * FUN(name), variables start with '@', '#' or '$', and the database recognizes complex function
 * names. PrintXmlId tries these readings in that order to map the identifier to an id-based XML
 * element.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using eXPorter2DataSets;
using eXPorter2Common;
using eXPorter2Logic.variables;

namespace eXPorter2Logic.sql
{
    public class CFormulaItem_Column : IFormulaItem
    {
        public string fullColumnID;

        public CFormulaItem_Column(string fullColumnID)
        {
            // The identifier is stored HTML-decoded, and PrintXml encodes it again.
            this.fullColumnID = HttpUtility.HtmlDecode(fullColumnID);
        }

        /// <summary>
        /// cfRegex needs the whole string to be FUN(...) and captures the text between greedily, so
        /// "FUN(a(b))" gives "a(b)". varRegex takes the first character as the type and the rest,
        /// at least one character, as the name.
        /// </summary>
        private static Regex cfRegex = new Regex("^FUN\\((?<name>.+)\\)$", RegexOptions.Compiled);
        private static Regex varRegex = new Regex("^(?<varType>[\\@\\#\\$])(?<name>.+)$", RegexOptions.Compiled);

        public static string GetFullReportItemColumnID(dsViewReport.ViewReportItemColumnRow drColumn)
        {
            string colDesc = GetFullReportItemColumnID(drColumn.IsComputedField, drColumn.Name, drColumn.TableDescription, drColumn.Description);
            return colDesc;
        }

        /// <summary>
        /// Chooses FUN(cfName) for computed fields and the database column form otherwise; the
        /// arguments of the other case are ignored.
        /// </summary>
        public static string GetFullReportItemColumnID(bool isCF, string cfName, string tableDesc, string colDesc)
        {
            if (isCF)
            {
                return GetFullComputedFieldID(cfName);
            }
            else
            {
                return GetFullColumnID(tableDesc, colDesc);
            }
        }

        public static string GetFullColumnID(string reportItemDesc, string columnDesc)
        {
            return Current.anyDB.Sql.SqlColumn(reportItemDesc, columnDesc);
        }

        public static string GetFullComputedFieldID(string cfName)
        {
            return "FUN(" + cfName + ")";
        }

        public static bool ParseFullColumnIDAsColumn(string fullColumnID, out string table, out string column)
        {
            return Current.anyDB.ParseFullColumn(fullColumnID, out table, out column);
        }

        public static bool ParseFullColumnIDAsCFComplexFunction(string complexCFFunction)
        {
            return Current.anyDB.ParseCFComplexFunction(complexCFFunction);
        }
        
        /// <summary>
        /// Example: "FUN(Total)" gives cfName "Total" and returns true; "Total" gives null and
        /// returns false.
        /// </summary>
        public static bool ParseFullColumnIDAsComputedFieldName(string fullColumnID, out string cfName)
        {
            Match match = cfRegex.Match(fullColumnID);
            if (match.Success)
            {
                cfName = match.Groups["name"].Value;
                return true;
            }
            else
            {
                cfName = null;
                return false;
            }
        }

        /// <summary>
        /// '@' gives a user variable and '#' a system-typed variable, both looked up with an owner.
        /// '$' gives a system variable with isSystem true, looked up by name alone. Example: "$X"
        /// gives name "X", type system and isSystem true.
        /// </summary>
        public static bool ParseFullColumnIDAsVariable(string fullColumnID, out string variableName, out EVariableType? variableType, out bool isSystem)
        {
            isSystem = false;
            Match match = varRegex.Match(fullColumnID);
            if (match.Success)
            {
                variableName = match.Groups["name"].Value;
                string strVarType = match.Groups["varType"].Value;
                if (strVarType == "@")
                {
                    variableType = EVariableType.user;
                }
                else if (strVarType == "#")
                {
                    variableType = EVariableType.system;
                }
                else
                {
                    variableType = EVariableType.system;
                    isSystem = true;
                }
                return true;
            }
            else
            {
                variableName = null;
                variableType = null;
                return false;
            }
        }

        public string Print()
        {
            return fullColumnID;
        }

        /// <summary>
        /// Encoding keeps the &lt;item&gt; element well formed when a name contains '&lt;' or
        /// '&amp;'.
        /// </summary>
        public string PrintXml()
        {
            return "<item>" + HttpUtility.HtmlEncode(fullColumnID) + "</item>";
        }

        /// <summary>
        /// A missing key in any of the dictionaries throws KeyNotFoundException, and an identifier
        /// that matches no kind throws at the end.
        /// </summary>
        public CXmlId PrintXmlId(Dictionary<string, int> dictIdReportTables,
                                    Dictionary<int, Dictionary<string, int>> dictAllIDReportColumns,
                                    Dictionary<string, int> dictComputedFieldIDs,
                                    string newOwner)
        {
            {
                string tableDesc, colDesc;
                if (ParseFullColumnIDAsColumn(fullColumnID, out tableDesc, out colDesc))
                {
                    // Column ids come from two lookups: table description to report table id, then
                    // that table's column description to report column id.
                    int idReportTable = dictIdReportTables[tableDesc];
                    Dictionary<string, int> dictIDReportColumns = dictAllIDReportColumns[idReportTable];
                    int idReportColumn = dictIDReportColumns[colDesc];
                    return new CXmlId(string.Format("<ReportColumn id=\"{0}\" />", idReportColumn), idReportColumn, CXmlId.EIDType.reportColumn);
                }
            }
            {
                string cfName;
                if (ParseFullColumnIDAsComputedFieldName(fullColumnID, out cfName))
                {
                    int idComputedField = dictComputedFieldIDs[cfName];
                    return new CXmlId(string.Format("<ComputedField id=\"{0}\" />", idComputedField), idComputedField, CXmlId.EIDType.computedField);
                }
            }
            {
                string varName;
                EVariableType? varType;
                bool isSystem;
                if (ParseFullColumnIDAsVariable(fullColumnID, out varName, out varType, out isSystem))
                {
                    CVariable var;
                    if (isSystem)
                    {
                        var = ManagerVariables.GetSystemVariableByName(varName);
                    }
                    else
                    {
                        // User-typed variables are looked up under newOwner, so the id points at
                        // the new owner's variable.
                        var = ManagerVariables.GetVariableByNameAndOwner(varName, varType.Value, newOwner);
                    }
                    // A variable that is neither predefined nor runtime produces no element here,
                    // and the identifier is then tried as a complex function.
                    CVariablePredefined varSystem = var as CVariablePredefined;
                    if (varSystem != null)
                    {
                        return new CXmlId(string.Format("<VarPredefined id=\"{0}\" />", varSystem.IDVarPredefined), varSystem.IDVarPredefined, CXmlId.EIDType.varPredefined);
                    }
                    else
                    {
                        CVariableRuntime varUser = var as CVariableRuntime;
                        if (varUser != null)
                        {
                            return new CXmlId(string.Format("<VarRuntime id=\"{0}\" />", varUser.IDVarRuntime), varUser.IDVarRuntime, CXmlId.EIDType.varRuntime);
                        }
                    }
                }
            }
            {
                string complexCFFunction;
                if (ParseFullColumnIDAsCFComplexFunction(fullColumnID))
                {
                    complexCFFunction = this.fullColumnID;
                    return new CXmlId(string.Format("<CFComplexFunction name=\"{0}\" />", complexCFFunction), complexCFFunction, CXmlId.EIDType.cfComplexName);
                }
            }
            throw new Exception("PrintXmlId failed.");
        }
    }
}
