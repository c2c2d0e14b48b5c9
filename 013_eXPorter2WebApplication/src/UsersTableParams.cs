/*
 * Parameters for the users table page; nothing is read from the request, and Gather always
 * succeeds.
 */
using System.Web;
using eXPorter2Logic.fileManager;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class UsersTableParams : IGather
    {
        public bool Gather()
        {
            return true;
        }
    }
}
