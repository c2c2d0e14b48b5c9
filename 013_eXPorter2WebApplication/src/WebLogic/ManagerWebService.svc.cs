/*
 * Decrypts web service request values with a key made of the shared authentication key followed by
 * the request timestamp, and authorizes a request only when its encrypted user name decrypts to an
 * existing, active manager user.
 */
using System;
using System.Linq;
using System.Web;
using System.Text;
using eXPorter2Logic;

namespace eXPorter2WebApplication.WebLogic
{
    public class ManagerWebService
    {
        public static String Decrypt(String data, String timeStamp)
        {
            String key = GetDecryptionKey(timeStamp);
            return HelperEncryption.Decrypt(data, key);
        }

        private static String GetDecryptionKey(String timeStamp)
        {
            // The timestamp goes after the authentication key, so each timestamp yields a
            // different decryption key.
            StringBuilder key = new StringBuilder(WebServiceAuthorizationClass.GetAuthenticationKey());
            key.Append(timeStamp);
            return key.ToString();
        }

        public static bool RequestIsAuthorized(String userName, String timeStamp)
        {
            bool result = false;
            String decryptionKey = GetDecryptionKey(timeStamp);
            String decryptedUserName = HelperEncryption.Decrypt(userName, decryptionKey);
            // A null decryption result skips the user lookup and leaves the request unauthorized.
            eXPorter2DataSets.ds1.UserRow user = decryptedUserName == null ? null : eXPorter2DataAccess.CManagerUsers.GetUser(decryptedUserName);
            if (user != null && user.Active)
            {
                result = true;
            }
            return result;
        }

    }

}
