// Example caller of the iBuilder dashlet service (iBuilder/DashletService.asmx), standing in for iBuilder,
// which can't be had here: it does only iBuilder's part of the calls. It reads the authorization key the
// service checks (the repository's WebServiceAuthorization table), encrypts the user name with that key and a
// time stamp as ManagerWebService decrypts it, calls GetDashboardList, GetDashboardTypeList and
// RunningDashRefresh over SOAP and prints what comes back.
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace DashletServiceExample
{
    class Program
    {
        const string ServiceNamespace = "http://localhost/exporter";

        static int Main(string[] args)
        {
            string url = Setting(args, "ServiceUrl");
            string userName = Setting(args, "UserName");
            string dashboard = Setting(args, "DashboardName");
            string key = Setting(args, "Key");
            if (string.IsNullOrEmpty(key))
                key = ReadKey(Setting(args, "Repository"));

            // The service decrypts the user name with the key followed by the time stamp.
            string timeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
            string encryptedUser = Encrypt(userName, key + timeStamp);
            Console.WriteLine("Service: " + url);
            Console.WriteLine("User {0}, time stamp {1}, encrypted user name {2}", userName, timeStamp, encryptedUser);

            Call(url, "GetDashboardList", "userName", encryptedUser, "timeStamp", timeStamp);
            Call(url, "GetDashboardTypeList", "userName", encryptedUser, "timeStamp", timeStamp);
            if (!string.IsNullOrEmpty(dashboard))
                Call(url, "RunningDashRefresh", "dashboardName", dashboard, "userName", encryptedUser, "timeStamp", timeStamp);
            return 0;
        }

        // A setting from the command line (name=value) or else from App.config (the Repository connection
        // string is under connectionStrings).
        static string Setting(string[] args, string name)
        {
            foreach (string arg in args)
                if (arg.StartsWith(name + "=", StringComparison.OrdinalIgnoreCase))
                    return arg.Substring(name.Length + 1);
            if (name == "Repository")
                return ConfigurationManager.ConnectionStrings[name].ConnectionString;
            return ConfigurationManager.AppSettings[name];
        }

        static string ReadKey(string connectionString)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                var command = new SqlCommand("SELECT TOP 1 AuthenticationKey FROM dbo.WebServiceAuthorization", connection);
                return (command.ExecuteScalar() as string) ?? string.Empty;
            }
        }

        // Rijndael with key and IV derived from the password (PasswordDeriveBytes, the service's salt),
        // over the UTF-16 text, in base 64.
        static string Encrypt(string clearText, string password)
        {
            var derived = new PasswordDeriveBytes(password, new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c });
            using (var algorithm = Rijndael.Create())
            {
                algorithm.Key = derived.GetBytes(32);
                algorithm.IV = derived.GetBytes(16);
                byte[] clear = Encoding.Unicode.GetBytes(clearText);
                using (var encryptor = algorithm.CreateEncryptor())
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(clear, 0, clear.Length));
            }
        }

        // Posts a SOAP 1.1 request for the method with the given parameter names and values and prints the
        // method's result element.
        static void Call(string url, string method, params string[] parameters)
        {
            var body = new StringBuilder();
            for (int i = 0; i < parameters.Length; i += 2)
                body.AppendFormat("<{0}>{1}</{0}>", parameters[i], System.Security.SecurityElement.Escape(parameters[i + 1]));
            string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                "<" + method + " xmlns=\"" + ServiceNamespace + "\">" + body + "</" + method + ">" +
                "</soap:Body></soap:Envelope>";

            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers.Add("SOAPAction", "\"" + ServiceNamespace + "/" + method + "\"");
            byte[] bytes = Encoding.UTF8.GetBytes(envelope);
            using (Stream stream = request.GetRequestStream())
                stream.Write(bytes, 0, bytes.Length);

            string response;
            try
            {
                using (var reader = new StreamReader(request.GetResponse().GetResponseStream()))
                    response = reader.ReadToEnd();
            }
            catch (WebException e) when (e.Response != null)
            {
                using (var reader = new StreamReader(e.Response.GetResponseStream()))
                    response = reader.ReadToEnd();
            }

            Console.WriteLine();
            Console.WriteLine("== " + method);
            var xml = new XmlDocument();
            xml.LoadXml(response);
            var ns = new XmlNamespaceManager(xml.NameTable);
            ns.AddNamespace("s", ServiceNamespace);
            ns.AddNamespace("xs", "http://www.w3.org/2001/XMLSchema");
            XmlNode result = xml.SelectSingleNode("//s:" + method + "Response", ns) ?? xml.DocumentElement;
            // A data table comes with its schema; only its rows are printed.
            foreach (XmlNode schema in result.SelectNodes(".//xs:schema", ns))
                schema.ParentNode.RemoveChild(schema);
            var settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true };
            using (var writer = XmlWriter.Create(Console.Out, settings))
                result.WriteTo(writer);
            Console.WriteLine();
        }
    }
}
