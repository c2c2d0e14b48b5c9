/*
 * Holds the settings of a file copy step in a ParamStateCopy_data object: source and server path,
 * copy type, list selection state, and optional credentials for impersonation. The constructors
 * build it from full dialog state, from a short form with defaults, from another instance, or
 * around existing data.
 */
using System;
using eXPorter2Common;

namespace eXPorter2Logic.lp
{
    [Serializable]
    public class ParamStateCopy 
    {
        public eXPorter2Common.ParamStateCopy_data data = new eXPorter2Common.ParamStateCopy_data();
        
        public ParamStateCopy(string sourcePath, bool rbExistingChecked, int serverPathIndex, string serverPath, bool add, ECopyType copyType, bool changeImpersonation, string username, string password)
        {
            this.data.sourcePath = sourcePath;
            this.data.rbExistingChecked = rbExistingChecked;
            this.data.serverPathIndex = serverPathIndex;
            this.data.serverPath = serverPath;
            this.data.add = add;
            this.data.copyType = copyType;

            this.data.changeImpersonation = changeImpersonation;
            this.data.username = username;
            this.data.password = password;
        }

        /// <summary>
        /// Short form: no list entry is selected (serverPathIndex is -1), and the existing-path and
        /// add choices are off. Impersonation is switched on exactly when a non-empty username is
        /// given, so a null or empty username leaves it off.
        /// </summary>
        public ParamStateCopy(string sourcePath, string serverPath, ECopyType copyType, string username, string password)
        {
            this.data.sourcePath = sourcePath;
            this.data.rbExistingChecked = false;
            this.data.serverPathIndex = -1;
            this.data.serverPath = serverPath;
            this.data.add = false;
            this.data.copyType = copyType;

            this.data.changeImpersonation = !String.IsNullOrEmpty(username);
            this.data.username = username;
            this.data.password = password;
        }



        /// <summary>
        /// Copies each field into this instance's own data object, so reassigning fields on the
        /// copy does not change the original.
        /// </summary>
        public ParamStateCopy(ParamStateCopy orgParamState)
        {
            this.data.sourcePath = orgParamState.data.sourcePath;
            this.data.rbExistingChecked = orgParamState.data.rbExistingChecked;
            this.data.serverPathIndex = orgParamState.data.serverPathIndex;
            this.data.serverPath = orgParamState.data.serverPath;
            this.data.add = orgParamState.data.add;
            this.data.copyType = orgParamState.data.copyType;

            this.data.changeImpersonation = orgParamState.data.changeImpersonation;
            this.data.username = orgParamState.data.username;
            this.data.password = orgParamState.data.password;
        }

        /// <summary>
        /// Wraps the given object without copying it; changes made through either reference are
        /// shared.
        /// </summary>
        public ParamStateCopy(eXPorter2Common.ParamStateCopy_data data) 
        {
            this.data = data;
        }
    }
}
