/*
 * Declares the computed-fields parameters as an empty subclass of EPDesignerParams, so they carry
 * only the designer's parameters.
 */
using eXPorter2Configuration;

namespace eXPorter2WebApplication
{
    public class ComputedFieldsParams : EPDesignerParams
    {
    }
}
