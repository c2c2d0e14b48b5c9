/*
 * Reads a user process definition from XML, putting its attributes into fields and turning each
 * UserProcessParam node into a parameter object. The parameter list is then sorted by sequence, so
 * list position reflects the sequence attribute rather than the order in the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using eXPorter2Configuration;

namespace eXPorter2Logic.exportImport
{
    public class XLPUserProcess_Import : X_Import
    {
        public string name;
        public string programName;
        public string className;
        public string funcName;
        public bool isDLL;
        public string creatorName;
        public bool createsLink;

        public List<XLPUserProcessParam_Import> xlpUserProcessParams;

        public XLPUserProcess_Import(XmlNode userProcessNode)
        {
            name = LoadString_NonNull(userProcessNode.Attributes, AttrName(XLPUserProcess.EAttribute.Name));
            programName = LoadString_NonNull(userProcessNode.Attributes, AttrName(XLPUserProcess.EAttribute.ProgramName));
            className = LoadString(userProcessNode.Attributes, AttrName(XLPUserProcess.EAttribute.ClassName));
            funcName = LoadString(userProcessNode.Attributes, AttrName(XLPUserProcess.EAttribute.FuncName));
            isDLL = LoadBool_NonNull(userProcessNode.Attributes, AttrName(XLPUserProcess.EAttribute.IsDLL));
            creatorName = LoadString(userProcessNode.Attributes, AttrName(XLPUserProcess.EAttribute.CreatorName));
            createsLink = LoadBool_NonNull(userProcessNode.Attributes, AttrName(XLPUserProcess.EAttribute.CreatesLink));

            var paramNodes = userProcessNode.SelectNodes("UserProcessParams/UserProcessParam");
            xlpUserProcessParams = new List<XLPUserProcessParam_Import>(paramNodes.Count);
            foreach (XmlNode paramNode in paramNodes) {
                var import = new XLPUserProcessParam_Import(paramNode);
                xlpUserProcessParams.Add(import);
            }

            // Parameters with sequences 2, 0, 1 end up as 0, 1, 2. Duplicate sequences are
            // accepted, and List.Sort does not keep their relative order.
            xlpUserProcessParams.Sort(CompareBySequence);
        }


        /// <summary>
        /// Static because it uses no instance state; it compares only sequence and ignores every
        /// other field.
        /// </summary>
        private static int CompareBySequence(XLPUserProcessParam_Import a, XLPUserProcessParam_Import b)
        {
            return a.sequence.CompareTo(b.sequence);
        }
    }

    public class XLPUserProcessParam_Import : X_Import
    {
        public int sequence;
        public string paramName;
        public string fileFilter;
        public string defaultValue;
        public bool required;

        /// <summary>
        /// sequence, paramName and required go through the _NonNull loaders. fileFilter and
        /// defaultValue use plain LoadString, the same loader whose null result XLPLP_Import treats
        /// as a missing owner.
        /// </summary>
        public XLPUserProcessParam_Import(XmlNode userProcessParamNode)
        {
            sequence = LoadInt_NonNull(userProcessParamNode.Attributes, AttrName(XLPUserProcessParam.EAttribute.Sequence));
            paramName = LoadString_NonNull(userProcessParamNode.Attributes, AttrName(XLPUserProcessParam.EAttribute.ParamName));
            fileFilter = LoadString(userProcessParamNode.Attributes, AttrName(XLPUserProcessParam.EAttribute.FileFilter));
            defaultValue = LoadString(userProcessParamNode.Attributes, AttrName(XLPUserProcessParam.EAttribute.DefaultValue));
            required = LoadBool_NonNull(userProcessParamNode.Attributes, AttrName(XLPUserProcessParam.EAttribute.Required));
        }
    }
}
