/*
 * Holds the settings of an SMS step in a ParamStateSMS_data object. These include the sender and
 * phone recipients, the SMTP server, port, credentials and flags, a target address and password,
 * and the message text. They also include an optional worksheet range whose data is sent. The long
 * constructor hands every value to the data constructor, and the copy constructor copies field by
 * field.
 */
using System;

namespace eXPorter2Logic.lp
{
    [Serializable]
    public class ParamStateSMS
    {
        public eXPorter2Common.ParamStateSMS_data data = new eXPorter2Common.ParamStateSMS_data();

        /// <summary>
        /// Leaves the data object as created by the field initializer.
        /// </summary>
        public ParamStateSMS()
        {
        }

        /// <summary>
        /// The range bounds are nullable, so a missing bound can be passed as null. The arguments
        /// go to the data constructor in the same order, replacing the object created by the
        /// initializer.
        /// </summary>
        public ParamStateSMS(string fromAddress,
                             string toPhone,
                             string ccPhone,
                             string bccPhone,
                             string smtpAddress,
                             bool changeSMTPSettings,
                             string smtpUsername,
                             string smtpPassword,
                             int smtpPort,
                             bool useSSL,
                             bool useGlobalSettings,
                             string toAddress,
                             string password,
                             string text,
                             bool sendData,
                             string workbookPath,
                             string sheetName,
                             int? rangeFromColumn,
                             int? rangeFromRow,
                             int? rangeToColumn,
                             int? rangeToRow)
        {

            data = new eXPorter2Common.ParamStateSMS_data(fromAddress, toPhone, ccPhone, bccPhone, smtpAddress, changeSMTPSettings, smtpUsername, smtpPassword, smtpPort, useSSL, useGlobalSettings, toAddress, password, text, sendData, workbookPath, sheetName, rangeFromColumn, rangeFromRow, rangeToColumn, rangeToRow);
        }

        /// <summary>
        /// Copies the settings field by field into this instance's own data object. It also copies
        /// sheetArray, selectedSheetIndex and needsSheetListRefreshing, which the long constructor
        /// does not take. sheetArray is the same array instance, not a new one.
        /// </summary>
        public ParamStateSMS(ParamStateSMS orgParamState)
        {
            data.fromAddress = orgParamState.data.fromAddress;
            data.toPhone = orgParamState.data.toPhone;
            data.ccPhone = orgParamState.data.ccPhone;
            data.bccPhone = orgParamState.data.bccPhone;
            data.smtpAddress = orgParamState.data.smtpAddress;
            data.changeSMTPSettings = orgParamState.data.changeSMTPSettings;
            data.smtpUsername = orgParamState.data.smtpUsername;
            data.smtpPassword = orgParamState.data.smtpPassword;
            data.smtpPort = orgParamState.data.smtpPort;
            data.useSSL = orgParamState.data.useSSL;
            data.useGlobalSettings = orgParamState.data.useGlobalSettings;

            data.toAddress = orgParamState.data.toAddress;
            data.password = orgParamState.data.password;


            data.text = orgParamState.data.text;
            data.sendData = orgParamState.data.sendData;
            data.workbookPath = orgParamState.data.workbookPath;
            data.rangeFromColumn = orgParamState.data.rangeFromColumn;
            data.rangeFromRow = orgParamState.data.rangeFromRow;
            data.rangeToColumn = orgParamState.data.rangeToColumn;
            data.rangeToRow = orgParamState.data.rangeToRow;

            data.sheetArray = orgParamState.data.sheetArray;
            data.selectedSheetIndex = orgParamState.data.selectedSheetIndex;
            data.needsSheetListRefreshing = orgParamState.data.needsSheetListRefreshing;
        }

        /// <summary>
        /// Wraps the given data object without copying it.
        /// </summary>
        public ParamStateSMS(eXPorter2Common.ParamStateSMS_data data)
        {
            this.data = data;
        }
    }

}
