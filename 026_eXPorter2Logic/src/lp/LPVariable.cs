/*
 * Holds the value chosen for one runtime variable in a run: either a single value or a list of
 * selected values, plus a flag saying whether the variable is skipped. LPVariable is the working
 * object. Its public value properties hide the stored values while it is ignored. It can take
 * values from another LPVariable after checking them against the runtime variable's allowed
 * values. It also round-trips its state through a small XML string. LPVariableContainer is a flat
 * copy of the public state, read through those properties, so an ignored variable shows null
 * values there.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using eXPorter2Logic.sql;
using eXPorter2Common;

namespace eXPorter2Logic.lp
{
    public class LPVariableContainer
    {
        /// <summary>
        /// The wrapping constructor casts ELPVarIgnoreMode into this enum by numeric value, so
        /// these members must keep the same numbering as that enum for the mapping to hold.
        /// </summary>
        public enum EIgnoreMode
        {
            canIgnore,
            usedInView,
            usedInCF,
            usedInUserQuery
        }

        public int idRuntimeVariable;
        public bool manyValues;
        public EIgnoreMode ignoreMode;
        public List<SqlDataType> selectedValues;
        public SqlDataType value;
        public EColumnType columnType;

        public LPVariableContainer() { }

        /// <summary>
        /// Reads singleValue and selectedValues through the properties, so both are null when the
        /// variable is ignored; the list reference is shared with the wrapped variable, not copied.
        /// </summary>
        public LPVariableContainer(LPVariable variableToWrap)
        {
            this.idRuntimeVariable = variableToWrap.idRuntimeVariable;
            this.manyValues = variableToWrap.manyValues;
            this.ignoreMode = (EIgnoreMode)variableToWrap.ignoreMode;
            this.selectedValues = variableToWrap.selectedValues;
            this.value = variableToWrap.singleValue;
            this.columnType = variableToWrap.columnType;
        }   
    }

    [Serializable]
    public class LPVariable
    {
        public int idRuntimeVariable;
        public bool manyValues;
        public ELPVarIgnoreMode ignoreMode;
        /// <summary>
        /// Only has an effect while ignoreMode is canIgnore; IsIgnored reports false in every other
        /// mode whatever this holds.
        /// </summary>
        private bool ignored;

        private List<SqlDataType> _selectedValues;
        private SqlDataType _singleValue;        
        public EColumnType columnType;

        /// <summary>
        /// Source for LoadFromDependentLPVar; while this is null that method does nothing.
        /// </summary>
        public LPVariable copyFromLPVariable;

        public LPVariable(int idRuntimeVariable, bool manyValues, ELPVarIgnoreMode ignoreMode, EColumnType columnType, bool ignored)
        {
            this.idRuntimeVariable = idRuntimeVariable;
            this.manyValues = manyValues;
            this.ignoreMode = ignoreMode;
            this.columnType = columnType;
            this.ignored = ignored;
        }

        /// <summary>
        /// Builds a new list but fills it with the same SqlDataType references; copyFromLPVariable
        /// is not carried over and stays null.
        /// </summary>
        public LPVariable(LPVariable lpVariable_org)
        {
            this.idRuntimeVariable = lpVariable_org.idRuntimeVariable;
            this.manyValues = lpVariable_org.manyValues;
            this.ignoreMode = lpVariable_org.ignoreMode;
            this.ignored = lpVariable_org.ignored;

            if (lpVariable_org._selectedValues != null)
            {
                _selectedValues = new List<SqlDataType>(lpVariable_org._selectedValues.Count);
                foreach (SqlDataType sqlDataType in lpVariable_org._selectedValues)
                    this._selectedValues.Add(sqlDataType);
            }
            this._singleValue = lpVariable_org._singleValue;
            this.columnType = lpVariable_org.columnType;
        }

        /// <summary>
        /// Copies the ignored flag first, then checks each of the source's selected values by its
        /// string form against the runtime variable's value array. For example, with values
        /// {"A","B"} a source selection of "C" throws, and by then the ignored flag has already
        /// been copied. A null or empty value array lets every selection through, and the single
        /// value is never checked.
        /// </summary>
        public void LoadFromDependentLPVar()
        {
            if (copyFromLPVariable != null)
            {
                this.ignored = copyFromLPVariable.ignored;

                bool areFreeValuesValid = true;
                CVariableRuntime varRuntime = eXPorter2Logic.variables.ManagerVariables.GetRuntimeVar(this.idRuntimeVariable);
                CRunVarValues runVarValues = varRuntime.ValuesToStringArray();
                
                // No list of allowed values means no restriction, so areFreeValuesValid stays
                // true.
                if (runVarValues != null && runVarValues.valueArray != null && runVarValues.valueArray.Length > 0)
                {
                    if (copyFromLPVariable._selectedValues != null)
                    {
                        string valueToCheck;
                        foreach (SqlDataType sqlVal in copyFromLPVariable._selectedValues)
                        {
                            valueToCheck = sqlVal.ToString();
                            if (Array.IndexOf(runVarValues.valueArray, valueToCheck) < 0)
                            {
                                areFreeValuesValid = false;
                                break;
                            }
                        }
                    }
                }

                if (!areFreeValuesValid)
                    throw new Exception(string.Format("Selected value from other variable cannot be copied to variable '{0}'.", varRuntime.Name));
                // Both variables now share the same list object, so a later change to one list
                // shows in the other.
                this._selectedValues = copyFromLPVariable._selectedValues;
                this._singleValue = copyFromLPVariable._singleValue;
            }
        }

        /// <summary>
        /// The getter hides the value while ignored, but the setter always stores, so a value set
        /// while ignored reappears once the flag is cleared.
        /// </summary>
        public SqlDataType singleValue
        {
            get
            {
                if (IsIgnored())
                    return null;
                else
                    return _singleValue;                    
            }
            set
            {
                _singleValue = value;
            }
        }

        public List<SqlDataType> selectedValues
        {
            get
            {
                if (IsIgnored())
                    return null;
                else
                    return _selectedValues;
            }
            set
            {
                _selectedValues = value;
            }
        }

        /// <summary>
        /// A variable counts as ignored only when its mode is canIgnore and the flag is set;
        /// variables used in a view, a CF or a user query are never ignored.
        /// </summary>
        public bool IsIgnored()
        {
            if (this.ignoreMode == ELPVarIgnoreMode.canIgnore)
                return ignored;
            else
                return false;
        }

        /// <summary>
        /// Forces the flag back to false outside canIgnore mode, so the stored flag never claims an
        /// ignore that IsIgnored would refuse.
        /// </summary>
        public void SetIgnored(bool value)
        {
            ignored = value;
            if (ignoreMode != ELPVarIgnoreMode.canIgnore)
                ignored = false;
        }

        /// <summary>
        /// Reads the fields directly, not the properties, so an ignored variable can still be
        /// unset. A list holding one null element counts the same as no list: [null] with a null
        /// single value is unset.
        /// </summary>
        public bool IsUnset()
        {
            return (_selectedValues == null || _selectedValues.Count == 0 || (_selectedValues.Count == 1 && _selectedValues[0] == null)) && _singleValue == null;
        }

        /// <summary>
        /// Overwrites columnType, the ignored flag and both stored values from the XML; ignoreMode
        /// and manyValues are left as they were.
        /// </summary>
        public void LoadValueFromXml(string xml)
        {
            LPVariable.LoadFromXml(xml, out this._singleValue, out this._selectedValues, out columnType, out ignored);
        }

        /// <summary>
        /// Expects a columnType element holding the enum's integer, and a type element where 0
        /// means one value element and 1 means a list of item elements. Any other type text leaves
        /// both outputs null. An ignored element with text "1" skips all value parsing, so both
        /// outputs come back null. A missing columnType element makes node null and the InnerText
        /// read throws.
        /// </summary>
        public static void LoadFromXml(string xml, out SqlDataType value, out List<SqlDataType> selectedValues, out EColumnType columnType, out bool ignored)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XmlNodeList list = doc.GetElementsByTagName("columnType");
            XmlNode node = list.Item(0);
            columnType = (EColumnType)int.Parse(node.InnerText);

            list = doc.GetElementsByTagName("type");
            XmlNode typeNode = list.Item(0);

            // The ignored element is optional; when it is absent the variable is treated as not
            // ignored.
            ignored = false;
            list = doc.GetElementsByTagName("ignored");
            if (list.Count > 0)
            {
                XmlNode ignoredNode = list.Item(0);
                if (ignoredNode.InnerText == "1")
                    ignored = true;
            }

            value = null;
            selectedValues = null;

            if (!ignored)
            {
                if (typeNode.InnerText == "0")
                {
                    list = doc.GetElementsByTagName("value");
                    string textValue = list.Item(0).InnerText;

                    // Number and Date columns get parsed types; every other column type keeps the
                    // raw text as SqlText.
                    if (columnType == EColumnType.Number)
                        value = SqlNumber.FromString(textValue);
                    else if (columnType == EColumnType.Date)
                        value = SqlDate.FromString(textValue);
                    else
                        value = new SqlText(textValue);
                }
                else if (typeNode.InnerText == "1")
                {
                    list = doc.GetElementsByTagName("item");
                    selectedValues = new List<SqlDataType>(list.Count);
                    for (int i = 0; i < list.Count; i++)
                    {
                        string textValue = list.Item(i).InnerText;
                        // List items are parsed per element with the column type, unlike the
                        // single-value branch, which picks the type by hand.
                        selectedValues.Add(SqlDataType.CreateFromString(textValue, columnType));
                    }
                }
            }
        }

        /// <summary>
        /// Writes columnType, then type, then one branch of content. Ignored wins over any stored
        /// value, a single value wins over a list, and with neither the type becomes "2". For
        /// example, a non-ignored variable holding a single value 5 yields
        /// &lt;root&gt;&lt;columnType&gt;…&lt;/columnType&gt;&lt;type&gt;0&lt;/type&gt;&lt;value&gt;5&lt;/value&gt;&lt;/root&gt;.
        /// An ignored one leaves type empty and adds &lt;ignored&gt;1&lt;/ignored&gt;, which
        /// LoadFromXml reads before it looks at type.
        /// </summary>
        public string SaveValueToXml()
        {
            XmlDocument doc = new XmlDocument();

            XmlElement root = doc.CreateElement("root");
            doc.AppendChild(root);
            XmlNode docNode = doc.DocumentElement;

            XmlElement columnTypeNode = doc.CreateElement("columnType");
            docNode.AppendChild(columnTypeNode);
            columnTypeNode.InnerText = ((int)this.columnType).ToString();

            XmlElement typeNode = doc.CreateElement("type");
            docNode.AppendChild(typeNode);

            // Uses IsIgnored, so the ignored element is only written in canIgnore mode; in other
            // modes the stored values are saved even if the raw flag is set.
            if (IsIgnored())
            {
                XmlElement ignoredNode = doc.CreateElement("ignored");
                ignoredNode.InnerText = "1";
                docNode.AppendChild(ignoredNode);
            }
            else if (this._singleValue != null)
            {
                typeNode.InnerText = "0";

                XmlElement valueNode = doc.CreateElement("value");
                valueNode.InnerText = this._singleValue.ToString();
                docNode.AppendChild(valueNode);
            }
            else if (this._selectedValues != null)
            {
                typeNode.InnerText = "1";

                foreach (SqlDataType sqlValue in this._selectedValues)
                {
                    XmlElement valueNode = doc.CreateElement("item");
                    valueNode.InnerText = sqlValue.ToString();
                    docNode.AppendChild(valueNode);
                }
            }
            else
            {
                typeNode.InnerText = "2";
            }
            return doc.OuterXml;
        }
    }
    
}
