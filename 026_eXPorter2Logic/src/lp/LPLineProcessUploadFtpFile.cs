/*
 * Represents an LP line that sends a local file to an FTP server, saved as ordered string
 * parameters: file path, server path, credential flag, username, password and SSL flag.
 * LoadUploadFtpFile reads the saved values and LoadUploadFtpFileParamState parses them, also
 * accepting five-slot rows without the SSL flag; Save always writes all six. UpdatePaths and
 * GetInputRelFilePaths work on the local file path only.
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
    public class LPLineProcessUploadFtpFile : LPLineProcess
    {
        static string GetResourceText(string key)
        {
            return eXPorter2Utils.ResourceHelper.GetGlobalResourceString("LPLine", key);
        }

        public ParamStateUploadFtpFile paramState;

        public LPLineProcessUploadFtpFile(int idProcess, int? systemProcId, ParamStateUploadFtpFile paramState)
            : base(idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        public LPLineProcessUploadFtpFile(int idLPLine, string lpLineName, int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex, int idProcess, int? systemProcId,
            ParamStateUploadFtpFile paramState) :
            base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        public LPLineProcessUploadFtpFile(int idLPLine, string lpLineName, int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex, int? systemProcId,
            ParamStateUploadFtpFile paramState) :
            base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, systemProcId)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// New line: the process id is the UploadFtpFile enum value cast to int.
        /// </summary>
        public LPLineProcessUploadFtpFile(ParamStateUploadFtpFile paramState)
            : base((int)ELPLineProcessType.UploadFtpFile)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Returns null when fewer than five values are stored, so callers must check for null.
        /// </summary>
        public static LPLineProcessUploadFtpFile LoadUploadFtpFile(int idLPLine, string lpLineName, int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
            ds1.ProcessRow drProcess)
        {
            var dtParams = eXPorter2DataAccess.CManagerLP.GetLPLineParamSystemProcParamValues(idLPLine);
            ParamStateUploadFtpFile paramState = LoadUploadFtpFileParamState(CreateParamArray(dtParams));
            if (paramState != null)
            {
                return new LPLineProcessUploadFtpFile(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, drProcess.IDProcess, drProcess.SystemProcId, paramState);
            }
            return null;
        }

        public static ParamStateUploadFtpFile LoadUploadFtpFileParamState(string[] paramValues)
        {
            // Five or more values are accepted; any slots after index 5 are ignored.
            if (paramValues.Length >= 5)
            {
                var filePath = paramValues[0];
                var ftpServerPath = paramValues[1];
                // Only "1" turns credentials on; "0" or empty means off.
                var useCredentials = paramValues[2] == "1";
                var username = paramValues[3];
                // Handed to the param state as read; no Decrypt call is made here.
                var passwordEncrypted = paramValues[4];
				bool useSSL = false;
				
				// Five-slot rows have no SSL slot, so SSL stays off for them.
				if (paramValues.Length >= 6)
				{
					useSSL = paramValues[5] == "1";
				}

                var paramState = new ParamStateUploadFtpFile(filePath, ftpServerPath, useCredentials, username, passwordEncrypted, useSSL);
                return paramState;
            }
            return null;
        }

        public override void Save(string lpName)
        {
            // The new line id keys the process link and every parameter row below.
            int idLPLine = SaveLPLine(lpName, ELPLineType.System);
            using (var taAdapter = eXPorter2DataAccess.AdapterManager.Create<ds1TableAdapters.LPLineParamSystemProcTableAdapter>())
            {
                taAdapter.InsertQuery(idLPLine, idProcess);
            }
            using (var taAdapter = eXPorter2DataAccess.AdapterManager.Create<ds1TableAdapters.LPLineParamSystemProcParamsTableAdapter>())
            {
                // Slot order must match LoadUploadFtpFileParamState; changing an index breaks
                // loading of saved lines.
                taAdapter.InsertQuery(idLPLine, 0, paramState.data.filePath);
                taAdapter.InsertQuery(idLPLine, 1, paramState.data.ftpServerPath);
                taAdapter.InsertQuery(idLPLine, 2, paramState.data.useCredentials ? "1" : "0");
                // Null username and password are saved as empty strings, which load back as empty,
                // not null.
                taAdapter.InsertQuery(idLPLine, 3, paramState.data.username ?? "");
                taAdapter.InsertQuery(idLPLine, 4, paramState.data.password ?? "");
				taAdapter.InsertQuery(idLPLine, 5, paramState.data.useSSL ? "1" : "0");
            }
        }

        public override string LPLineType
        {
            get {return GetResourceText("SystemProcess"); }
        }

        public override string PrintTitle()
        {
            return string.Format("Send file '{0}' to FTP '{1}'.", paramState.data.filePath, paramState.data.ftpServerPath);
        }

        public override List<string> GetInputRelFilePaths()
        {
            // The uploaded file is the step's only input.
            return new List<string>() { paramState.data.filePath };
        }

        public override void UpdatePaths(string username)
        {
            // Rewrites the local file path for another user; the FTP path is unchanged.
            paramState.data.filePath = eXPorter2Utils.FolderUtils.GetRelFilePathAtAnotherUser(paramState.data.filePath, username);
        }
    }
}
