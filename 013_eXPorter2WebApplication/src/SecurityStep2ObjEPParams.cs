/*
 * Reuses the step-one type and group-name parameters unchanged for step two.
 */
using eXPorter2Utils;

namespace eXPorter2WebApplication {
    public class SecurityStep2ObjEPParams : SecurityStep1EPParams {
    }
}
