/*
 * Represents a named variable whose value is either fixed, parsed once from a string according to
 * its column type, or, for a system variable, computed anew on every read from its name. Callers
 * turn it into SQL text through the ToSqlSingleValue overloads. In value mode the stored or
 * computed value is rendered directly. Other modes emit an XML placeholder or a prefixed
 * identifier, taken from the copy registered in ManagerVariables under idVarPredefined. List
 * output is not supported.
 */
using System;

namespace eXPorter2Logic
{
	public class CVariablePredefined : CVariable
	{
		public static readonly char prefixPredefined = '#';
		public static readonly char prefixSystem = '$';

		/// <summary>
		/// Holds the parsed value for non-system variables; system variables leave it unset and
		/// compute their value in the Value getter instead.
		/// </summary>
		private sql.SqlDataType _value;

		private int idVarPredefined;
		private bool isSysVariable;

		public CVariablePredefined(string name, string owner, string description, eXPorter2Common.EColumnType columnType, string strValue) :
			base(name, owner, description, columnType) 
		{
			this.SetValue(strValue);
		}

		public CVariablePredefined(eXPorter2DataSets.ds1.VarPredefinedRow drVariable) : this (drVariable, drVariable.Name) {}

		/// <summary>
		/// ColumnType is assigned before SetValue because SetValue picks its parser from it. System
		/// rows skip both the description and the stored value.
		/// </summary>
		public CVariablePredefined(eXPorter2DataSets.ds1.VarPredefinedRow drVariable, string name)
		{
			this.SetName(name);
			this.SetOwner(drVariable.OwnerName);
			this.ColumnType = (eXPorter2Common.EColumnType)drVariable.ColumnType;
			this.idVarPredefined = drVariable.IDVarPredefined;
			if (!drVariable.SystemVariable)
			{
				this.Description = drVariable.Description;
				this.SetValue(drVariable.VarValue);
			}
			else
			{
				this.isSysVariable = true;
			}
		}

		private eXPorter2Logic.sql.SqlDataType Value
		{
			get
			{
				// System values are rebuilt on each read, so today and yesterday follow the
				// current date and currentuser follows the current user. The name match is
				// case-sensitive, and any other name throws.
				if (this.isSysVariable)
				{
					switch (this.Name)
					{
						case "today": return new sql.SqlDate(DateTime.Today);
						case "yesterday": return new sql.SqlDate(DateTime.Today.AddDays(-1));
						case "currentuser": return new sql.SqlText(Current.user.UserName);
						case "blank": return new sql.SqlText(string.Empty);
						case "null": return new sql.SqlText("null");
					}
					throw new Exception("Unknown System Variable.");
				}

				return this._value;
			}

			set
			{
				this._value = value;
			}
		}

		/// <summary>
		/// Chooses the parser by ColumnType: Number and Date parse the string, and every other type
		/// keeps it as text. ColumnType must already be set when this runs.
		/// </summary>
		public void SetValue(string strValue)
		{
			if (this.ColumnType == eXPorter2Common.EColumnType.Number)
			{
				this.Value = sql.SqlNumber.FromString(strValue);
			}
			else if (this.ColumnType == eXPorter2Common.EColumnType.Date)
			{
				this.Value = sql.SqlDate.FromString(strValue);
			}
			else
			{
				this.Value = new sql.SqlText(strValue);
			}
		}

		public string ValueToString()
		{
			return this.Value.ToString();
		}

		public override string PrintValue()
		{
			return this.Value.Print();
		}

		public override string PrintIdentifier()
		{
			return CVariablePredefined.PrintIdentifier(this.Name, this.isSysVariable);
		}

		/// <summary>
		/// Prefixes the uppercased name with '#' for ordinary variables and '$' for system ones, so
		/// a system variable named today prints as $TODAY.
		/// </summary>
		public static string PrintIdentifier(string name, bool isSystem)
		{
			if (!isSystem)
			{
				return string.Format("{0}{1}", prefixPredefined, name.ToUpper());
			}
			else
			{
				return string.Format("{0}{1}", prefixSystem, name.ToUpper());;
			}
		}

		public int IDVarPredefined { get { return this.idVarPredefined; } set { this.idVarPredefined = value; } }
		/// <summary>
		/// Only the system variable whose name is null, in any letter case, may call this; it
		/// passes the field and flag to the database dialect's SqlNull. Any other variable throws.
		/// </summary>
		public string ToSqlNullVar(string fieldString, bool isNull)
		{
			if (this.IsSysVariable && this.Name.ToLower() == "null")
			{
				return Current.anyDB.Sql.SqlNull(fieldString, isNull);
			}
		
			throw new System.Exception("This is not the 'null' System Variable.");			 
		}
		
		/// <summary>
		/// In value mode the value is rendered with the criteria type. Otherwise the format from
		/// CVariable.GetFormat wraps the XML placeholder or identifier of the variable registered
		/// under idVarPredefined, not of this instance.
		/// </summary>
		public override string ToSqlSingleValue(eXPorter2Logic.sql.SqlSubstConf sqlSubstConf, bool useQuotes, eXPorter2Common.CTrimCase trimCase, eXPorter2Common.ECriteriaType criteriaType)
		{
			if (sqlSubstConf.variableOutMode == sql.EVariableOutMode.value)
			{
				return this.Value.ToSql(criteriaType, trimCase);
			}

			string format = CVariable.GetFormat(this.ColumnType, criteriaType, sqlSubstConf.variableOutMode, useQuotes);

			if (sqlSubstConf.variableOutMode == sql.EVariableOutMode.xml)
			{
				string printXml = eXPorter2Logic.variables.ManagerVariables.GetPredefinedVar(this.idVarPredefined).PrintXml(false, false, false);
				return string.Format(format, printXml);
			}
			else
			{
				string printIdentifier = eXPorter2Logic.variables.ManagerVariables.GetPredefinedVar(this.idVarPredefined).PrintIdentifier();
				return string.Format(format, printIdentifier);
			}
		}

		public override string ToSqlSingleValue(eXPorter2Logic.sql.SqlSubstConf sqlSubstConf, bool useQuotes, eXPorter2Common.CTrimCase trimCase, bool throwIfNoValue)
		{
			if (sqlSubstConf.variableOutMode == sql.EVariableOutMode.value)
			{
				return this.Value.ToSql(useQuotes, trimCase);
			}

			// Number variables return the XML placeholder bare; every other type wraps it in
			// single quotes.
			if (sqlSubstConf.variableOutMode == sql.EVariableOutMode.xml)
			{
				string printXml = eXPorter2Logic.variables.ManagerVariables.GetPredefinedVar(this.idVarPredefined).PrintXml(false, false, false);
				if (this.ColumnType == eXPorter2Common.EColumnType.Number)
				{
					return printXml;
				}
				else
				{
					return string.Format("'{0}'", printXml);
				}
			}
			else
			{
				string printIdentifier = eXPorter2Logic.variables.ManagerVariables.GetPredefinedVar(this.idVarPredefined).PrintIdentifier();
				return printIdentifier;
			}
		}

		/// <summary>
		/// Matches the XML branch above, but with forCF set, so the placeholder carries forCF="1".
		/// </summary>
		public string ToSqlSingleValue_forCF()
		{
			string printXml = eXPorter2Logic.variables.ManagerVariables.GetPredefinedVar(this.idVarPredefined).PrintXml(false, true, false);
			if (this.ColumnType == eXPorter2Common.EColumnType.Number)
			{
				return printXml;
			}
			else
			{
				return string.Format("'{0}'", printXml);
			}
		}

		public override string ToSqlList(eXPorter2Logic.sql.SqlSubstConf sqlSubstConf, bool useQuotes, eXPorter2Common.CTrimCase trimCase)
		{
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// The manyValues and outputAsList flags are ignored and only the id and forCF appear; id 4
		/// with forCF true gives &lt;PredefinedVariable id="4" forCF="1" /&gt;.
		/// </summary>
		public override string PrintXml(bool manyValues, bool forCF, bool outputAsList)
		{
			return string.Format("<PredefinedVariable id=\"{0}\" forCF=\"{1}\" />", idVarPredefined, forCF ? 1 : 0);
		}

		public bool IsSysVariable
		{
			get
			{
				return this.isSysVariable;
			}
		}
	}
}
