/*
 * Serialises a dictionary's table relations. XDIDictRelation.Create copies a CRelation's primary
 * and secondary table names and its relation type into attributes, along with a sequence number
 * the caller supplies. It builds one XDIDictRelationJoin for each relation detail. GetNode emits
 * DictRelation with a DictRelationJoins child that lists each join's column pair and operator.
 */
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml;

namespace eXPorter2Logic.exportImport
{
    class XDIDictRelation : ExportNodeWithAttributes<XDIDictRelation.EAttribute>
    {
        public enum EAttribute
        {
            Sequence,
            PrimaryTableSchema,
            PrimaryTableName,
            SecondaryTableSchema,
            SecondaryTableName,
            RelationType
        }

        /// <summary>
        /// One join per CRelationDetails, filled by Create and iterated by GetNode.
        /// </summary>
        private List<XDIDictRelationJoin> xdiDictRelationJoins;


        private XDIDictRelation() { }

        /// <summary>
        /// The sequence comes from the caller, not from the relation, so the numbering in the
        /// export is whatever the caller assigns. RelationType is written by its enum name through
        /// AttrName.
        /// </summary>
        public static XDIDictRelation Create(CRelation relation, int sequence)
        {
            XDIDictRelation ret = new XDIDictRelation();
            ret.attributes.Add(EAttribute.Sequence, sequence.ToString());
            ret.attributes.Add(EAttribute.PrimaryTableSchema, relation.PrimaryTableSchema);
            ret.attributes.Add(EAttribute.PrimaryTableName, relation.PrimaryTableName);
            ret.attributes.Add(EAttribute.SecondaryTableSchema, relation.SecondaryTableSchema);
            ret.attributes.Add(EAttribute.SecondaryTableName, relation.SecondaryTableName);
            ret.attributes.Add(EAttribute.RelationType, ExportNodeWithAttributes<ERelationType>.AttrName(relation.RelationType));

            // Joins keep the order of relation.RelationDetails. An empty detail list gives an
            // empty DictRelationJoins element.
            ret.xdiDictRelationJoins = new List<XDIDictRelationJoin>(relation.RelationDetails.Count);

            foreach (CRelationDetails relationDetail in relation.RelationDetails)
            {
                ret.xdiDictRelationJoins.Add(XDIDictRelationJoin.Create(relationDetail));
            }

            return ret;
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement rootNode = xmlDoc.CreateElement("DictRelation");

            WriteAttributes(rootNode, xmlDoc);

            //dictRelationJoins
            XmlElement node = xmlDoc.CreateElement("DictRelationJoins");
            foreach (XDIDictRelationJoin nodeJoin in xdiDictRelationJoins)
            {
                XmlElement childNode = nodeJoin.GetNode(xmlDoc);
                node.AppendChild(childNode);
            }
            rootNode.AppendChild(node);

            return rootNode;
        }
    }

    class XDIDictRelationJoin : ExportNodeWithAttributes<XDIDictRelationJoin.EAttribute>
    {
        public enum EAttribute
        {
            PrimaryColumnName,
            SecondaryColumnName,
            Operator
        }


        private XDIDictRelationJoin() { }

        /// <summary>
        /// The object initializer adds the three attributes to the inherited attributes collection.
        /// The operator is written by its EOperator name.
        /// </summary>
        public static XDIDictRelationJoin Create(CRelationDetails relationDetails)
        {
            return new XDIDictRelationJoin
            {
                attributes =
                {
                    {EAttribute.PrimaryColumnName,relationDetails.PrimaryColumnName},
                    {EAttribute.SecondaryColumnName,relationDetails.SecondaryColumnName},
                    {EAttribute.Operator,ExportNodeWithAttributes<EOperator>.AttrName(relationDetails.RelOperator)}
                }
            };
        }

        /// <summary>
        /// A join has no child elements; everything is written as attributes.
        /// </summary>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement rootNode = xmlDoc.CreateElement("DictRelationJoin");

            WriteAttributes(rootNode, xmlDoc);
            return rootNode;
        }
    }

}
