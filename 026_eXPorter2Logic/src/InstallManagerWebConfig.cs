/*
 * Builds a web.config from a template. The constructor loads Install\web_config.xml into memory,
 * and SetSettings and SetConnectionString edit that in-memory document. Apply replaces web.config
 * in the application directory. Nothing reaches disk until Apply, so edits made after it are lost
 * unless it is called again.
 */
using System.IO;
using System.Linq;
using System.Xml;
using eXPorter2Configuration;

namespace eXPorter2Logic
{
    public class InstallManagerWebConfig
    {
        private XmlDocument xmlDoc;

        public InstallManagerWebConfig()
        {
            xmlDoc = new XmlDocument();
            // The path is joined by plain concatenation, so GetAppDirectory must return a string
            // ending in a separator.
            xmlDoc.Load(FolderManager.GetAppDirectory() + @"Install\web_config.xml");
        }

        public void SetSettings(ForceSettingsSet forceSettingsSet, int? sessionTimeoutMins = null)
        {
            AppConfiguration.SaveConfiguration(xmlDoc, forceSettingsSet, sessionTimeoutMins);
        }

        public void SetConnectionString(string connString, string key)
        {
            // If the template lacks a configuration/connectionStrings node, this is null and
            // AppendChild throws. Each call appends a new add element without checking for an
            // existing key.
            var connStringsNode = xmlDoc.SelectSingleNode("configuration/connectionStrings");
            var connStringNode = xmlDoc.CreateElement("add");

            var nameAtt = xmlDoc.CreateAttribute("name");
            nameAtt.Value = key;

            var connStrAtt = xmlDoc.CreateAttribute("connectionString");
            connStrAtt.Value = connString;

            var providerAtt = xmlDoc.CreateAttribute("providerName");
            providerAtt.Value = "System.Data.SqlClient";

            connStringNode.Attributes.Append(nameAtt);
            connStringNode.Attributes.Append(connStrAtt);
            connStringNode.Attributes.Append(providerAtt);

            connStringsNode.AppendChild(connStringNode);
        }

        public void Apply()
        {
            var filepath = FolderManager.GetAppDirectory() + @"web.config";

            if (File.Exists(filepath)) {
                File.Delete(filepath);
            }
            
            xmlDoc.Save(filepath);
        }
    }
}
