/*
 * A parameter gatherer with no values, whose Gather always reports success.
 */
namespace eXPorter2WebApplication {
    public class OwnershipDrilldownParams : IGather {

        public bool Gather() {
            return true;
        }
	
    }
}
