/*
 * Has no request values to read, and Gather always reports success.
 */
namespace eXPorter2WebApplication
{
    public class LPListParams : IGather
    {
        public bool Gather()
        {
            return true;
        }
    }
}
