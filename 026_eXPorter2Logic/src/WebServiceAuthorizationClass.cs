/*
 * Returns the authentication key from the first WebServiceAuthorizations row. It returns an empty
 * string when the connection string is empty or the table has no rows.
 */
using System.Linq;
using System.Data.SqlClient;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2Logic;

namespace eXPorter2Logic
{
    public class WebServiceAuthorizationClass
    {
        public static string GetAuthenticationKey()
        {
            string Key = string.Empty;
            string connString = ConnectionStrings.GetExporter2ConnectionString();

            if (string.Empty != connString)
            {
                var dataContext = new IBuilderAuthorizationDataContext(connString);
                // There is no ordering, so when there are several rows the database decides which
                // one is first.
                var dbKeys = (from c in dataContext.WebServiceAuthorizations
                                                select c).FirstOrDefault();
                if (dbKeys != null)
                    Key = dbKeys.AuthenticationKey;
            }

            return Key;
        }
     }
}
