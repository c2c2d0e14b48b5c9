/*
 * Parameter type for the variable import page; it adds nothing to the designer parameters.
 */
namespace eXPorter2WebApplication
{
    public class VariableListToImportParams : EPDesignerParams
    {
    }
}
