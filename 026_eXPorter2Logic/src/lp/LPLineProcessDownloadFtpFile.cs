/*
 * Represents an LP line that downloads a file from an FTP server into a local relative folder,
 * saved as six ordered string parameters. LoadDownloadFtpFile fetches the saved values,
 * LoadDownloadFtpFileParamState parses them into a ParamStateDownloadFtpFile, and Save writes them
 * back in the same slot order. Boolean flags are stored as "1" or "0", and any other text reads
 * back as false. UpdatePaths works on the local folder only.
 */
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Configuration;
using eXPorter2DataSources;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataSets;

namespace eXPorter2Logic.lp
{
    public class LPLineProcessDownloadFtpFile : LPLineProcess
    {
        static string GetResourceText(string key)
        {
            return eXPorter2Utils.ResourceHelper.GetGlobalResourceString("LPLine", key);
        }

        public ParamStateDownloadFtpFile paramState;

        public LPLineProcessDownloadFtpFile(int idProcess, int? systemProcId, ParamStateDownloadFtpFile paramState)
            : base(idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        public LPLineProcessDownloadFtpFile(int idLPLine, string lpLineName, int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex, int idProcess, int? systemProcId,
            ParamStateDownloadFtpFile paramState) :
            base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        public LPLineProcessDownloadFtpFile(int idLPLine, string lpLineName, int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex, int? systemProcId,
            ParamStateDownloadFtpFile paramState) :
            base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, systemProcId)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// New line: the process id is the DownloadFtpFile enum value cast to int.
        /// </summary>
        public LPLineProcessDownloadFtpFile(ParamStateDownloadFtpFile paramState)
            : base((int)ELPLineProcessType.DownloadFtpFile)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Returns null unless exactly six values are stored, so callers must check for null before
        /// using the line.
        /// </summary>
        public static LPLineProcessDownloadFtpFile LoadDownloadFtpFile(int idLPLine, string lpLineName, int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
            ds1.ProcessRow drProcess)
        {
            var dtParams = eXPorter2DataAccess.CManagerLP.GetLPLineParamSystemProcParamValues(idLPLine);
            ParamStateDownloadFtpFile paramState = LoadDownloadFtpFileParamState(CreateParamArray(dtParams));
            if (paramState != null)
            {
                return new LPLineProcessDownloadFtpFile(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, drProcess.IDProcess, drProcess.SystemProcId, paramState);
            }
            return null;
        }

        public static ParamStateDownloadFtpFile LoadDownloadFtpFileParamState(string[] paramValues)
        {
            // Only a six-value array is accepted; a five-value row, which UploadFtpFile still
            // allows, gives null here.
            if (paramValues.Length == 6)
            {
                var filePath = paramValues[0];
                var ftpServerPath = paramValues[1];
                // Any text other than "1", including "0" or empty, means false.
                var useCredentials = paramValues[2] == "1";
                var username = paramValues[3];
                // Passed to the param state as read; no Decrypt call is made here.
                var passwordEncrypted = paramValues[4];
				bool useSSL = paramValues[5] == "1";

                var paramState = new ParamStateDownloadFtpFile(filePath, ftpServerPath, useCredentials, username, passwordEncrypted, useSSL);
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
                // Slots 0 to 5 mirror the reads in LoadDownloadFtpFileParamState; changing an
                // index breaks loading of saved lines.
                taAdapter.InsertQuery(idLPLine, 0, paramState.data.localRelDir);
                taAdapter.InsertQuery(idLPLine, 1, paramState.data.ftpServerFilePath);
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
            return string.Format("Download file from FTP '{0}' to '{1}'.", paramState.data.ftpServerFilePath, paramState.data.localRelDir);
        }

        public override List<string> GetInputRelFilePaths()
        {
            // No local input file is reported; callers get null, not an empty list, and must
            // handle that.
            return null;
        }

        public override void UpdatePaths(string username)
        {
            // Moves the local target folder into another user's area; the FTP path is left
            // unchanged.
            paramState.data.localRelDir = eXPorter2Utils.FolderUtils.GetRelFilePathAtAnotherUser(paramState.data.localRelDir, username);
        }
    }
}
