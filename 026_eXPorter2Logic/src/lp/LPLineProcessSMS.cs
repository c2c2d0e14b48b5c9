/*
 * Represents a process line that sends an SMS, optionally with workbook data, and keeps its
 * settings as a position-indexed list of string parameters. LoadSMS fetches the stored values, and
 * LoadSMSParamState accepts either a 19-value or a 28-value layout, filling defaults for the
 * fields the shorter one lacks. Save always writes all 28 slots after SaveLPLine creates the line
 * record, so a line saved again is read back through the longer layout. The two passwords are
 * encrypted with CryptUtil when saved and decrypted when loaded.
 */
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;
using System;
using System.Web;
using System.Transactions;

using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2DataSets;
using eXPorter2Worker;
using eXPorter2DataAccess;
using eXPorter2Utils;

namespace eXPorter2Logic.lp
{
    public class LPLineProcessSMS : LPLineProcess
    {
        /// <summary>
        /// Holds the SMS settings; every constructor stores it as given, and the instance methods
        /// read it without a null check.
        /// </summary>
        public ParamStateSMS paramState = null;

        /// <summary>
        /// SMTP port used when the stored values have the 19-value layout.
        /// </summary>
        public static readonly int defSmtpPort = 25;
        public static readonly bool defUseSSL = true;
        public static readonly bool defUseGlobalSettings = true;

        private static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString("LPLine", key);
        }

        /// <summary>
        /// Builds a line from process ids and settings only, with no line id, name or routing
        /// indexes.
        /// </summary>
        public LPLineProcessSMS(int idProcess, int? systemProcId, ParamStateSMS paramState)
            : base(idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Used when loading a saved line, carrying the stored line data plus the process id and
        /// system procedure id.
        /// </summary>
        public LPLineProcessSMS(int idLPLine, string lpLineName,
                                int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
                                int idProcess, int? systemProcId,
                                ParamStateSMS paramState)
            : base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        public LPLineProcessSMS(int idLPLine, string lpLineName,
                                int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
                                int? systemProcId,
                                ParamStateSMS paramState)
            : base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, systemProcId)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Builds a line from settings alone, passing a fixed value to the base constructor.
        /// </summary>
        public LPLineProcessSMS(ParamStateSMS paramState)
            : base(11)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Returns null when the stored values have neither accepted length, so callers must check
        /// the result.
        /// </summary>
        public static LPLineProcessSMS LoadSMS(int idLPLine, string lpLineName,
                                                int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
                                                ds1.ProcessRow drProcess)
        {
            ds1.LPLineParamSystemProcParamsDataTable paramValuesTable = CManagerLP.GetLPLineParamSystemProcParamValues(idLPLine);

            // CreateParamArray turns the table rows into the ordered string array that
            // LoadSMSParamState reads by position.
            ParamStateSMS paramState = LoadSMSParamState(CreateParamArray(paramValuesTable));
            if (paramState != null)
            {
                return new LPLineProcessSMS(idLPLine, lpLineName,
                                            onSuccessIndex, onFailureIndex, onNoDataIndex,
                                            drProcess.IDProcess, drProcess.SystemProcId, paramState);
            }
            return null;
        }

        public static ParamStateSMS LoadSMSParamState(string[] paramValues)
        {
            // Any other count returns null. Both layouts share slot 0 and slots 7 to 18; slots 1
            // to 6 are never read.
            if (paramValues.Length != 19 && paramValues.Length != 28)
            {
                return null;
            }

            string fromAddress = paramValues[0];
            string smtpAddress = paramValues[7];
            // Flags are stored as "1" for true; any other text, including an empty string, reads
            // as false.
            bool changeSMTPSettings = paramValues[8] == "1";
            string smtpUsername = paramValues[9];
            string text = paramValues[11];
            bool sendData = paramValues[12] == "1";
            string workbookPath = paramValues[13];
            string sheetName = paramValues[14];

            // An empty bound slot becomes null; a non-empty one must parse as an integer or
            // int.Parse throws.
            int? rangeFromColumn = paramValues[15].Length > 0 ? (int?)int.Parse(paramValues[15]) : (int?)null;
            int? rangeFromRow = paramValues[16].Length > 0 ? (int?)int.Parse(paramValues[16]) : (int?)null;
            int? rangeToColumn = paramValues[17].Length > 0 ? (int?)int.Parse(paramValues[17]) : (int?)null;
            int? rangeToRow = paramValues[18].Length > 0 ? (int?)int.Parse(paramValues[18]) : (int?)null; ;

            int smtpPort;
            bool useSSL;
            bool useGlobalSettings;
            string toPhone;
            string ccPhone;
            string bccPhone;
            string toAddress;
            string password;
            string smtpPassword;

            // The 28-value layout: slot 19 must hold an integer port. Each password is decrypted
            // only when non-empty, so an empty stored value stays empty.
            if (paramValues.Length == 28)
            {
                smtpPort = int.Parse(paramValues[19]);
                useSSL = paramValues[20] == "1";
                useGlobalSettings = paramValues[21] == "1";
                toPhone = paramValues[22];
                ccPhone = paramValues[23];
                bccPhone = paramValues[24];
                toAddress = paramValues[25];
                password = paramValues[26];
                if (password != null && password.Length > 0)
                {
                    password = CryptUtil.Decrypt(password);
                }
                smtpPassword = paramValues[27];
                if (smtpPassword != null && smtpPassword.Length > 0)
                {
                    smtpPassword = CryptUtil.Decrypt(smtpPassword);
                }
            }
            else
            {
                // The 19-value layout has no recipients or account password, leaves SSL and global
                // settings off, and takes the SMTP password from slot 10 as stored, without
                // decryption.
                smtpPort = LPLineProcessSMS.defSmtpPort;
                useSSL = false;
                useGlobalSettings = false;
                toPhone = null;
                ccPhone = null;
                bccPhone = null;
                toAddress = null;
                password = null;
                smtpPassword = paramValues[10];
            }

            ParamStateSMS ps = new ParamStateSMS(fromAddress, toPhone, ccPhone, bccPhone,
                                                    smtpAddress, changeSMTPSettings,
                                                    smtpUsername, smtpPassword, smtpPort, useSSL, useGlobalSettings,
                                                    toAddress, password, text, sendData,
                                                    workbookPath, sheetName, rangeFromColumn,
                                                    rangeFromRow, rangeToColumn, rangeToRow);
            return ps;
        }

        public override void Save(string lpName)
        {
            // The line record is created first because its returned id keys every insert that
            // follows.
            int idLPLineRes = this.SaveLPLine(lpName, ELPLineType.SystemProcess);
            using (ds1TableAdapters.LPLineParamSystemProcTableAdapter ada = AdapterManager.Create<ds1TableAdapters.LPLineParamSystemProcTableAdapter>())
            {
                ada.InsertQuery(idLPLineRes, idProcess);
            }
            using (ds1TableAdapters.LPLineParamSystemProcParamsTableAdapter ada = AdapterManager.Create<ds1TableAdapters.LPLineParamSystemProcParamsTableAdapter>())
            {
                // Positions must match LoadSMSParamState; slots 1 to 6 get fixed placeholders that
                // the loader never reads.
                ada.InsertQuery(idLPLineRes, 0, this.paramState.data.fromAddress);//fromAddress
                ada.InsertQuery(idLPLineRes, 1, string.Empty);
                ada.InsertQuery(idLPLineRes, 2, string.Empty);
                ada.InsertQuery(idLPLineRes, 3, string.Empty);
                ada.InsertQuery(idLPLineRes, 4, "0");
                ada.InsertQuery(idLPLineRes, 5, "0");
                ada.InsertQuery(idLPLineRes, 6, "0");
                ada.InsertQuery(idLPLineRes, 7, this.paramState.data.smtpAddress);
                ada.InsertQuery(idLPLineRes, 8, this.paramState.data.changeSMTPSettings ? "1" : "0");
                ada.InsertQuery(idLPLineRes, 9, this.paramState.data.smtpUsername != null ? this.paramState.data.smtpUsername : string.Empty);
                ada.InsertQuery(idLPLineRes, 10, string.Empty); //smtpPassword - not used anymore
                ada.InsertQuery(idLPLineRes, 11, this.paramState.data.text != null ? this.paramState.data.text : string.Empty);
                ada.InsertQuery(idLPLineRes, 12, this.paramState.data.sendData ? "1" : "0");
                ada.InsertQuery(idLPLineRes, 13, this.paramState.data.workbookPath != null ? this.paramState.data.workbookPath : string.Empty);

                string sheetName = string.Empty;
                // A missing array or an out-of-range selection stores an empty sheet name.
                if (this.paramState.data.sheetArray != null && this.paramState.data.selectedSheetIndex >= 0 && this.paramState.data.sheetArray.Length > this.paramState.data.selectedSheetIndex)
                {
                    sheetName = this.paramState.data.sheetArray[this.paramState.data.selectedSheetIndex];
                }
                ada.InsertQuery(idLPLineRes, 14, sheetName);
                ada.InsertQuery(idLPLineRes, 15, this.paramState.data.rangeFromColumn.HasValue ? this.paramState.data.rangeFromColumn.Value.ToString() : string.Empty);
                ada.InsertQuery(idLPLineRes, 16, this.paramState.data.rangeFromRow.HasValue ? this.paramState.data.rangeFromRow.Value.ToString() : string.Empty);
                ada.InsertQuery(idLPLineRes, 17, this.paramState.data.rangeToColumn.HasValue ? this.paramState.data.rangeToColumn.Value.ToString() : string.Empty);
                ada.InsertQuery(idLPLineRes, 18, this.paramState.data.rangeToRow.HasValue ? this.paramState.data.rangeToRow.Value.ToString() : string.Empty);

                // Slots 19 to 27 make the saved record 28 values long, so the loader takes the
                // extended branch on reload.
                ada.InsertQuery(idLPLineRes, 19, this.paramState.data.smtpPort.ToString());
                ada.InsertQuery(idLPLineRes, 20, this.paramState.data.useSSL ? "1" : "0");
                ada.InsertQuery(idLPLineRes, 21, this.paramState.data.useGlobalSettings ? "1" : "0");
                ada.InsertQuery(idLPLineRes, 22, this.paramState.data.toPhone);
                ada.InsertQuery(idLPLineRes, 23, this.paramState.data.ccPhone != null ? this.paramState.data.ccPhone : string.Empty);
                ada.InsertQuery(idLPLineRes, 24, this.paramState.data.bccPhone != null ? this.paramState.data.bccPhone : string.Empty);
                ada.InsertQuery(idLPLineRes, 25, this.paramState.data.toAddress != null ? this.paramState.data.toAddress : string.Empty);
                // Non-null passwords are stored encrypted and decrypted again by
                // LoadSMSParamState; a null password becomes an empty string, which the loader
                // leaves as is.
                ada.InsertQuery(idLPLineRes, 26, this.paramState.data.password != null ? CryptUtil.Encrypt(this.paramState.data.password) : string.Empty);
                ada.InsertQuery(idLPLineRes, 27, this.paramState.data.smtpPassword != null ? CryptUtil.Encrypt(this.paramState.data.smtpPassword) : string.Empty);
            }
        }

        public override string LPLineType
        {
            get
            {
                return LPLineProcessSMS.GetResourceText("SystemProcess");
            }
        }

        public override string PrintTitle()
        {
            // With the 19-value layout toPhone is null, and String.Format renders it as empty
            // quotes.
            return String.Format("Sending an SMS to '{0}'.", this.paramState.data.toPhone);
        }

        public override List<string> GetInputRelFilePaths()
        {
            // Returns null rather than an empty list when no workbook is set, so callers must
            // handle null.
            if (!String.IsNullOrEmpty(this.paramState.data.workbookPath))
            {
                return new List<string>() { this.paramState.data.workbookPath };
            }
            return null;
        }

        public override void UpdatePaths(string username)
        {
            // Only the workbook path is rewritten for the given user, and only when it is
            // non-blank.
            if (this.paramState.data.workbookPath != null && this.paramState.data.workbookPath.Trim().Length > 0)
            {
                this.paramState.data.workbookPath = FolderUtils.GetRelFilePathAtAnotherUser(this.paramState.data.workbookPath, username);
            }
        }
    }
}
