/*
 * Implements IExtFilter from file-system entry types. One type drives the grid filter value and
 * the isDir flag, and a second, nullable type drives validation. Both names come from
 * FileSystemProvider.GetFSEntryTypeName, and the custom extension filter is always null.
 */
namespace eXPorter2WebApplication.controls
{
    public class ExtFilterKnown : IExtFilter
    {
        eXPorter2Logic.fileManager.EFSEntryType fsEntryTypeGridFilter;
        eXPorter2Logic.fileManager.EFSEntryType? fsEntryTypeValidate;

        public ExtFilterKnown(eXPorter2Logic.fileManager.EFSEntryType fsEntryType)
        {
            this.fsEntryTypeGridFilter = fsEntryType;
            this.fsEntryTypeValidate = fsEntryType;
        }

        /// <summary>
        /// Passing null as fsEntryTypeValidate makes docTypeFilterValidate return null, while
        /// docTypeFilterValue and isDir still follow fsEntryTypeGridFilter.
        /// </summary>
        public ExtFilterKnown(eXPorter2Logic.fileManager.EFSEntryType fsEntryTypeGridFilter, eXPorter2Logic.fileManager.EFSEntryType? fsEntryTypeValidate)
        {
            this.fsEntryTypeGridFilter = fsEntryTypeGridFilter;
            this.fsEntryTypeValidate = fsEntryTypeValidate;
        }

        public string docTypeFilterValue
        { get { return eXPorter2Logic.fileManager.FileSystemProvider.GetFSEntryTypeName(this.fsEntryTypeGridFilter); } }

        public string docTypeFilterValidate
        { get { return this.fsEntryTypeValidate == null ? null : eXPorter2Logic.fileManager.FileSystemProvider.GetFSEntryTypeName((eXPorter2Logic.fileManager.EFSEntryType)this.fsEntryTypeValidate); } }

        public bool isDir
        { get { return this.fsEntryTypeGridFilter == eXPorter2Logic.fileManager.EFSEntryType.folder; } }

        public string customExtFilterValidate
        { get { return null; } }
    }
}
