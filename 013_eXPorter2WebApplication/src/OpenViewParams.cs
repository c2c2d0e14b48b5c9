/*
 * Parameter type for the view-opening page; it adds nothing to the designer parameters.
 */
namespace eXPorter2WebApplication
{
    public class OpenViewParams : EPDesignerParams
    {
    }
}
