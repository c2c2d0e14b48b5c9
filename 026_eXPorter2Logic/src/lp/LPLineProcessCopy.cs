/*
 * Represents an LP line that copies or moves a file, optionally adding a timestamp to the target
 * name, and persists its settings as ordered string parameters. LoadCopy reads a saved line's
 * values, LoadCopyParamState turns that array into a ParamStateCopy, and Save writes five slots
 * back in index order, so the slot positions in both methods must stay in step. The copy type is
 * not among the saved slots; callers pass it to LoadCopy. UpdatePaths and GetInputRelFilePaths
 * work on the source path only.
 */
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;
using System.Collections.Generic;
using eXPorter2Configuration;
using eXPorter2DataSources;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataSets;

namespace eXPorter2Logic.lp
{
    /// <summary>
    /// Every override below reads paramState.data, so a line built with a null paramState throws on
    /// Save, PrintTitle and the path methods.
    /// </summary>
    public class LPLineProcessCopy : LPLineProcess
    {
        /// <summary>
        /// Looks up text in the global "LPLine" resource group; it supplies the LPLineType label.
        /// </summary>
        static string GetResourceText(string key)
        {
            return eXPorter2Utils.ResourceHelper.GetGlobalResourceString("LPLine", key);
        }

        /// <summary>
        /// Shared by Save, PrintTitle and the path methods; UpdatePaths changes it in place.
        /// </summary>
        public ParamStateCopy paramState;

        /// <summary>
        /// For a line with no saved id yet; only the process ids reach the base class.
        /// </summary>
        public LPLineProcessCopy(int idProcess, int? systemProcId, ParamStateCopy paramState)
            : base(idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Rebuilds a saved line: its id, name, on-success, on-failure and on-no-data indexes and
        /// both process ids go to the base class.
        /// </summary>
        public LPLineProcessCopy(int idLPLine, string lpLineName, int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex, int idProcess, int? systemProcId,
            ParamStateCopy paramState) :
            base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Same as above but without an idProcess.
        /// </summary>
        public LPLineProcessCopy(int idLPLine, string lpLineName, int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex, int? systemProcId,
            ParamStateCopy paramState) :
            base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, systemProcId)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Only the system procedure id reaches the base constructor.
        /// </summary>
        public LPLineProcessCopy(int systemProcId, ParamStateCopy paramState)
            : base(systemProcId)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Returns null when the stored value count is outside 2 to 5, so callers must check for
        /// null. idProcess and systemProcId come from the process row, not from the parameters.
        /// </summary>
        public static LPLineProcessCopy LoadCopy(int idLPLine, string lpLineName, int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
            ds1.ProcessRow drProcess, ECopyType copyType)
        {
            var dtParams = eXPorter2DataAccess.CManagerLP.GetLPLineParamSystemProcParamValues(idLPLine);
            ParamStateCopy paramState = LoadCopyParamState(CreateParamArray(dtParams), copyType);
            if (paramState != null)
            {
                return new LPLineProcessCopy(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, drProcess.IDProcess, drProcess.SystemProcId, paramState);
            }
            return null;
        }

        public static ParamStateCopy LoadCopyParamState(string[] paramValues, ECopyType copyType)
        {
            // Slot 2 is never read. Example: a 4-value array gives source, target and username
            // with a null password; a 2-value array gives null username and password.
            if (paramValues.Length >= 2 && paramValues.Length <= 5)
            {
                var sourcePath = paramValues[0];
                var serverPath = paramValues[1];
                string username = paramValues.Length > 3 ? paramValues[3] : null;
                string passwordEncrypted = paramValues.Length > 4 ? paramValues[4] : null;
                // Save stores the password encrypted; an empty slot is kept as is, so Decrypt only
                // sees non-empty text.
                if (!string.IsNullOrEmpty(passwordEncrypted))
                {
                    passwordEncrypted = eXPorter2Utils.CryptUtil.Decrypt(passwordEncrypted);
                }

                var paramStateCopy = new ParamStateCopy(sourcePath, serverPath, copyType, username, passwordEncrypted);
                return paramStateCopy;
            }
            return null;
        }

        public override void Save(string lpName)
        {
            // SaveLPLine creates the line record and returns its id, which keys both inserts
            // below.
            int idLPLine = SaveLPLine(lpName, ELPLineType.System);
            using (var taAdapter = eXPorter2DataAccess.AdapterManager.Create<ds1TableAdapters.LPLineParamSystemProcTableAdapter>())
            {
                taAdapter.InsertQuery(idLPLine, idProcess);
            }
            using (var taAdapter = eXPorter2DataAccess.AdapterManager.Create<ds1TableAdapters.LPLineParamSystemProcParamsTableAdapter>())
            {
                // Slot order must match LoadCopyParamState: 0 source, 1 target, 3 username, 4
                // encrypted password.
                taAdapter.InsertQuery(idLPLine, 0, paramState.data.sourcePath);
                taAdapter.InsertQuery(idLPLine, 1, paramState.data.serverPath);
                taAdapter.InsertQuery(idLPLine, 2, string.Empty); // copy options no longer exist
                // Credentials are written only when changeImpersonation is set; otherwise empty
                // strings are saved and load back as empty username and password.
                taAdapter.InsertQuery(idLPLine, 3, paramState.data.changeImpersonation && paramState.data.username != null ? paramState.data.username : string.Empty);
                taAdapter.InsertQuery(idLPLine, 4, paramState.data.changeImpersonation && paramState.data.password != null ? eXPorter2Utils.CryptUtil.Encrypt(paramState.data.password) : string.Empty);
            }
        }

        public override string LPLineType
        {
            get {return GetResourceText("SystemProcess"); }
        }

        /// <summary>
        /// Picks the text by copy type; any value other than the first three falls through to the
        /// move-with-timestamp text.
        /// </summary>
        public override string PrintTitle()
        {
            if (paramState.data.copyType == ECopyType.CopyFile)
            {
                return string.Format("Copying file '{0}' to '{1}'.", paramState.data.sourcePath, paramState.data.serverPath);
            }

            if (paramState.data.copyType == ECopyType.CopyFileTimestamp)
            {
                return string.Format("Copying file '{0}' to '{1}' and renaming with timestamp.", paramState.data.sourcePath, paramState.data.serverPath);
            }

            if (paramState.data.copyType == ECopyType.MoveFile)
            {
                return string.Format("Moving file '{0}' to '{1}'.", paramState.data.sourcePath, paramState.data.serverPath);
            }
        
            return string.Format("Moving file '{0}' to '{1}' and renaming with timestamp.", paramState.data.sourcePath, paramState.data.serverPath);
        }

        public override List<string> GetInputRelFilePaths()
        {
            // The source path is the only file the step reads.
            return new List<string>() { paramState.data.sourcePath };
        }

        public override void UpdatePaths(string username)
        {
            // Rewrites the source path for another user's folder; the target path is unchanged.
            paramState.data.sourcePath = eXPorter2Utils.FolderUtils.GetRelFilePathAtAnotherUser(paramState.data.sourcePath, username);
        }
    }
}
