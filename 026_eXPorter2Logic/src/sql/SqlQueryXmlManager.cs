using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using eXPorter2Common;
using eXPorter2DataSets;
using System.Xml;
using System.Xml.Schema;
using System.Reflection;
using eXPorter2DataAccess;
using eXPorter2Configuration;

namespace eXPorter2Logic.sql
{
    /// <summary>
    /// Validates query XML against the schema embedded as the resource "eXPorter2Logic.sql.xsd".
    /// </summary>
    public class SqlQueryXmlManager
    {
        /// <summary>
        /// Filled during one validation by the event handler, so one instance must not validate on
        /// two threads at once.
        /// </summary>
        private List<String> errors;

        ///<summary>
        /// Checks wether the input XmlDocument is valid or not.
        ///</summary>
        public bool IsXmlValid(XmlDocument xmlDoc)
        {
            List<string> errs = ValidateXML(xmlDoc.OuterXml);

            return  (0==errs.Count);
        }

        ///<summary>
        /// Validates an XML string against an XML schema.
        ///</summary>
        /// <returns>Returns the list of errors found. It is empty if there are no errors.</returns>
        private List<String> ValidateXML(string xmlString)
        {
            errors = new List<string>();

            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;

            // The resource name must match the embedded file's namespace-qualified name, or
            // GetManifestResourceStream returns null and the StreamReader constructor throws.
            TextReader txtReader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("eXPorter2Logic.sql.xsd"));
            XmlSchemaSet schemas = new XmlSchemaSet();
            schemas.Add(@"", XmlReader.Create(txtReader));
            settings.Schemas.Add(schemas);
            settings.ValidationEventHandler += new ValidationEventHandler(OnValidationEvent);

            XmlReader reader = XmlReader.Create(new StringReader(xmlString), settings);
            try
            {
                while (reader.Read()) ;
            }
            catch (XmlException e)
            {
                errors.Add(e.Message);
            }
            finally
            {
                reader.Close();
            }

            return errors;
        }

        ///<summary>
        /// Adds the validation error to the list of errors found in the Xml.
        ///</summary>
        private void OnValidationEvent(object sender, ValidationEventArgs args)
        {
            errors.Add(args.Message);
        }
    }
}
