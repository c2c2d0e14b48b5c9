/*
 * Adds no members, so these parameters are exactly those of SaveEPParams.
 */
namespace eXPorter2WebApplication
{
    public class CopyEPFilesParams : SaveEPParams
    {
    }
}
