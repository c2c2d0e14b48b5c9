using System;
using System.Linq;
using eXPorter2Configuration;
using eXPorter2DataAccess;

namespace eXPorter2Logic
{
    /// <summary>
    /// One-time keys in IBuilderAuthorization that let a partner application sign a user in.
    /// </summary>
    public class IBuilderAuthorizationClass
    {
        /// <summary>
        /// True when a row holds this key for this user.
        /// </summary>
        public static bool AccessIsAuthorized(Guid authKey, string userName)
        {
            using (var dataContext = new IBuilderAuthorizationDataContext(ConnectionStrings.GetExporter2ConnectionString()))
                return dataContext.IBuilderAuthorizations.Any(c => c.AuthenticationKey == authKey && c.UserName == userName);
        }

        public static void DeleteByAuthorizationKeyAndUserName(Guid authKey, string userName)
        {
            using (var dataContext = new IBuilderAuthorizationDataContext(ConnectionStrings.GetExporter2ConnectionString()))
            {
                dataContext.IBuilderAuthorizations.DeleteAllOnSubmit(
                    dataContext.IBuilderAuthorizations.Where(c => c.AuthenticationKey == authKey && c.UserName == userName));
                dataContext.SubmitChanges();
            }
        }
    }
}
