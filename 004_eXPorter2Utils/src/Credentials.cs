/*
 * Holds a username and password pair as public mutable fields, settable through either
 * constructor.
 */
namespace eXPorter2Utils
{
    public class Credentials
    {
        public string username;
        public string password;

        public Credentials()
        { }

        public Credentials(string username, string password)
        {
            this.username = username;
            this.password = password;
        }
    }
}
