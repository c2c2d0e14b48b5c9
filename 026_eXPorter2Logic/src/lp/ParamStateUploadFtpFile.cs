/*
 * Holds the settings of an FTP upload step (local file path, server path, credentials flag,
 * username, password and SSL flag) in a ParamStateUploadFtpFile_data object.
 */
using System;

namespace eXPorter2Logic.lp
{
    [Serializable]
    public class ParamStateUploadFtpFile
    {

        public eXPorter2Common.ParamStateUploadFtpFile_data data = new eXPorter2Common.ParamStateUploadFtpFile_data();

        public ParamStateUploadFtpFile(string filePath, string ftpServerPath, bool useCredentials, string username, string password, bool useSSL)
        {
            this.data.filePath = filePath;
            this.data.ftpServerPath = ftpServerPath;
            this.data.useCredentials = useCredentials;
            this.data.username = username;
            this.data.password = password;
            this.data.useSSL = useSSL;
        }

        /// <summary>
        /// Copies each field into this instance's own data object. All the fields are strings or
        /// bools, so the copy is independent of the original.
        /// </summary>
        public ParamStateUploadFtpFile(ParamStateUploadFtpFile orgParamState)
        {
            this.data.filePath = orgParamState.data.filePath;
            this.data.ftpServerPath = orgParamState.data.ftpServerPath;
            this.data.useCredentials = orgParamState.data.useCredentials;
            this.data.username = orgParamState.data.username;
            this.data.password = orgParamState.data.password;
            this.data.useSSL = orgParamState.data.useSSL;
        }

        /// <summary>
        /// Wraps the given data object without copying it; both references see the same settings.
        /// </summary>
        public ParamStateUploadFtpFile(eXPorter2Common.ParamStateUploadFtpFile_data data)
        {
            this.data = data;
        }
    }
}
