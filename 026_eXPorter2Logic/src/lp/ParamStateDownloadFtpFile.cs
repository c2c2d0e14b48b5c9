/*
 * Holds the settings of an FTP download step (local relative folder, server file path, credentials
 * flag, username, password and SSL flag) in a ParamStateDownloadFtpFile_data object.
 */
using System;

namespace eXPorter2Logic.lp
{
    [Serializable]
    public class ParamStateDownloadFtpFile
    {
        public eXPorter2Common.ParamStateDownloadFtpFile_data data = new eXPorter2Common.ParamStateDownloadFtpFile_data();
        
        public ParamStateDownloadFtpFile(string localRelDir, string ftpServerFilePath, bool useCredentials, string username, string password, bool useSSL)
        {
            this.data.localRelDir = localRelDir;
            this.data.ftpServerFilePath = ftpServerFilePath;
            this.data.useCredentials = useCredentials;
            this.data.username = username;
            this.data.password = password;
            this.data.useSSL = useSSL;
        }

        /// <summary>
        /// Copies each field into this instance's own data object, so reassigning fields on the
        /// copy leaves the original unchanged.
        /// </summary>
        public ParamStateDownloadFtpFile(ParamStateDownloadFtpFile orgParamState)
        {
            this.data.localRelDir = orgParamState.data.localRelDir;
            this.data.ftpServerFilePath = orgParamState.data.ftpServerFilePath;
            this.data.useCredentials = orgParamState.data.useCredentials;
            this.data.username = orgParamState.data.username;
            this.data.password = orgParamState.data.password;
            this.data.useSSL = orgParamState.data.useSSL;
        }

        /// <summary>
        /// Wraps the given data object without copying it.
        /// </summary>
        public ParamStateDownloadFtpFile(eXPorter2Common.ParamStateDownloadFtpFile_data data)
        {
            this.data = data;
        }
    }
}
