/*
 * Serializable state objects for the steps of a process: file copy, Excel sheet selection and
 * printing, FTP upload and download, e-mail, SMS, conversion, PDF and CSV output, macros, and flow
 * control. Apart from constructors and three factories, they hold public fields only. Several
 * constructors take a single sheet name, or a chart, and turn it into a one-element array with
 * index 0 selected. When none is given they use a null array with index -1 instead. The same
 * pairing of an array with a selected index recurs throughout, and -1 means nothing is selected.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;



using System.Data.SqlTypes;
using System.Runtime.Serialization;


namespace eXPorter2Common
{
	/// <summary>
	/// Field bag for one parameter of a process line. It has only the default constructor, so
	/// sequence starts at 0 and the strings at null.
	/// </summary>
	[DataContract]
	[Serializable]
	public class LPLineProcessParam_data
	{
		public string name;
		public bool required;
		public string defaultValue;
		public string extFilter;
		public int sequence;
		public string value;
	}

	/// <summary>
	/// State of a copy step. The parameterless constructor leaves every field at its default, and
	/// the full constructor copies its nine arguments one for one.
	/// </summary>
	[DataContract]
	[Serializable]
	public class ParamStateCopy_data
	{
		public string sourcePath;
		public bool rbExistingChecked;
		public int serverPathIndex;
		public string serverPath;
		public bool add;
		public ECopyType copyType;
		public bool changeImpersonation;
		public string username;
		public string password;


		public ParamStateCopy_data()
		{
		}

		public ParamStateCopy_data(string sourcePath, bool rbExistingChecked, int serverPathIndex, string serverPath, bool add, ECopyType copyType, bool changeImpersonation, string username, string password)
		{
			this.sourcePath = sourcePath;
			this.rbExistingChecked = rbExistingChecked;
			this.serverPathIndex = serverPathIndex;
			this.serverPath = serverPath;
			this.add = add;
			this.copyType = copyType;
			this.changeImpersonation = changeImpersonation;
			this.username = username;
			this.password = password;
		}
	}

	[DataContract]
	[Serializable]
	public class ParamStateExcel_data
	{
		public string filePath;
		public string[] sheetArray;
		/// <summary>
		/// selectedSheetIndex is a position in sheetArray, and the constructor does not check it
		/// against the array's length.
		/// </summary>
		public int selectedSheetIndex;
		public bool needsSheetListRefreshing;


		public ParamStateExcel_data()
		{
		}

		/// <summary>
		/// needsSheetListRefreshing is not set here, so it stays false.
		/// </summary>
		public ParamStateExcel_data(string filePath, string[] sheetArray, int selectedSheetIndex)
		{
			this.filePath = filePath;
			this.sheetArray = sheetArray;
			this.selectedSheetIndex = selectedSheetIndex;
		}
	}

	[DataContract]
	[Serializable]
	public class ParamStatePrintExcel_data
	{
		public string filePath;
		public string[] sheetArray;
		public int selectedSheetIndex;
		public bool needsSheetListRefreshing;
		public string printerName;


		public ParamStatePrintExcel_data()
		{
		}

		/// <summary>
		/// Same as the Excel state plus a printer name. needsSheetListRefreshing again stays false.
		/// </summary>
		public ParamStatePrintExcel_data(string filePath, string[] sheetArray, int selectedSheetIndex, string printerName)
		{
			this.filePath = filePath;
			this.sheetArray = sheetArray;
			this.selectedSheetIndex = selectedSheetIndex;
			this.printerName = printerName;
		}
	}

	/// <summary>
	/// The upload and download states mirror each other: each has a local path and a remote path,
	/// plus optional credentials and an SSL flag. Only the direction of the paths differs.
	/// </summary>
	[DataContract]
	[Serializable]
	public class ParamStateUploadFtpFile_data
	{
		public string filePath;
		public string ftpServerPath;
		public bool useCredentials;
		public string username;
		public string password;
		public bool useSSL;


		public ParamStateUploadFtpFile_data()
		{
		}

		public ParamStateUploadFtpFile_data(string filePath, string ftpServerPath, bool useCredentials, string username, string password, bool useSSL)
		{
			this.filePath = filePath;
			this.ftpServerPath = ftpServerPath;
			this.useCredentials = useCredentials;
			this.username = username;
			this.password = password;
			this.useSSL = useSSL;
		}
	}

	[DataContract]
	[Serializable]
	public class ParamStateDownloadFtpFile_data
	{
		public string localRelDir;
		public string ftpServerFilePath;
		public bool useCredentials;
		public string username;
		public string password;
		public bool useSSL;


		public ParamStateDownloadFtpFile_data()
		{
		}

		public ParamStateDownloadFtpFile_data(string localRelDir, string ftpServerFilePath, bool useCredentials, string username, string password, bool useSSL)
		{
			this.localRelDir = localRelDir;
			this.ftpServerFilePath = ftpServerFilePath;
			this.useCredentials = useCredentials;
			this.username = username;
			this.password = password;
			this.useSSL = useSSL;
		}
	}

	/// <summary>
	/// Has no constructor besides the default, so smtpPort starts at 0, the flags at false and
	/// attachmentList at null until the fields are set.
	/// </summary>
	[DataContract]
	[Serializable]
	public class ParamStateEmail_data
	{
		public string toAddress;
		public string ccAddress;
		public string bccAddress;
		public string fromAddress;
		public string smtpAddress;
		public bool changeSMTPSettings;
		public string smtpUsername;
		public string smtpPassword;
		public List<string> attachmentList;
		public string subject;
		public string message;
		public int smtpPort;
		public bool useSSL;
		public bool useGlobalSettings;
	}

	[DataContract]
	[Serializable]
	public class ParamStateSMS_data
	{
		public string fromAddress;
		public string toPhone;
		public string ccPhone;
		public string bccPhone;
		public string smtpAddress;
		public bool changeSMTPSettings;
		public string smtpUsername;
		public string smtpPassword;
		public string text;
		public bool sendData;
		public string workbookPath;
		public int smtpPort;
		public bool useSSL;
		public bool useGlobalSettings;
		public string toAddress;
		public string password;

		public string[] sheetArray;
		/// <summary>
		/// The defaults -1 and false describe a step with no sheet selected, and the parameterless
		/// constructor keeps them.
		/// </summary>
		public int selectedSheetIndex = -1;
		public bool needsSheetListRefreshing = false;
		/// <summary>
		/// The four range bounds stay null when no range is given.
		/// </summary>
		public int? rangeFromColumn = null;
		public int? rangeFromRow = null;
		public int? rangeToColumn = null;
		public int? rangeToRow = null;


		public ParamStateSMS_data()
		{
		}

		public ParamStateSMS_data
			(string fromAddress,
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
			this.fromAddress = fromAddress;
			this.toPhone = toPhone;
			this.ccPhone = ccPhone;
			this.bccPhone = bccPhone;
			this.smtpAddress = smtpAddress;
			this.changeSMTPSettings = changeSMTPSettings;
			this.smtpUsername = smtpUsername;
			this.smtpPassword = smtpPassword;
			this.smtpPort = smtpPort;
			this.useSSL = useSSL;
			this.useGlobalSettings = useGlobalSettings;
			this.toAddress = toAddress;
			this.password = password;
			this.text = text;
			this.sendData = sendData;
			this.workbookPath = workbookPath;
			this.rangeFromColumn = rangeFromColumn;
			this.rangeFromRow = rangeFromRow;
			this.rangeToColumn = rangeToColumn;
			this.rangeToRow = rangeToRow;

			// A given sheet becomes the only array entry, selected at index 0, and
			// needsSheetListRefreshing turns true. Without a sheet the array is null, the index is
			// -1 and the flag is false.
			if (sheetName != null)
			{
				this.sheetArray = new string[] { sheetName };
				this.selectedSheetIndex = 0;
				this.needsSheetListRefreshing = true;
			}
			else
			{
				this.sheetArray = null;
				this.selectedSheetIndex = -1;
				this.needsSheetListRefreshing = false;
			}
		}
	}

	[DataContract]
	[Serializable]
	public class ParamStateConvert_data
	{
		/// <summary>
		/// convertType is set only by the full constructor. The parameterless one leaves it at the
		/// enum's zero value.
		/// </summary>
		public EConvertType convertType;
		public string workbookPath;
		public string destinationPath;
		public string fileName;
		public string[] sheetArray;
		public CChart[] chartArray;
		public int? rangeFromColumn = null;
		public int? rangeFromRow = null;
		public int? rangeToColumn = null;
		public int? rangeToRow = null;
		public int? width = null;
		public int selectedSheetIndex = -1;
		/// <summary>
		/// Both refresh flags default to true, and the constructor never changes them. The SMS
		/// state differs: it sets its flag only when a sheet is given.
		/// </summary>
		public bool needsSheetListRefreshing = true;
		public int selectedChartIndex = -1;
		public bool needsChartListRefreshing = true;
		

		public ParamStateConvert_data()
		{
		}

		public ParamStateConvert_data
			(EConvertType convertType,
			string workbookPath,
			string destinationPath,
			string fileName,
			string sheetName,
			CChart chart,
			int? rangeFromColumn,
			int? rangeFromRow,
			int? rangeToColumn,
			int? rangeToRow,
			int? width)
		{
			this.convertType = convertType;
			this.workbookPath = workbookPath;
			this.destinationPath = destinationPath;
			this.fileName = fileName;
			this.rangeFromColumn = rangeFromColumn;
			this.rangeFromRow = rangeFromRow;
			this.rangeToColumn = rangeToColumn;
			this.rangeToRow = rangeToRow;
			this.width = width;

			// Sheet and chart are handled independently. Each becomes a one-element array at index
			// 0 when given, or null with index -1 when not, so a state can name a sheet, a chart,
			// both or neither.
			if (sheetName != null)
			{
				this.sheetArray = new string[] { sheetName };
				this.selectedSheetIndex = 0;
			}
			else
			{
				this.sheetArray = null;
				this.selectedSheetIndex = -1;
			}

			if (chart != null)
			{
				this.chartArray = new CChart[] { chart };
				this.selectedChartIndex = 0;
			}
			else
			{
				this.chartArray = null;
				this.selectedChartIndex = -1;
			}
		}
	}

	[DataContract]
	[Serializable]
	public class ParamStatePdf_data
	{
		/// <summary>
		/// Defaults to sheetToPdf for objects made with the parameterless constructor.
		/// </summary>
		public EPdfType convertType = EPdfType.sheetToPdf;
		public string workbookPath;
		public string destinationPath;
		public string fileName;
		public string[] sheetArray;
		public int? rangeFromColumn = null;
		public int? rangeFromRow = null;
		public int? rangeToColumn = null;
		public int? rangeToRow = null;
		public int? width = null;
		public int selectedSheetIndex = -1;
		public bool needsSheetListRefreshing = true;


		public ParamStatePdf_data()
		{
		}

		public ParamStatePdf_data
			(EPdfType convertType,
			string workbookPath,
			string destinationPath,
			string fileName,
			string sheetName,
			int? rangeFromColumn,
			int? rangeFromRow,
			int? rangeToColumn,
			int? rangeToRow,
			int? width)
		{
			this.convertType = convertType;
			this.workbookPath = workbookPath;
			this.destinationPath = destinationPath;
			this.fileName = fileName;
			this.rangeFromColumn = rangeFromColumn;
			this.rangeFromRow = rangeFromRow;
			this.rangeToColumn = rangeToColumn;
			this.rangeToRow = rangeToRow;
			this.width = width;

			// Only the sheet follows the one-element pattern here, because the PDF state has no
			// chart array.
			if (sheetName != null)
			{
				this.sheetArray = new string[] { sheetName };
				this.selectedSheetIndex = 0;
			}
			else
			{
				this.sheetArray = null;
				this.selectedSheetIndex = -1;
			}
		}
	}

	[DataContract]
	[Serializable]
	public class ParamStateCsv_data
	{
		public string workbookPath;
		public string destinationPath;
		public string fileName;
		/// <summary>
		/// Defaults to a semicolon, but the full constructor overwrites it with whatever is passed,
		/// null included.
		/// </summary>
		public string colDelimiter = ";";
		public ECsvEscapeType csvEscapeType;
		public string[] sheetArray;
		public int selectedSheetIndex = -1;
		public bool needsSheetListRefreshing = true;


		public ParamStateCsv_data()
		{
		}

		public ParamStateCsv_data(string workbookPath, string destinationPath, string fileName, string sheetName, string colDelimiter, ECsvEscapeType csvEscapeType)
		{
			this.workbookPath = workbookPath;
			this.destinationPath = destinationPath;
			this.fileName = fileName;
			this.colDelimiter = colDelimiter;
			this.csvEscapeType = csvEscapeType;
			// Same sheet rule as the other states. needsSheetListRefreshing keeps its default of
			// true.
			if (sheetName != null)
			{
				this.sheetArray = new string[] { sheetName };
				this.selectedSheetIndex = 0;
			}
			else
			{
				this.sheetArray = null;
				this.selectedSheetIndex = -1;
			}
		}
	}

	[DataContract]
	[Serializable]
	public class ParamStateMacro_data
	{
		public string filePath;
		public string macroName;
		public string[] macroNames;


		public ParamStateMacro_data()
		{
		}

		/// <summary>
		/// Stores macroName and macroNames independently and does not check that the name appears
		/// in the array.
		/// </summary>
		public ParamStateMacro_data(string filePath, string macroName, string[] macroNames)
		{
			this.filePath = filePath;
			this.macroName = macroName;
			this.macroNames = macroNames;
		}
	}

	[DataContract]
	[Serializable]
	public class ParamStateProcControl_data
	{
		/// <summary>
		/// Each factory below sets one action flag and only the fields that action uses, leaving
		/// the rest null or false. actionEnd has no factory and must be set directly.
		/// </summary>
		public bool waitSeconds;
		public bool actionWait;
		public bool actionGoto;
		public bool actionEnd;

		public int? stepNumber = null;

		public int? seconds = null;

		public short? hour = null;
		public short? min = null;
		public short? sec = null;
		public bool? am = null;


		public ParamStateProcControl_data()
		{
		}

		/// <summary>
		/// Only stepNumber and actionGoto are set. Every other field keeps its default.
		/// </summary>
		public static ParamStateProcControl_data CreateForGoto(int stepNumber)
		{
			return new ParamStateProcControl_data()
			{
				stepNumber = stepNumber,
				actionGoto = true
			};
		}

		/// <summary>
		/// Sets waitSeconds as well as actionWait, and this is what tells this wait apart from
		/// CreateForWaitUntil. For example, CreateForWaitFor(30) gives seconds 30 and leaves hour,
		/// min, sec and am null.
		/// </summary>
		public static ParamStateProcControl_data CreateForWaitFor(int seconds)
		{
			return new ParamStateProcControl_data()
			{
				seconds = seconds,
				actionWait = true,
				waitSeconds = true
			};
		}

		/// <summary>
		/// Sets actionWait but leaves waitSeconds false and seconds null. The time goes into the
		/// separate hour, min, sec and am fields, with no range check on any of them.
		/// </summary>
		public static ParamStateProcControl_data CreateForWaitUntil(
			short hour,
			short min,
			short sec,
			bool am)
		{
			return new ParamStateProcControl_data()
			{
				hour = hour,
				min = min,
				sec = sec,
				am = am,
				actionWait = true
			};
		}
	}
}
