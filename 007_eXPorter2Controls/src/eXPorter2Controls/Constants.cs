/*
 * Holds one shared read-only value, emptyTableRowCount, set to 5.
 */
namespace eXPorter2Controls
{
    class Constants
    {
        public static readonly int emptyTableRowCount = 5;
    }
}
