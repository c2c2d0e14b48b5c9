/*
 * Runtime variable with a fixed candidate list, given as strings and parsed by column type into an
 * instance field. The single chosen value is kept in the session container under a key built from
 * IDVarRuntime, so every instance with the same id shares it. GetValue returns that value, or the
 * column type's default while the session UseDefaultValue flag is set.
 */
using System;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataAccess;

namespace eXPorter2Logic
{
	[Serializable()]
	public class CVariableRuntime_Values : CVariableRuntime
	{
		private eXPorter2Logic.sql.SqlDataType values;

		public CVariableRuntime_Values(string name, string owner, string description, EColumnType columnType, string[] strArray) 
			: base(name, owner, description, columnType)
		{
			this.SetValues(strArray);
		}

		public CVariableRuntime_Values(string name, string owner, string description, EColumnType columnType, string[] strArray, 
		                                int idVarRuntime) : this (name, owner, description, columnType, strArray)
		{
			this.IDVarRuntime = idVarRuntime;
		}

		/// <summary>
		/// Copying value writes a copy back under the same session key, since both instances share
		/// the id.
		/// </summary>
		public CVariableRuntime_Values(CVariableRuntime_Values var_org) : base(var_org)
		{
			this.value = var_org.value != null ? sql.SqlDataType.Copy(var_org.value) : null;
			this.values = var_org.values != null ? sql.SqlDataType.Copy(var_org.values) : null;
		}

		private string sessionKeyValue
		{
			get
			{
				return SKeys.RunVar_ValuesValue + this.IDVarRuntime.ToString();
			}
		}

		public eXPorter2Logic.sql.SqlDataType value
		{
			get
			{
				return Containers.SessionContainer[this.sessionKeyValue] as eXPorter2Logic.sql.SqlDataType;
			}

			set
			{
				Containers.SessionContainer[this.sessionKeyValue] = value;
			}
		}

		private void SetValues(string[] strArray)
		{
			this.values = StringListToSqlList(new System.Collections.Generic.List<string>(strArray), this.ColumnType);
		}

		public void SetValue(eXPorter2Logic.sql.SqlDataType value)
		{
			this.value = value;
		}

		/// <summary>
		/// Picks the list parser by column type: Number and Date are parsed, and every other type
		/// becomes text.
		/// </summary>
		public static eXPorter2Logic.sql.SqlDataType StringListToSqlList(System.Collections.Generic.List<string> list, EColumnType columnType)
		{
			if (columnType == eXPorter2Common.EColumnType.Number)
			{
				return sql.SqlNumber.ListFromListOfStrings(list);
			}
			else if (columnType == eXPorter2Common.EColumnType.Date)
			{
				return sql.SqlDate.ListFromListOfStrings(list);
			}
			else
			{
				return sql.SqlText.ListFromListOfStrings(list);
			}
		}

		public override eXPorter2Logic.sql.SqlDataType GetValues()
		{
			return this.values;
		}

		/// <summary>
		/// While UseDefaultValue is set, the stored choice is ignored and the column type's default
		/// is returned instead.
		/// </summary>
		public eXPorter2Logic.sql.SqlDataType GetValue()
		{
			if (CVariableRuntime_Values.UseDefaultValue)
			{
				return eXPorter2Logic.sql.SqlDataType.GetDefaultValue(this.ColumnType);
			}
			else
			{
				return value;
			}
		}

		/// <summary>
		/// Stored as "1" or "0" in the session; a missing entry reads as false.
		/// </summary>
		public static bool UseDefaultValue
		{
			set
			{
				ISessionContainer s = Containers.SessionContainer;
				s[SKeys.ValidatingComputedField] = (value) ? "1" : "0";
			}

			get
			{
				ISessionContainer s = Containers.SessionContainer;
				var objValue = s[SKeys.ValidatingComputedField];
				return objValue != null && objValue.ToString() == "1";
			}
		}
	}
}
