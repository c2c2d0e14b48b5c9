using System;
using System.Xml;
using eXPorter2Configuration;
using eXPorter2Utils;

namespace eXPorter2WebSetupCA.SysConfig
{
  /// <summary>
  /// Edits the installed application's web.config in place.
  /// </summary>
  class WebConfigHelper
  {
    /// <summary>
    /// Writes the impersonation account into appSettings, encrypted as AppConfiguration reads it.
    /// Returns null on success, otherwise the error message.
    /// </summary>
    public string WriteCredentials(string appPath, string domain, string username, string password)
    {
      try
      {
        Console.Write("Writing credentials to web.config ... ");
        XmlDocument doc = LoadWebConfig(appPath);
        XmlNode settings = doc.SelectSingleNode("configuration/appSettings");
        if (settings == null)
          settings = doc.SelectSingleNode("configuration").AppendChild(doc.CreateElement("appSettings"));
        SetSetting(settings, AppConfiguration.EConfigKey.ImpersonateDomainName, domain);
        SetSetting(settings, AppConfiguration.EConfigKey.ImpersonateUserName, username);
        SetSetting(settings, AppConfiguration.EConfigKey.ImpersonatePassword, password);
        doc.Save(GetWebConfigPath(appPath));
        Console.WriteLine("done.");
        return null;
      }
      catch (Exception exc)
      {
        Console.WriteLine("failed.");
        Console.WriteLine(exc.Message);
        Console.WriteLine(exc.StackTrace);
        return string.Format("Error writing credentials to web.config: {0}", exc.Message);
      }
    }

    /// <summary>
    /// Removes every entry whose path is zTabFileManager.ashx (handler registrations and location
    /// blocks), so the file manager handler cannot be reached.
    /// </summary>
    public static void RemoveIZWebFileManagerFromWebConfig(string appPath)
    {
      XmlDocument doc = LoadWebConfig(appPath);
      XmlNodeList entries = doc.SelectNodes("//*[@path]");
      foreach (XmlElement entry in entries)
      {
        if (entry.GetAttribute("path").EndsWith("zTabFileManager.ashx", StringComparison.OrdinalIgnoreCase))
          entry.ParentNode.RemoveChild(entry);
      }
      doc.Save(GetWebConfigPath(appPath));
    }

    private static string GetWebConfigPath(string appPath)
    {
      if (!appPath.EndsWith(@"\") && !appPath.EndsWith("/"))
        appPath += @"\";
      return appPath + "web.config";
    }

    private static XmlDocument LoadWebConfig(string appPath)
    {
      XmlDocument doc = new XmlDocument();
      doc.XmlResolver = null;
      doc.PreserveWhitespace = true;
      doc.Load(GetWebConfigPath(appPath));
      return doc;
    }

    private static void SetSetting(XmlNode settings, AppConfiguration.EConfigKey key, string value)
    {
      string keyName = key.ToString();
      XmlElement setting = null;
      foreach (XmlNode node in settings.ChildNodes)
      {
        XmlElement element = node as XmlElement;
        if (element != null && element.Name == "add" && element.GetAttribute("key") == keyName)
        {
          setting = element;
          break;
        }
      }
      if (setting == null)
      {
        setting = settings.OwnerDocument.CreateElement("add");
        setting.SetAttribute("key", keyName);
        settings.AppendChild(setting);
      }
      setting.SetAttribute("value", CryptUtil.Encrypt(value));
    }
  }
}
