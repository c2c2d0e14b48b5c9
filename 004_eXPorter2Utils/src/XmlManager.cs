/*
 * Holds join definitions between two tables, helpers for temporary files and folders, and
 * conversions between string lists or output fragments and XML. CRelation describes one join, its
 * type and its list of CRelationDetails column conditions. The static helpers turn operators and
 * join types into SQL or escaped text and flip them when the two tables swap sides.
 * TempUtilsConfigurable builds every temporary path from the application directory by plain
 * concatenation, and XmlManager writes strings as item elements, reads them back, and copies
 * selected elements of an output fragment into a target document.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml;
using System.IO;

namespace eXPorter2Utils
{
    /// <summary>
    /// One condition of a join: the primary column compared to the secondary column with
    /// relOperator, with the Desc fields holding display text beside the column names.
    /// </summary>
    public class CRelationDetails
    {
        private eXPorter2Common.EOperator relOperator;
        private string primaryColumnName;
        private string primaryColumnDesc;
        private string secondaryColumnName;
        private string secondaryColumnDesc;

        public CRelationDetails
            (eXPorter2Common.EOperator relOperator, string primaryColumnName, string primaryColumnDesc,
            string secondaryColumnName, string secondaryColumnDesc)
        {
            this.relOperator = relOperator;
            this.primaryColumnName = primaryColumnName;
            this.primaryColumnDesc = primaryColumnDesc;
            this.secondaryColumnName = secondaryColumnName;
            this.secondaryColumnDesc = secondaryColumnDesc;
        }

        public eXPorter2Common.EOperator RelOperator
        {
            get { return relOperator; }
            set { relOperator = value; }
        }
        public string PrimaryColumnName
        {
            get { return primaryColumnName; }
            set { primaryColumnName = value; }
        }
        public string PrimaryColumnDesc
        {
            get { return primaryColumnDesc; }
            set { primaryColumnDesc = value; }
        }
        public string SecondaryColumnName
        {
            get { return secondaryColumnName; }
            set { secondaryColumnName = value; }
        }
        public string SecondaryColumnDesc
        {
            get { return secondaryColumnDesc; }
            set { secondaryColumnDesc = value; }
        }
        /// <summary>
        /// Exact, case-sensitive match against the six SQL comparison symbols; anything else,
        /// including null or surrounding spaces, throws. EOperatorToString is its inverse.
        /// </summary>
        public static eXPorter2Common.EOperator StringToEOperator(string value)
        {
            if (value == "=")
            {
                return eXPorter2Common.EOperator.OP_Equals;
            }
            else if (value == "<=")
            {
                return eXPorter2Common.EOperator.OP_LE;
            }
            else if (value == ">=")
            {
                return eXPorter2Common.EOperator.OP_GE;
            }
            else if (value == "<")
            {
                return eXPorter2Common.EOperator.OP_LT;
            }
            else if (value == ">")
            {
                return eXPorter2Common.EOperator.OP_GT;
            }
            else if (value == "<>")
            {
                return eXPorter2Common.EOperator.OP_NotEquals;
            }
            else throw new System.Exception("Not a valid operator value.");
        }
        public static string EOperatorToString(eXPorter2Common.EOperator value)
        {
            if (value == eXPorter2Common.EOperator.OP_Equals)
            {
                return "=";
            }
            else if (value == eXPorter2Common.EOperator.OP_LE)
            {
                return "<=";
            }
            else if (value == eXPorter2Common.EOperator.OP_GE)
            {
                return ">=";
            }
            else if (value == eXPorter2Common.EOperator.OP_LT)
            {
                return "<";
            }
            else if (value == eXPorter2Common.EOperator.OP_GT)
            {
                return ">";
            }
            else if (value == eXPorter2Common.EOperator.OP_NotEquals)
            {
                return "<>";
            }
            else throw new System.Exception("Not a valid operator value.");
        }
        /// <summary>
        /// Same symbols as EOperatorToString, but with &lt; and &gt; written as &amp;lt; and
        /// &amp;gt;, so "&lt;&gt;" becomes "&amp;lt;&amp;gt;" and can go into HTML or XML text.
        /// </summary>
        public static string EOperatorToEscapedString(eXPorter2Common.EOperator value)
        {
            if (value == eXPorter2Common.EOperator.OP_Equals)
            {
                return "=";
            }
            else if (value == eXPorter2Common.EOperator.OP_LE)
            {
                return "&lt;=";
            }
            else if (value == eXPorter2Common.EOperator.OP_GE)
            {
                return "&gt;=";
            }
            else if (value == eXPorter2Common.EOperator.OP_LT)
            {
                return "&lt;";
            }
            else if (value == eXPorter2Common.EOperator.OP_GT)
            {
                return "&gt;";
            }
            else if (value == eXPorter2Common.EOperator.OP_NotEquals)
            {
                return "&lt;&gt;";
            }
            else throw new System.Exception("Not a valid operator value.");
        }
        /// <summary>
        /// Gives the operator that keeps a condition true when its two sides are exchanged. Since a
        /// &lt; b is b &gt; a, LT and GT swap and LE and GE swap, while Equals and NotEquals stay.
        /// </summary>
        public static eXPorter2Common.EOperator RevertOperator(eXPorter2Common.EOperator eOperator)
        {
            switch (eOperator)
            {
                case eXPorter2Common.EOperator.OP_GT: return eXPorter2Common.EOperator.OP_LT;
                case eXPorter2Common.EOperator.OP_GE: return eXPorter2Common.EOperator.OP_LE;
                case eXPorter2Common.EOperator.OP_LT: return eXPorter2Common.EOperator.OP_GT;
                case eXPorter2Common.EOperator.OP_LE: return eXPorter2Common.EOperator.OP_GE;
                default: return eOperator;
            }
        }
    }

    /// <summary>
    /// A join between a primary and a secondary table, described by its join type and a list of
    /// column conditions that starts empty.
    /// </summary>
    public class CRelation
    {
        eXPorter2Common.ERelationType relationType;
        private string primaryTableSchema;
        private string primaryTableName;
        private string primaryTableDesc;
        private string secondaryTableSchema;
        private string secondaryTableName;
        private string secondaryTableDesc;
        private List<CRelationDetails> relationDetails;
        /// <summary>
        /// Has no property, so Copy reads it directly to keep the same setting in copies.
        /// </summary>
        private bool supportsDictSchema;

        public CRelation(eXPorter2Common.ERelationType relationType, string primaryTableSchema, string primaryTableName, string primaryTableDesc,
            string secondaryTableSchema, string secondaryTableName, string secondaryTableDesc, bool supportsDictSchema)
        {
            this.relationType = relationType;
            this.primaryTableSchema = primaryTableSchema;
            this.primaryTableName = primaryTableName;
            this.primaryTableDesc = primaryTableDesc;
            this.secondaryTableSchema = secondaryTableSchema;
            this.secondaryTableName = secondaryTableName;
            this.secondaryTableDesc = secondaryTableDesc;
            this.supportsDictSchema = supportsDictSchema;

            // A relation flagged with supportsDictSchema needs a non-blank schema on both sides; a
            // null, empty or whitespace-only schema throws here.
            if (supportsDictSchema)
            {
                if (primaryTableSchema == null || primaryTableSchema.Trim().Length == 0
                    || secondaryTableSchema == null || secondaryTableSchema.Trim().Length == 0)
                {
                    throw new System.Exception("Found empty Dictionary Table Schema while creating a Dictionary Relation.");
                }
            }

            relationDetails = new List<CRelationDetails>();
        }

        public eXPorter2Common.ERelationType RelationType
        {
            get { return relationType; }
            set { relationType = value; }
        }
        public string PrimaryTableSchema
        {
            get { return primaryTableSchema; }
            set { primaryTableSchema = value; }
        }
        public string PrimaryTableName
        {
            get { return primaryTableName; }
            set { primaryTableName = value; }
        }
        public string PrimaryTableDesc
        {
            get { return primaryTableDesc; }
            set { primaryTableDesc = value; }
        }
        public string SecondaryTableSchema
        {
            get { return secondaryTableSchema; }
            set { secondaryTableSchema = value; }
        }
        public string SecondaryTableName
        {
            get { return secondaryTableName; }
            set { secondaryTableName = value; }
        }
        public string SecondaryTableDesc
        {
            get { return secondaryTableDesc; }
            set { secondaryTableDesc = value; }
        }
        public List<CRelationDetails> RelationDetails
        {
            get { return relationDetails; }
            set { relationDetails = value; }
        }
        /// <summary>
        /// Any value other than inner, left or right falls to the default and produces FULL OUTER
        /// JOIN.
        /// </summary>
        public static string ERelationTypeToSQL(eXPorter2Common.ERelationType relationType)
        {
            switch (relationType)
            {
                case eXPorter2Common.ERelationType.RT_Inner: return "INNER JOIN";
                case eXPorter2Common.ERelationType.RT_LeftOuter: return "LEFT OUTER JOIN";
                case eXPorter2Common.ERelationType.RT_RightOuter: return "RIGHT OUTER JOIN";
                default: return "FULL OUTER JOIN";
            }
        }
        /// <summary>
        /// Swapping the primary and secondary tables turns LEFT OUTER into RIGHT OUTER and back;
        /// inner and full joins are symmetric and stay as they are.
        /// </summary>
        public static eXPorter2Common.ERelationType RevertRelationType(eXPorter2Common.ERelationType relationType)
        {
            switch (relationType)
            {
                case eXPorter2Common.ERelationType.RT_LeftOuter: return eXPorter2Common.ERelationType.RT_RightOuter;
                case eXPorter2Common.ERelationType.RT_RightOuter: return eXPorter2Common.ERelationType.RT_LeftOuter;
                default: return relationType;
            }
        }

        /// <summary>
        /// Deep copy: each relation and each of its details becomes a new object, so editing the
        /// copy leaves orgList untouched. Going through the constructor repeats its schema check,
        /// and a null orgList throws.
        /// </summary>
        public static List<CRelation> Copy(List<CRelation> orgList)
        {
            List<CRelation> copiedList = new List<CRelation>(orgList.Count);
            CRelation newObj;
            CRelationDetails newRelDet;
            foreach (CRelation orgObj in orgList)
            {
                newObj = new CRelation(orgObj.RelationType, orgObj.PrimaryTableSchema, orgObj.PrimaryTableName, orgObj.PrimaryTableDesc,
                    orgObj.SecondaryTableSchema, orgObj.SecondaryTableName, orgObj.SecondaryTableDesc, orgObj.supportsDictSchema);
                foreach (CRelationDetails orgRelDet in orgObj.RelationDetails)
                {
                    newRelDet = new CRelationDetails(orgRelDet.RelOperator, orgRelDet.PrimaryColumnName, orgRelDet.PrimaryColumnDesc,
                        orgRelDet.SecondaryColumnName, orgRelDet.SecondaryColumnDesc);
                    newObj.RelationDetails.Add(newRelDet);
                }
                copiedList.Add(newObj);
            }
            return copiedList;
        }
    }

    /// <summary>
    /// Utility to handle temporary file paths
    /// </summary>
    public class TempUtilsConfigurable
    {
        /// <summary>
        /// Used as a prefix without inserting a separator, so it must end with a backslash.
        /// </summary>
        string appDirectory;    // App directory
        public TempUtilsConfigurable(string appDirectory)
        {
            this.appDirectory = appDirectory;
        }

        /// <summary>
        /// Returns a full path of a single file in a unique temporary folder
        /// ex. c:\...\App_Data\Temp\veldaRia_tmpdir623\veldaRia_tmpfile.dat
        /// </summary>
        /// <param name="create">if true, create the file</param>
        public string GetTemporaryFilePath(bool create)
        {
            return GetTemporaryFilePath(create, null, ".dat");
        }
        /// <summary>
        /// Returns a full path of a single file in the given folder
        /// ex. [...]/eXport/bin/Debug/eXport_WebDir/eXport2_WebSite/App_Data/_jobs/e016x1a6.tmp/fileLoc.dat
        /// </summary>
        /// <param name="dirPath">Folder to be placed</param>
        /// <param name="create">if true, create the file</param>
        public string GetTemporaryFilePath(string dirPath, bool create)
        {
            return GetTemporaryFilePath(dirPath, create, null, ".dat");
        }

        /// <summary>
        /// Get the main folder. Ex. c:\...\App_Data\Temp\
        /// </summary>
        public string GetMainTempFolder()
        {
            // For appDirectory "C:\site\" this gives "C:\site\App_Data\Temp\".
            return string.Format("{0}App_Data\\Temp\\", appDirectory);
        }

        /// <summary>
        /// Clears the temporary folder contents by deleting everything
        /// regardless of whether the folders are new.
        /// </summary>
        public void ClearMainTempFolder()
        {
            // Deletes only what sits directly in the main folder: files one by one and subfolders
            // recursively. Each deletion has its own catch, so a locked item is left behind while
            // the rest still go, and a missing main folder means nothing happens.
            string dirPath = GetMainTempFolder();
            if (System.IO.Directory.Exists(dirPath))
            {
                string[] files = System.IO.Directory.GetFiles(dirPath);
                string[] dirs = System.IO.Directory.GetDirectories(dirPath);

                foreach (string file in files)
                {
                    try
                    {
                        System.IO.File.Delete(file);
                    }
                    catch { }
                }

                foreach (string dir in dirs)
                {
                    try
                    {
                        System.IO.Directory.Delete(dir, true);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Returns a full path of a subdirectory created in the temporary folder.
        /// ex. c:\...\App_Data\Temp\veldaRia_tmpdir623\
        /// </summary>
        public string GetTemporaryFolder(bool create)
        {
            // The main folder is created on demand, so callers need no setup step before the first
            // temporary folder.
            string mainTempFolder = GetMainTempFolder();
            if (!System.IO.Directory.Exists(mainTempFolder))
            {
                FolderManagerConfigurable.CreateDirectoryTree(mainTempFolder);
            }
            string tempFolderPath;
            // Draws random suffixes from Utils.random until a name is free; a folder is always
            // created and returned with a trailing backslash.
            do
            {
                tempFolderPath = string.Format("{0}veldaRia_tmpdir{1}\\", mainTempFolder, Utils.random.Next());
            }
            while (System.IO.Directory.Exists(tempFolderPath));

            System.IO.Directory.CreateDirectory(tempFolderPath);
            return tempFolderPath;
        }

        /// <summary>
        /// Returns a full path of a single file in a unique temporary folder
        /// ex. c:\...\App_Data\Temp\veldaRia_tmpdir623\veldaRia_tmpfile.dat
        /// </summary>
        /// <param name="create">if true, create the file</param>
        /// <param name="filenameWithoutExt">File name (not including extension). If empty, defaults to "veldaRia_tmpfile". Parametrize to avoid name conflict.</param>
        /// <param name="extension">File extension including ".". Defaults to ".dat" by calling it from another method</param>
        public string GetTemporaryFilePath(bool create, string filenameWithoutExt, string extension)
        {
            // Each call gets its own new folder, so the default file name cannot clash with the
            // file from an earlier call.
            string dirPath = GetTemporaryFolder(true);
            return GetTemporaryFilePath(dirPath, create, filenameWithoutExt, extension);
        }
        /// <summary>
        /// Returns a full path of a single file in the given folder
        /// ex. [...]/eXport/bin/Debug/eXport_WebDir/eXport2_WebSite/App_Data/_jobs/e016x1a6.tmp/fileLoc.dat
        /// </summary>
        /// <param name="dirPath">Folder to be placed</param>
        /// <param name="create">if true, create the file</param>
        /// <param name="filenameWithoutExt">File name (not including extension). If empty, defaults to "veldaRia_tmpfile". Parametrize to avoid name conflict.</param>
        /// <param name="extension">File extension including ".". Defaults to ".dat" by calling it from another method</param>
        public string GetTemporaryFilePath(string dirPath, bool create, string filenameWithoutExt, string extension)
        {
            if (string.IsNullOrEmpty(filenameWithoutExt))
            {
                filenameWithoutExt = "veldaRia_tmpfile";
            }
            // dirPath must end with a separator; for "C:\t\" with no name and ".dat", the path is
            // "C:\t\veldaRia_tmpfile.dat".
            string filePath = string.Format("{0}{1}{2}", dirPath, filenameWithoutExt, extension);
            if (create)
            {
                // CreateText leaves an empty file, replacing any existing file of that name.
                StreamWriter writer = System.IO.File.CreateText(filePath);
                writer.Close();
                writer.Dispose();
            }
            return filePath;
        }

    }

    public class XmlManager
    {
        /// <summary>
        /// Converts a list of strings to an XML Document with format of &lt;items&gt;&lt;item&gt;..&lt;/item&gt;&lt;item&gt;...
        /// </summary>
        /// <param name="values">List of strings to document</param>
        public static XmlDocument ValuesToXml(List<string> values)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement root = xmlDoc.CreateElement("items");
            xmlDoc.AppendChild(root);

            // DocumentElement is the items element just appended.
            XmlNode rootNode = xmlDoc.DocumentElement;
            XmlManager.ValuesToXml(values, xmlDoc, rootNode);

            return xmlDoc;
        }
        /// <summary>
        /// Converts a list of string to a given XmlDocument and Root Node combination.
        /// </summary>
        /// <param name="values">List of Strings</param>
        /// <param name="xmlDoc">Target Document Node</param>
        /// <param name="rootNode">Root Node - generated from an XmlDocument</param>
        public static void ValuesToXml(List<string> values, XmlDocument xmlDoc, XmlNode rootNode)
        {
            // A null list adds nothing, leaving just the empty parent. Each string becomes one
            // item element whose InnerText is escaped, so ["a<b", "c"] gives
            // <items><item>a&lt;b</item><item>c</item></items>.
            if (values != null)
            {
                XmlElement newTextPart;
                foreach (string str in values)
                {
                    newTextPart = xmlDoc.CreateElement("item");
                    newTextPart.InnerText = str;
                    rootNode.AppendChild(newTextPart);
                }
            }
        }
        /// <summary>
        /// Converts an array of strings to an XML Document with format of &lt;items&gt;&lt;item&gt;..&lt;/item&gt;&lt;item&gt;...
        /// </summary>
        /// <param name="values">array of strings to document</param>
        public static XmlDocument ValuesToXml(string[] values)
        {
            // Same result as the List overload, built inline for arrays.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement root = xmlDoc.CreateElement("items");
            xmlDoc.AppendChild(root);

            XmlNode rootNode = xmlDoc.DocumentElement;
            if (values != null)
            {
                XmlElement newTextPart;
                foreach (string str in values)
                {
                    newTextPart = xmlDoc.CreateElement("item");
                    newTextPart.InnerText = str;
                    rootNode.AppendChild(newTextPart);
                }
            }

            return xmlDoc;
        }
        /// <summary>
        /// Converts an XML string to an List of strings.
        /// </summary>
        /// <param name="xml">an XML string representing conversion.</param>
        /// <returns>List of Strings described in the XML.</returns>
        public static List<string> XmlStringToValues(string xml)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external resources referenced by the text.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            // Matches item elements at any depth in document order, so values nested elsewhere are
            // picked up too; malformed or empty xml makes LoadXml throw.
            XmlNodeList nodeList = doc.GetElementsByTagName("item");
            List<string> retValue = new List<string>(nodeList.Count);
            for (int i = 0; i < nodeList.Count; i++)
            {
                retValue.Add(nodeList.Item(i).InnerText);
            }
            return retValue;
        }

        /// <summary>
        /// Appends output to rootNode either as one text node or, when outputIsText is false, by
        /// parsing and flattening it. Every text node and every element except the wrapper named
        /// root goes directly under rootNode in reading order, without nesting or end tags.
        /// </summary>
        public static void AddOutputToXmlDoc(string output, XmlNode rootNode, XmlDocument xmlDoc, bool outputIsText)
        {
            if (outputIsText)
            {
                rootNode.AppendChild(xmlDoc.CreateTextNode(output));
                return;
            }

            XmlTextReader tr = new XmlTextReader(new System.IO.StringReader(output));
            // A document type declaration in output makes the reader throw instead of being
            // processed.
            tr.DtdProcessing = DtdProcessing.Prohibit;
            tr.XmlResolver = null;
            while (tr.Read())
            {
                // Only Text nodes are copied; whitespace-only runs come back as other node types
                // and are dropped.
                if (tr.NodeType == XmlNodeType.Text) rootNode.AppendChild(xmlDoc.CreateTextNode(tr.Value));
                // Example: "<root>Sum: <RuntimeVariable id='3' forCF='f'/></root>" appends the
                // text "Sum: " and then an empty RuntimeVariable element carrying id, forCF,
                // manyValues and outputAsList.
                if (tr.NodeType == XmlNodeType.Element && tr.LocalName != "root")
                {
                    string elemName = tr.LocalName;

                    XmlElement elem = xmlDoc.CreateElement(elemName);

                    // CFComplexFunction keeps only its name attribute; every other element keeps
                    // id, and the two variable kinds add their extra attributes.
                    if (elemName == "CFComplexFunction")
                    {
                        string name = tr.GetAttribute("name");
                        XmlAttribute idAttr = xmlDoc.CreateAttribute("name");
                        idAttr.Value = name;
                        elem.Attributes.Append(idAttr);
                    }
                    else
                    {
                        string id = tr.GetAttribute("id");
                        string forCF = tr.GetAttribute("forCF");
                        string manyValues = tr.GetAttribute("manyValues");
                        string outputAsList = tr.GetAttribute("outputAsList");

                        XmlAttribute idAttr = xmlDoc.CreateAttribute("id");
                        idAttr.Value = id;

                        elem.Attributes.Append(idAttr);

                        if (elemName == "RuntimeVariable")
                        {
                            XmlAttribute forCFAttr = xmlDoc.CreateAttribute("forCF");
                            forCFAttr.Value = forCF;
                            XmlAttribute manyValuesAttr = xmlDoc.CreateAttribute("manyValues");
                            manyValuesAttr.Value = manyValues;
                            XmlAttribute outputAsListAttr = xmlDoc.CreateAttribute("outputAsList");
                            outputAsListAttr.Value = outputAsList;

                            elem.Attributes.Append(forCFAttr);
                            elem.Attributes.Append(manyValuesAttr);
                            elem.Attributes.Append(outputAsListAttr);
                        }
                        else if (elemName == "PredefinedVariable")
                        {
                            XmlAttribute forCFAttr = xmlDoc.CreateAttribute("forCF");
                            forCFAttr.Value = forCF;
                            elem.Attributes.Append(forCFAttr);
                        }
                    }
                    // Child nodes of the source element are not nested inside elem; they come
                    // later in the loop and are appended beside it.
                    rootNode.AppendChild(elem); // appendChild RuntimeVariable/PredefinedVariable/CFComplexFunction
                }
            }
        }
    }
}
