/*
 * Builds an XmlDocument with root sql and children in a fixed order: select, from, an optional
 * where holding criteriasXml and/or dictCriteriasXml, then optional groupBy and orderBy. Each
 * string is assigned to InnerXml, so it is parsed as markup, and a malformed fragment throws
 * XmlException.
 */
using System.Xml;

namespace eXPorter2Logic.sql {
    public class ReportXml {
        public XmlDocument xmlDoc;

        public ReportXml(string select, string from, string criterias, string dictCriterias,
            string groupBy, string orderBy, bool? distinct) {
            xmlDoc = new XmlDocument();
            XmlElement sqlNode = xmlDoc.CreateElement("sql");
            xmlDoc.AppendChild(sqlNode);

            // The distinct="1" attribute is written only for true; null and false both leave it
            // out.
            if (distinct != null && (bool) distinct) {
                XmlAttribute attributeDistinct = xmlDoc.CreateAttribute("distinct");
                attributeDistinct.Value = "1";
                sqlNode.Attributes.Append(attributeDistinct);
            }

            // DocumentElement is sqlNode, so every later section is a direct child of sql.
            XmlNode rootNodeInsideRelation = xmlDoc.DocumentElement;
            //<select>
            XmlElement selectNode = xmlDoc.CreateElement("select");
            selectNode.InnerXml = select;
            rootNodeInsideRelation.AppendChild(selectNode);
            //<from>
            XmlElement fromNode = xmlDoc.CreateElement("from");
            fromNode.InnerXml = from;
            rootNodeInsideRelation.AppendChild(fromNode);
            //<where>
            if ((criterias != null && criterias.Length > 0) || (dictCriterias != null && dictCriterias.Length > 0)) {
                // where is emitted only if at least one criteria string is non-null and non-empty.
                // Each sub-node then appears only for its own non-empty string.
                XmlElement whereNode = xmlDoc.CreateElement("where");
                rootNodeInsideRelation.AppendChild(whereNode);

                if (criterias != null && criterias.Length > 0) {
                    XmlElement criteriasNode = xmlDoc.CreateElement("criteriasXml");
                    criteriasNode.InnerXml = criterias;
                    whereNode.AppendChild(criteriasNode);
                }

                if (dictCriterias != null && dictCriterias.Length > 0) {
                    XmlElement dictCriteriasNode = xmlDoc.CreateElement("dictCriteriasXml");
                    dictCriteriasNode.InnerXml = dictCriterias;
                    whereNode.AppendChild(dictCriteriasNode);
                }
            }
            //<groupBy>
            if (groupBy != null) {
                // Unlike the criteria, an empty groupBy or orderBy string still produces an empty
                // element; only null omits it.
                XmlElement groupByNode = xmlDoc.CreateElement("groupBy");
                groupByNode.InnerXml = groupBy;
                rootNodeInsideRelation.AppendChild(groupByNode);
            }
            //<orderBy>
            if (orderBy != null) {
                XmlElement orderByNode = xmlDoc.CreateElement("orderBy");
                orderByNode.InnerXml = orderBy;
                rootNodeInsideRelation.AppendChild(orderByNode);
            }
        }
    }
}
