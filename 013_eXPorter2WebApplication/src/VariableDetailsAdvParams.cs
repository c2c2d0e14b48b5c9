/*
 * Advanced variable-details parameters, identical to VariableDetailsParams with no added members.
 */
using eXPorter2Utils;

namespace eXPorter2WebApplication {
    public class VariableDetailsAdvParams : VariableDetailsParams {
    }
}
