/*
 * Has no request values to read, and Gather always reports success.
 */
namespace eXPorter2WebApplication
{
    public class _UserProcessPatternParams : IGather
    {
        public bool Gather()
        {
            return true;
        }
    }
}
