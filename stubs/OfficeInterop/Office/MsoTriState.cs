// Stand-in for office.dll (Microsoft.Office.Core): the tri-state flag the Excel shape code sets.
namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoTrue = -1, msoFalse = 0 }
}
