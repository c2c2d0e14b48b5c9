/*
 * Implements IGather with a Gather that always reports success.
 */
namespace eXPorter2WebApplication
{
    public class OwnershipDrilldownSetParams : IGather
    {
        public bool Gather()
        {
            return true;
        }
    }
}
