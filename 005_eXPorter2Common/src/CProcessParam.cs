/*
 * Holds one parameter definition of a process: a name, a find flag, a file filter, a default value
 * and a required flag, exposed as plain read-write properties over private fields.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace eXPorter2Common
{
	//-----------------------------------------------------------------------------
	//
	// CProcessParam
	//

	[DataContract]
	[Serializable]
	public class CProcessParam
	{
		private string	paramName;
		private bool	find;
		private string	fileFilter;
		private string	defaultValue;
		private	bool	required;

		/// <summary>
		/// Leaves every field null or false, so the object can be created empty and then filled
		/// through the setters.
		/// </summary>
		public CProcessParam()
		{
		}

		public CProcessParam(
			string	paramName,
			bool	find,
			string	fileFilter	,
			string	defaultValue,
			bool	required)
		{
			this.paramName	 = paramName;
			this.find		 = find;
			this.fileFilter	 = fileFilter;
			this.defaultValue= defaultValue;
			this.required	 = required;
		}

		public string ParamName
		{
			get { return paramName; }
			set { paramName = value; }
		}

		public bool Find
		{
			get { return find; }
			set { find = value; }
		}
		
		public string FileFilter
		{
			get { return fileFilter; }
			set { fileFilter = value; }
		}

		public string DefaultValue
		{
			get { return defaultValue; }
			set { defaultValue = value; }
		}

		public bool Required
		{
			get { return required; }
			set { required = value; }
		}
	}
}
