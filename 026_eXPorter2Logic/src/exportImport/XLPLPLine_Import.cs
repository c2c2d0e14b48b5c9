/*
 * Reads one line of an exported LP from XML into plain import objects. The line constructor reads
 * its attributes, then picks exactly one details subclass from the LPLineDetails child. That
 * subclass builds its own nested objects: an EP line with its variables, a macro line, a control
 * line holding one of four control kinds, or a process line with parameters sorted by sequence.
 * All parsing happens in constructors, so a malformed node surfaces as an exception from the
 * outermost new.
 */
using System;
using System.Collections.Generic;

using System.Xml;

namespace eXPorter2Logic.exportImport
{
    public class XLPLPLine_Import : X_Import
    {
        /// <summary>
        /// Position of the line; XLPLP_Import sorts its lines by this value.
        /// </summary>
        public int sequence;
        public string name;
        /// <summary>
        /// Optional outcome targets read with the nullable loader; nothing here checks them against
        /// the sequences of other lines.
        /// </summary>
        public int? onSuccess;
        public int? onFailure;
        public int? onNoData;

        public XLPLPLineDetails_Import xlpLPLineDetails;

        public XLPLPLine_Import(XmlNode lpLineNode)
        {
            sequence = LoadInt_NonNull(lpLineNode.Attributes, AttrName(XLPLPLine.EAttribute.Sequence));
            name = LoadString_NonNull(lpLineNode.Attributes, AttrName(XLPLPLine.EAttribute.Name));
            onSuccess = LoadInt(lpLineNode.Attributes, AttrName(XLPLPLine.EAttribute.OnSuccess));
            onFailure = LoadInt(lpLineNode.Attributes, AttrName(XLPLPLine.EAttribute.OnFailure));
            onNoData = LoadInt(lpLineNode.Attributes, AttrName(XLPLPLine.EAttribute.OnNoData));

            // Detail kinds are tried in a fixed order: LineEP, LineMacro, LineControl,
            // LineProcess. If a node holds more than one, the first found wins and the rest are
            // ignored.
            var openEPNode = lpLineNode.SelectSingleNode("LPLineDetails/LineEP");
            if (openEPNode != null) {
                xlpLPLineDetails = new XLPLPLineOpenEP_Import(openEPNode);
            } else {
                var macroNode = lpLineNode.SelectSingleNode("LPLineDetails/LineMacro");
                if (macroNode != null) {
                    xlpLPLineDetails = new XLPLPLineMacro_Import(macroNode);
                } else {
                    var controlNode = lpLineNode.SelectSingleNode("LPLineDetails/LineControl");
                    if (controlNode != null) {
                        xlpLPLineDetails = new XLPLPLineControl_Import(controlNode);
                    } else {
                        var processNode = lpLineNode.SelectSingleNode("LPLineDetails/LineProcess");
                        if (processNode != null) {
                            xlpLPLineDetails = new XLPLPLineProcess_Import(processNode);
                        } else {
                            // A line with none of the four kinds cannot be read, so the enclosing
                            // LP import fails here.
                            throw (new Exception("Invalid LPLineDetails node."));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Common base so a line can hold any of the four detail kinds in one field; readers must
    /// type-test to reach the specific data.
    /// </summary>
    public abstract class XLPLPLineDetails_Import : X_Import
    {
        protected XLPLPLineDetails_Import()
            : base() { }
    }

    public class XLPLPLineOpenEP_Import : XLPLPLineDetails_Import
    {
        public string dictName;
        public string epName;
        public List<XLPLPVariable_Import> xlpLPVariables;

        public XLPLPLineOpenEP_Import(XmlNode lpLineOpenEPNode)
        {
            dictName = LoadString_NonNull(lpLineOpenEPNode.Attributes, AttrName(XLPLPLineOpenEP.EAttribute.DictName));
            epName = LoadString_NonNull(lpLineOpenEPNode.Attributes, AttrName(XLPLPLineOpenEP.EAttribute.EPName));

            // Variables are kept in document order; unlike process parameters, they are not
            // sorted.
            var varNodes = lpLineOpenEPNode.SelectNodes("LPVariables/LPVariable");
            xlpLPVariables = new List<XLPLPVariable_Import>(varNodes.Count);
            foreach (XmlNode varNode in varNodes) {
                var import = new XLPLPVariable_Import(varNode);
                xlpLPVariables.Add(import);
            }
        }
    }

    public class XLPLPVariable_Import : X_Import
    {
        public string variableOwner;
        public string variableName;
        public string valueXml;

        /// <summary>
        /// The three copy fields are read independently, so any mix of them may be absent; nothing
        /// here checks that they are set together.
        /// </summary>
        public int? copyLineSequence = null;

        public string copyVarOwner;
        public string copyVarName;

        public XLPLPVariable_Import(XmlNode lpVarNode)
        {
            variableName = LoadString_NonNull(lpVarNode.Attributes, AttrName(XLPLPVariable.EAttribute.VariableName));
            variableOwner = LoadString_NonNull(lpVarNode.Attributes, AttrName(XLPLPVariable.EAttribute.VariableOwner));

            var valueXMLNode = lpVarNode.SelectSingleNode("ValueXml");
            // A ValueXml child is required: if it is missing, SelectSingleNode returns null and
            // reading InnerXml throws. InnerXml keeps the child markup as text, unlike the
            // InnerText used for process parameter values.
            valueXml = valueXMLNode.InnerXml;

            copyLineSequence = LoadInt(lpVarNode.Attributes, AttrName(XLPLPVariable.EAttribute.CopyFromVarLineSequence));
            copyVarOwner = LoadString(lpVarNode.Attributes, AttrName(XLPLPVariable.EAttribute.CopyFromVarOwner));
            copyVarName = LoadString(lpVarNode.Attributes, AttrName(XLPLPVariable.EAttribute.CopyFromVarName));
        }
    }

    public class XLPLPLineMacro_Import : XLPLPLineDetails_Import
    {
        public string filename;
        public string macroName;

        public XLPLPLineMacro_Import(XmlNode lpLineOpenEPNode)
        {
            filename = LoadString_NonNull(lpLineOpenEPNode.Attributes, AttrName(XLPLPLineMacro.EAttribute.Filename));
            macroName = LoadString_NonNull(lpLineOpenEPNode.Attributes, AttrName(XLPLPLineMacro.EAttribute.MacroName));
        }
    }

    public class XLPLPLineControl_Import : XLPLPLineDetails_Import
    {
        /// <summary>
        /// After construction exactly one of these four fields is non-null and the others stay
        /// null.
        /// </summary>
        public XLPLPLineControlWaitFor_Import xlpLPLineControlWaitFor;
        public XLPLPLineControlWaitUntil_Import xlpLPLineControlWaitUntil;
        public XLPLPLineControlGoto_Import xlpLPLineControlGoto;
        public XLPLPLineControlEnd_Import xlpLPLineControlEnd;

        public XLPLPLineControl_Import(XmlNode controlNode)
        {
            // Same first-match precedence as the line details: WaitFor, then WaitUntil, then
            // GotoStep, then End.
            var waitForNode = controlNode.SelectSingleNode("WaitFor");
            if (waitForNode != null) {
                xlpLPLineControlWaitFor = new XLPLPLineControlWaitFor_Import(waitForNode);
            } else {
                var waitUntilNode = controlNode.SelectSingleNode("WaitUntil");
                if (waitUntilNode != null) {
                    xlpLPLineControlWaitUntil = new XLPLPLineControlWaitUntil_Import(waitUntilNode);
                } else {
                    var gotoNode = controlNode.SelectSingleNode("GotoStep");
                    if (gotoNode != null) {
                        xlpLPLineControlGoto = new XLPLPLineControlGoto_Import(gotoNode);
                    } else {
                        var endNode = controlNode.SelectSingleNode("End");
                        if (endNode != null) {
                            // End carries no data, so only the element's presence matters; the
                            // object exists just to make its field non-null.
                            xlpLPLineControlEnd = new XLPLPLineControlEnd_Import();
                        } else {
                            throw (new Exception("Not a valid LineControl node."));
                        }
                    }
                }
            }
        }
    }

    public class XLPLPLineControlWaitFor_Import : X_Import
    {
        public int seconds;

        public XLPLPLineControlWaitFor_Import(XmlNode waitForNode)
        {
            seconds = LoadInt_NonNull(waitForNode.Attributes, AttrName(XLPLPLineProcessControlWaitFor.EAttribute.Seconds));
        }
    }

    public class XLPLPLineControlWaitUntil_Import : X_Import
    {
        public short hour;
        public short minute;
        public short second;
        public EAMPM amPm;

        public XLPLPLineControlWaitUntil_Import(XmlNode waitUntilNode)
        {
            // Values are cast from int to short with no range check; in an unchecked context,
            // 70000 would become 4464.
            hour = (short)LoadInt_NonNull(waitUntilNode.Attributes, AttrName(XLPLPLineProcessControlWaitUntil.EAttribute.Hour));
            minute = (short)LoadInt_NonNull(waitUntilNode.Attributes, AttrName(XLPLPLineProcessControlWaitUntil.EAttribute.Minute));
            second = (short)LoadInt_NonNull(waitUntilNode.Attributes, AttrName(XLPLPLineProcessControlWaitUntil.EAttribute.Second));
            // The day-night attribute is read as a string, then mapped to an EAMPM member by name.
            amPm = LoadEnumFromName_NonNull<EAMPM>(LoadString_NonNull(waitUntilNode.Attributes, AttrName(XLPLPLineProcessControlWaitUntil.EAttribute.DayNight)));
        }
    }

    public class XLPLPLineControlGoto_Import : X_Import
    {
        public int stepIndex;

        public XLPLPLineControlGoto_Import(XmlNode gotoStepNode)
        {
            stepIndex = LoadInt_NonNull(gotoStepNode.Attributes, AttrName(XLPLPLineProcessControlGotoStep.EAttribute.StepIndex));
        }
    }

    public class XLPLPLineControlEnd_Import
    {

    }

    public class XLPLPLineProcess_Import : XLPLPLineDetails_Import
    {
        public string processName;
        public List<XLPLPLineProcessParam_Import> xlpLPLineProcessParams;
        public int? systemProcessID = null;

        public XLPLPLineProcess_Import(XmlNode processNode)
        {
            // Either a SystemProcess node with a numeric id or a UserProcessRef with a name is
            // accepted, with SystemProcess checked first. Exactly one of systemProcessID and
            // processName gets a value.
            var systemProcessNode = processNode.SelectSingleNode("ProcessType/SystemProcess");
            if (systemProcessNode != null) {
                // Read directly rather than through the loaders. A missing SystemProcId attribute
                // gives a NullReferenceException; a non-numeric value gives a FormatException and
                // an out-of-range one an OverflowException.
                systemProcessID = int.Parse(systemProcessNode.Attributes["SystemProcId"].Value);
            } else {
                var userProcessNode = processNode.SelectSingleNode("ProcessType/UserProcessRef");
                if (userProcessNode != null) {
                    processName = userProcessNode.Attributes["ProcessName"].Value;
                } else {
                    throw (new Exception("Invalid or missing ProcessType node."));
                }
            }

            var paramNodes = processNode.SelectNodes("LineProcessParams/LineProcessParam");
            xlpLPLineProcessParams = new List<XLPLPLineProcessParam_Import>(paramNodes.Count);
            foreach (XmlNode paramNode in paramNodes) {
                var import = new XLPLPLineProcessParam_Import(paramNode);
                xlpLPLineProcessParams.Add(import);
            }

            // Parameters are reordered by their sequence attribute, so sequences 3, 1, 2 in the
            // file become 1, 2, 3 in the list. List.Sort is not stable, so parameters with equal
            // sequence may come out in either order.
            xlpLPLineProcessParams.Sort(CompareBySequence);
        }

        private int CompareBySequence(XLPLPLineProcessParam_Import a, XLPLPLineProcessParam_Import b)
        {
            return a.sequence.CompareTo(b.sequence);
        }
    }

    public class XLPLPLineProcessParam_Import : X_Import
    {
        public int sequence;
        public string value;

        public XLPLPLineProcessParam_Import(XmlNode paramNode)
        {
            sequence = LoadInt_NonNull(paramNode.Attributes, AttrName(XLPLPLineProcessParam.EAttribute.Sequence));

            var valueNode = paramNode.SelectSingleNode("Value");
            // A Value child is required; InnerText drops any markup and joins the text content.
            value = valueNode.InnerText;
        }
    }    
}
