using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;

namespace eXPorter2OfficeServer.helpers
{
    class ExcelMetadata
    {
        static readonly string filename = "custom.xml";
        static readonly int minPid = 2;
        ExcelMetadataItem item;

        public ExcelMetadata(ExcelMetadataItem item)
        {
            this.item = item;
        }

        public void WriteToDir(string dirPath)
        {
            using (new FakeImpersonator())
            {
                string xmlPath = dirPath + "docProps\\" + filename;

                XmlDocument xmlDoc = new XmlDocument();

                int pid = minPid;
                if (!Directory.Exists(dirPath + "docProps\\"))
                {
                    Directory.CreateDirectory(dirPath + "docProps\\");
                }

                if (File.Exists(xmlPath))
                {
                    xmlDoc.Load(xmlPath);

                    pid = ProcessMetadata(xmlDoc);
                    File.Delete(xmlPath);
                }
                else
                {
                    FillXmlDoc(xmlDoc);
                    AddEntryToContentType(dirPath);
                    AddEntryToRels(dirPath);
                }
                
                WriteExantMetadata(xmlDoc, pid);
                xmlDoc.Save(xmlPath);
            }
        }

        public static ExcelMetadataItem ReadFromDir(string sheetName, string dirPath)
        {
            using (new FakeImpersonator())
            {
                string xmlPath = dirPath + "docProps\\" + filename;

                if (File.Exists(xmlPath))
                {

                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(xmlPath);

                    XmlNode propertiesNode = xmlDoc.GetElementsByTagName("Properties")[0];

                    string paramName2Search = ExcelMetadataItem.GenParamName(sheetName);
                    for (int i = 0; i < propertiesNode.ChildNodes.Count; i++)
                    {
                        XmlNode propertyNode = propertiesNode.ChildNodes[i];
                        XmlAttribute paramAttr = propertyNode.Attributes["name"];
                        if (paramAttr.Value.ToLower() == paramName2Search.ToLower())
                        {
                            return ExcelMetadataItem.DecodeValues(sheetName, propertyNode.InnerText);
                        }
                    }
                }
            }

            return null;
        }

        private int ProcessMetadata(XmlDocument xmlDoc)
        {
            List<int> pidsList = new List<int>();
            XmlNode propertiesNode = xmlDoc.GetElementsByTagName("Properties")[0];
            string paramName2Search = item.GenParamName();
            for(int i = 0; i < propertiesNode.ChildNodes.Count; i++)
            {
                XmlNode propertyNode = propertiesNode.ChildNodes[i];
                XmlAttribute paramAttr = propertyNode.Attributes["name"];
                if(paramAttr.Value.ToLower() == paramName2Search.ToLower())
                {
                    propertiesNode.RemoveChild(propertyNode);
                    i--;
                }
                else
                {
                    XmlAttribute pidAttr = propertyNode.Attributes["pid"];
                    pidsList.Add(int.Parse(pidAttr.Value));
                }
            }

            pidsList.Sort();
            if (pidsList.Count == 0)
            {
                return minPid;
            }
            else
            {
                return pidsList[pidsList.Count - 1] + 1;
            }
        }

        private void WriteExantMetadata(XmlDocument xmlDoc, int pid) 
        {
            XmlNode propertiesNode = xmlDoc.GetElementsByTagName("Properties")[0];

            XmlElement propertyNode = xmlDoc.CreateElement("property", "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties");
            {
                XmlAttribute fmtidAttr = xmlDoc.CreateAttribute("fmtid");
                fmtidAttr.Value = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}";
                XmlAttribute pidAttr = xmlDoc.CreateAttribute("pid");
                pidAttr.Value = pid.ToString();
                XmlAttribute nameAttr = xmlDoc.CreateAttribute("name");
                nameAttr.Value = item.GenParamName();

                propertyNode.Attributes.Append(fmtidAttr);
                propertyNode.Attributes.Append(pidAttr);
                propertyNode.Attributes.Append(nameAttr);
            }

            XmlElement lpwstrNode = xmlDoc.CreateElement("vt", "lpwstr", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");
            {
                lpwstrNode.InnerText = item.EncodeValues();
            }

            propertyNode.AppendChild(lpwstrNode);
            propertiesNode.AppendChild(propertyNode);
        }

        private void FillXmlDoc(XmlDocument xmlDoc)
        {
            XmlDeclaration xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            xmlDoc.AppendChild(xmlDeclaration);
            XmlElement typesNode = xmlDoc.CreateElement("Properties", "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties");
            xmlDoc.AppendChild(typesNode);
            XmlNode typesNodeInDoc = xmlDoc.DocumentElement;
            XmlAttribute xmlnsAttr = xmlDoc.CreateAttribute("xmlns:vt");
            xmlnsAttr.Value = "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes";
            typesNodeInDoc.Attributes.Append(xmlnsAttr);
        }

        private void AddEntryToContentType(string dirPath)
        {
            //override PartName="/docProps/custom.xml" ContentType="application/vnd.openxmlformats-officedocument.custom-properties+xml"

            string contentTypePath = dirPath + "[Content_Types].xml";

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(contentTypePath);

            XmlNode typesNode = xmlDoc.GetElementsByTagName("Types")[0];
            XmlNode newNode = xmlDoc.CreateElement("Override", "http://schemas.openxmlformats.org/package/2006/content-types");
            XmlAttribute partNameAttr = xmlDoc.CreateAttribute("PartName");
            partNameAttr.Value = "/docProps/custom.xml";
            XmlAttribute contentTypeAttr = xmlDoc.CreateAttribute("ContentType");
            contentTypeAttr.Value = "application/vnd.openxmlformats-officedocument.custom-properties+xml";

            newNode.Attributes.Append(partNameAttr);
            newNode.Attributes.Append(contentTypeAttr);
            typesNode.AppendChild(newNode);

            using (new FakeImpersonator())
            {
                File.Delete(contentTypePath);
                xmlDoc.Save(contentTypePath);
            }
        }

        private void AddEntryToRels(string dirPath)
        {
            string relsPath = dirPath + "_rels\\.rels";

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(relsPath);

            XmlNode relationshipsNode = xmlDoc.GetElementsByTagName("Relationships")[0];
            XmlNodeList relationshipNodeList = xmlDoc.GetElementsByTagName("Relationship");
            List<string> relIdList = new List<string>();
            foreach (XmlNode relationshipNode in relationshipNodeList)
            {
                XmlAttribute idAttr = relationshipNode.Attributes["Id"];
                relIdList.Add(idAttr.Value);
            }

            XmlNode newNode = xmlDoc.CreateElement("Relationship", "http://schemas.openxmlformats.org/package/2006/relationships");
            string newId = "rId1";
            if (relIdList.Count > 0)
            {
                int idNum = relIdList.Count + 1;
                while (relIdList.Contains(String.Format("rId{0}", idNum)))
                {
                    idNum++;
                }
                newId = String.Format("rId{0}", idNum);
            }
            XmlAttribute idAttr2 = xmlDoc.CreateAttribute("Id");
            idAttr2.Value = newId;
            XmlAttribute typeAttr2 = xmlDoc.CreateAttribute("Type");
            typeAttr2.Value = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/custom-properties";
            XmlAttribute targetAttr2 = xmlDoc.CreateAttribute("Target");
            targetAttr2.Value = "docProps/custom.xml";
            newNode.Attributes.Append(idAttr2);
            newNode.Attributes.Append(typeAttr2);
            newNode.Attributes.Append(targetAttr2);

            relationshipsNode.InsertBefore(newNode, relationshipsNode.FirstChild);

            using (new FakeImpersonator())
            {
                File.Delete(relsPath);
                xmlDoc.Save(relsPath);
            }
        }

    }
}
