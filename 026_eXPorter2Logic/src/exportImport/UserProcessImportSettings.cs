using eXPorter2Common;
using System;
using System.Collections.Generic;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Import choices for each user process found in an import file.
    /// </summary>
    public class UserProcessImportSettings
    {
        public List<UserProcessImportItem> items;

        public UserProcessImportSettings(List<UserProcessImportItem> items)
        {
            this.items = items;
        }

        public void PrintToLog(LogImport log, UserMapSettings userMapSettings)
        {
            // All exceptions are swallowed. If logging fails, the rest of the import process must
            // still run, otherwise it returns a wrong result and the import can loop forever.
            try
            {
                //get selected items
                List<UserProcessImportItem> selectedItems = GetSelectedItems();

                //log only if not empty
                if (selectedItems != null && selectedItems.Count > 0)
                {
                    log.AddMessage("User process import settings:");
                    foreach (var item in selectedItems)
                    {
                        item.PrintToLog(log);
                    }
                }
            }
            catch
            {
                //you need to catch all exceptios, if the method crushed, the following code in this process was not executed, and the process returned  with invalid reult... infinitive import loop
            }
        }

        public List<UserProcessImportItem> GetSelectedItems()
        {
            List<UserProcessImportItem> selectedItems = new List<UserProcessImportItem>();
            foreach (var item in this.items)
            {
                if (item.selectedForImport)
                {
                    selectedItems.Add(item);
                }
            }
            return selectedItems;
        }

        /// <summary>
        /// Compares names without case, and the first match wins. A name that is not found returns
        /// null unless throwExceptionIfNotFound is set.
        /// </summary>
        public UserProcessImportItem GetItem(string name, bool throwExceptionIfNotFound)
        {
            foreach (var item in this.items)
            {
                //ignore case
                if (item.xlpUserProcessImport.name.ToLower()==name.ToLower())
                {
                    return item;
                }
            }

            if (throwExceptionIfNotFound)
            {
                throw new Exception(string.Format("User Process '{0}' not found in the import file.", name));
            }
            return null;
        }

        /// <summary>
        /// If user does not want to import anything, call this method.
        /// </summary>
        public void DeselectAll()
        {
            foreach (var item in this.items)
            {
                item.selectedForImport = false;
            }
        }

        public void ClearErrorMessages()
        {
            foreach (var item in this.items)
            {
                item.error = null;
            }
        }
    }
}
