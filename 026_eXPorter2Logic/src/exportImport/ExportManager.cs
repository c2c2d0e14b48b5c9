/*
 * Builds and saves exported data. CreateExportXmlBase starts a new XML document whose root element
 * carries the application version. WriteXmlToFile writes a finished document to a temporary file,
 * then zips it together with any logo files into the export folder under the chosen file name, all
 * under impersonation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using eXPorter2Common.exportImport;

namespace eXPorter2Logic.exportImport
{
	public abstract class ExportManager
	{
		public static string dateTimeFormat = "dd/MM/yyyy hh:mm:ss tt";

		// Export base
		protected static XmlElement CreateExportXmlBase()
		{
			XmlDocument projXmlDoc = new XmlDocument();

			XmlElement projXmlElem = projXmlDoc.CreateElement("eXPorter");
			XmlAttribute versionAttr = projXmlDoc.CreateAttribute("version");
			versionAttr.Value = InstallManager.appVersion;
			projXmlElem.Attributes.Append(versionAttr);

			projXmlDoc.AppendChild(projXmlElem);

			return projXmlElem;
		}

		// Write XMLs to files..
		protected static void WriteXmlToFile(ExportSettings exportOptions, XmlDocument xmlDoc)
		{
			WriteXmlToFile(exportOptions, xmlDoc, null);
		}

		protected static void WriteXmlToFile(ExportSettings exportOptions, XmlDocument xmlDoc, Dictionary<string, string> logoDict)
		{
			using (new eXPorter2Configuration.Impersonator())
			{
				string tempFile = eXPorter2Configuration.TempUtils.GetTemporaryFilePath(false, "data", ".xml");

				XmlWriterSettings settings = new XmlWriterSettings();
				settings.CloseOutput = true;
				settings.Indent = true;

				// The writer is closed before packing so the temporary file is flushed;
				// CloseOutput makes Close release the underlying file as well.
				System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(tempFile, settings);
				xmlDoc.WriteTo(xmlWriter);
				xmlWriter.Close();

				string filename = exportOptions.folder;
				// Adds a backslash only when the folder lacks a trailing slash of either kind,
				// e.g. folder 'exports' and file 'a.zip' give 'exports\a.zip'.
				if (!filename.EndsWith("/") && !filename.EndsWith("\\"))
				{
					filename = filename + "\\";
				}
				filename = filename + exportOptions.filename;
				string path = eXPorter2Configuration.FolderManager.GetAbsolutePath(filename);

				// INLUDE FILES IN ZIP...
				List<string> files = new List<string> { tempFile };

				if (logoDict != null)
				{
					foreach (KeyValuePair<string, string> item in logoDict)
					{
						string imagename = item.Key;
						string fullPath = item.Value;
						// Logo paths that do not exist on disk are skipped without error.
						if (System.IO.File.Exists(fullPath))
						{
							files.Add(fullPath);
						}
					}
				}

				// Any existing archive at the target path is deleted first, so the new export
				// replaces it.
				if (System.IO.File.Exists(path))
				{
					System.IO.File.Delete(path);
				}

				eXPorter2Utils.ZipManagerIonic.PackFiles(files, path);
			}
		}
	}
}
