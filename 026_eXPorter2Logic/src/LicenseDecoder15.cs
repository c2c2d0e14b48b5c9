/*
 * Checks and unpacks a license key supplied as Base64 text. The decoded UTF-8 bytes are XML
 * elements, which are wrapped in a root element. The h element is removed and read as a Base64 RSA
 * signature, and the remaining inner XML is verified against the embedded public key with SHA256.
 * Only when verification succeeds are the other elements parsed into the caller's CLicense. Any
 * other outcome is logged and null is returned, and the out flag marks the hotfix case.
 * IsValidLicenseKey only checks that the text decodes and parses; it does not check the signature.
 */
using eXPorter2Common;
using System;
using System.Xml;

namespace eXPorter2Logic
{
    class LicenseDecoder15
    {
        /// <summary>
        /// Hash name passed to VerifyData, so a signature verifies only if it was made over a
        /// SHA256 hash of the same bytes.
        /// </summary>
        static readonly string hashAlgorithm = "SHA256";
        static readonly System.Text.Encoding encoding = System.Text.Encoding.UTF8;
        static readonly int keySize = 512;

        // 512 bitů
        /// <summary>
        /// xml public key
        /// </summary>
        static readonly string xmlPublicKey =
@"<RSAKeyValue><Modulus>l9AOt7ihU1ab4ySt+RudxDFlZnh/sAWKEfP3EPrJ1TBOhDaioJpqi2D00/U3/wP+zw/V8LfcgYoe0cNCnHfxxw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        /// <summary>
        /// Separates a platform that cannot resolve the hash algorithm identifier from a signature
        /// that simply does not match.
        /// </summary>
        enum EVerifySignedDataResult
        {
            success,
            failure,
            win2003HotFixRequired,
        }

        /// <summary>
        /// Returns true when the Base64 decodes to at least one byte and the wrapped text parses as
        /// XML. Empty decoded bytes give false, and any exception also gives false, including bad
        /// Base64, null input or malformed XML.
        /// </summary>
        public static bool IsValidLicenseKey(string licB64)
        {
            try
            {
                byte[] licArr = FromBase64String(licB64);
                if (licArr != null && licArr.Length > 0)
                {
                    string liceneString = encoding.GetString(licArr);
                    XmlDocument xmlDoc = new XmlDocument();
                    // The root wrapper lets a key holding several top-level elements parse as a
                    // single document.
                    xmlDoc.LoadXml("<root>" + liceneString + "</root>");
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        public CLicense Decode(string licB64, CLicense license, out bool win2003HotFixRequired)
        {
            // Assigned before the try so the out parameter is set on every return path, including
            // the catch.
            win2003HotFixRequired = false;
            try
            {
                byte[] licArr = FromBase64String(licB64);
                string liceneString = encoding.GetString(licArr);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml("<root>" + liceneString + "</root>");
                // Takes the first h element anywhere in the document. If there is none, debugNode
                // is null, the next line throws, and the catch below logs it and returns null.
                XmlNode debugNode = xmlDoc.SelectSingleNode("//h");
                string plainB64 = debugNode.InnerText;
                // The signature node is removed before InnerXml is read, so the verified text is
                // exactly the other elements as serialized by XmlDocument. A signature verifies
                // only if it was computed over those same UTF-8 bytes.
                xmlDoc.FirstChild.RemoveChild(debugNode);
                string plainStr = xmlDoc.FirstChild.InnerXml;

                EVerifySignedDataResult verificationResult = VerifySignedData(keySize, plainStr, plainB64);
                switch (verificationResult)
                {
                    case EVerifySignedDataResult.success:
                        {
                            // XmlDecode reads from the same document, with h already removed, and
                            // fills and returns the license object the caller passed in.
                            CLicense licenseOut = XmlDecode(xmlDoc, license);
                            return licenseOut;
                        }
                    case EVerifySignedDataResult.failure:
                        {
                            LogError("Verification failed.");
                            break;
                        }
                    case EVerifySignedDataResult.win2003HotFixRequired:
                        {
                            win2003HotFixRequired = true;
                            LogError("Windows 2003 HotFix is required.");
                            break;
                        }
                    // Every current enum value has its own case; if this is ever thrown, the catch
                    // below logs it and null is returned.
                    default:
                        throw new Exception("Unknown EVerifySignedDataResult value.");
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here, including a rethrow from RSAVerifySignedData and parse
                // errors in XmlDecode, so the caller sees only null plus a log entry.
                LogError(ex);
            }
            return null;
        }

        /// <summary>
        /// Encodes with the same UTF-8 encoding used to decode the key, so the bytes checked match
        /// the signed text.
        /// </summary>
        EVerifySignedDataResult VerifySignedData(int keySize, string plain, string signB64)
        {
            byte[] plainArr = encoding.GetBytes(plain);
            byte[] signArr = FromBase64String(signB64);
            return RSAVerifySignedData(plainArr, signArr, xmlPublicKey);
        }
        /// <summary>
        /// Loads the XML public key and lets VerifyData hash plainArr with SHA256 and compare it
        /// with signArr. A false result maps to failure. An exception whose message contains the
        /// unknown-OID text maps to the hotfix case, and any other exception is rethrown to Decode.
        /// </summary>
        EVerifySignedDataResult RSAVerifySignedData(byte[] plainArr, byte[] signArr, string xmlPublicKey)
        {
            try
            {
                using (System.Security.Cryptography.RSACryptoServiceProvider rsaKey = new System.Security.Cryptography.RSACryptoServiceProvider())
                {
                    rsaKey.FromXmlString(xmlPublicKey);
                    bool ok = rsaKey.VerifyData(plainArr, hashAlgorithm, signArr);
                    return ok ? EVerifySignedDataResult.success : EVerifySignedDataResult.failure;
                }
            }
            catch (Exception ex)
            {
                // Matches on message text, so this case is recognised only when the exception
                // message contains this exact wording.
                if (ex.Message.Contains("Object identifier (OID) is unknown"))
                {
                    return EVerifySignedDataResult.win2003HotFixRequired;
                }
                else
                {
                    throw;
                }
            }
        }
        static byte[] FromBase64String(string strB64)
        {
            return Convert.FromBase64String(strB64);
        }
        /// <summary>
        /// Each value is the text of the first element with that name anywhere in the document. A
        /// missing element makes InnerText throw on null, and Decode then logs the error and
        /// returns null.
        /// </summary>
        CLicense XmlDecode(XmlDocument xmlDoc, CLicense license)
        {
            string designersCount = xmlDoc.SelectSingleNode("//l").InnerText;
            string seats = xmlDoc.SelectSingleNode("//e").InnerText;
            string dash = xmlDoc.SelectSingleNode("//d").InnerText;
            string drill = xmlDoc.SelectSingleNode("//r").InnerText;
            string kpi = xmlDoc.SelectSingleNode("//k").InnerText;
            string pro = xmlDoc.SelectSingleNode("//p").InnerText;
            string nic = xmlDoc.SelectSingleNode("//n").InnerText;
            string expirationDate = xmlDoc.SelectSingleNode("//x").InnerText;
            string clientName = xmlDoc.SelectSingleNode("//c").InnerText;
            string maintenance = xmlDoc.SelectSingleNode("//m").InnerText;
            string version = xmlDoc.SelectSingleNode("//v").InnerText;
            // Paired counts are written as "a.b", so "5.20" gives 5 and 20. A value without a dot
            // throws IndexOutOfRangeException, and a non-number throws FormatException.
            license.designersCount = int.Parse(seats.Split('.')[0]);
            license.nonDesignersCount = int.Parse(seats.Split('.')[1]);
            license.dashDesignersCount = int.Parse(dash.Split('.')[0]);
            license.dashUsersCount = int.Parse(dash.Split('.')[1]);
            license.drillDesignersCount = int.Parse(drill.Split('.')[0]);
            license.drillUsersCount = int.Parse(drill.Split('.')[1]);
            license.kpiDesignersCount = int.Parse(kpi.Split('.')[0]);
            license.kpiUsersCount = int.Parse(kpi.Split('.')[1]);
            license.proDesignersCount = int.Parse(pro.Split('.')[0]);
            license.proUsersCount = int.Parse(pro.Split('.')[1]);
            // Only the trimmed length is checked, but the untrimmed text is what gets stored.
            if (nic.Trim().Length != 12)
            {
                throw new Exception("Invalid NIC.");
            }
            license.NIC = nic;
            // The x text is read as four year digits, then two month digits, then two day digits.
            // An impossible date makes the DateTime constructor throw.
            int yyyy = int.Parse(expirationDate.Substring(0, 4));
            int mm = int.Parse(expirationDate.Substring(4, 2));
            int dd = int.Parse(expirationDate.Substring(6, 2));
            license.expiryDate = new DateTime(yyyy, mm, dd);
            license.clientName = clientName.Trim();
            // Only the exact text "1" sets maintenance; anything else, including " 1", gives
            // false.
            license.onMaintenance = maintenance == "1";
            // An empty v element leaves buildVer as it was on the passed license.
            if (!string.IsNullOrEmpty(version))
            {
                int verInt = int.Parse(version);
                license.buildVer = VersionIntToStr(verInt);
            }
            return license;
        }
        static string VersionIntToStr(int version)
        {
            if (version < 100000 || version > 999999)
            {
                throw new Exception("Wrong version number");
            }
            string ver = version.ToString();
            return string.Format("{0}.{1}.{2}.{3}", int.Parse(ver.Substring(0, 1)), int.Parse(ver.Substring(1, 1)), int.Parse(ver.Substring(2, 2)), int.Parse(ver.Substring(4, 2)));
        }

        /// <summary>
        /// Creates a new log object on each call and prefixes every message so license errors can
        /// be told apart.
        /// </summary>
        static void LogError(string errorMsg)
        {
            eXPorter2Configuration.ErrorLog_Imp log = new eXPorter2Configuration.ErrorLog_Imp();
            log.AddMessage(string.Format("Error decoding v1.5 license: {0}", errorMsg));
        }
        static void LogError(Exception ex)
        {
            eXPorter2Configuration.ErrorLog_Imp log = new eXPorter2Configuration.ErrorLog_Imp();
            log.AddMessage(string.Format("Error decoding v1.5 license: {0}", eXPorter2Common.MyError.Print(ex)));
        }
    }
}
