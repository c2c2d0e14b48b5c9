/*
 * Base for variables whose value is chosen at run time rather than stored with the definition. The
 * chosen values and the many-values flag live in the session container under keys built from
 * idVarRuntime. Every instance sharing an id therefore sees the same selection, and the id must be
 * set before these are read or written. Subclasses supply the candidate list through GetValues.
 * The SQL rendering methods use the session selection when present and otherwise fall back to the
 * single value of CVariableRuntime_Values. In non-value modes the output refers to the variable
 * registered in ManagerVariables under the same id.
 */
using System;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataAccess;

namespace eXPorter2Logic
{
	[Serializable()]
	public abstract class CVariableRuntime : CVariable
	{
		public static readonly char prefixRuntime = '@';

		private int idVarRuntime;

		public CVariableRuntime(string name, string owner, string description, eXPorter2Common.EColumnType columnType) :
			base(name, owner, description, columnType)
		{
		}

		/// <summary>
		/// Deep-copies the selection with SqlDataType.Copy. The id is copied first because
		/// SelectedValues and ManyValues address session keys derived from it. Since the copy has
		/// the same id, writing them replaces the shared session entries with the copied list.
		/// </summary>
		public CVariableRuntime(CVariableRuntime variableRuntime_org)
		{
			this.SetName(variableRuntime_org.Name);
			this.SetOwner(variableRuntime_org.Owner);
			this.idVarRuntime = variableRuntime_org.idVarRuntime;
			if (variableRuntime_org.SelectedValues != null)
			{
				System.Collections.Generic.List<eXPorter2Logic.sql.SqlDataType> selectedValues_org = variableRuntime_org.SelectedValues;
				System.Collections.Generic.List<eXPorter2Logic.sql.SqlDataType> selectedValues_copy = new System.Collections.Generic.List<eXPorter2Logic.sql.SqlDataType>(selectedValues_org.Count);
				foreach (eXPorter2Logic.sql.SqlDataType value_org in selectedValues_org)
				{
					selectedValues_copy.Add(sql.SqlDataType.Copy(value_org));
				}
				this.SelectedValues = selectedValues_copy;
			}
			else
			{
				this.SelectedValues = null;
			}
			this.ManyValues = variableRuntime_org.ManyValues;
		}

		private static string GetResourceText(string key) 
		{
			return eXPorter2Utils.ResourceHelper.GetGlobalResourceString("CVariable", key);
		}

		/// <summary>
		/// Returns localized text from the CVariable resource set instead of an actual value,
		/// because the value is only known at run time.
		/// </summary>
		public static string printValue
		{
			get
			{
				return CVariableRuntime.GetResourceText("ValueSetAsRuntime");
			}
		}

		public override string PrintValue()
		{
			return CVariableRuntime.printValue;
		}

		public override string PrintIdentifier()
		{
			return CVariableRuntime.PrintIdentifier(this.Name);
		}

		public static string PrintIdentifier(string name)
		{
			return string.Format("{0}{1}", prefixRuntime, name.ToUpper());
		}

		public int IDVarRuntime
		{
			get
			{
				return this.idVarRuntime;
			}

			set
			{
				this.idVarRuntime = value;
			}
		}

		/// <summary>
		/// Session key for the selected values; it changes whenever idVarRuntime changes.
		/// </summary>
		private string sessionKeyValue
		{
			get
			{
				return SKeys.RunVarValue + this.idVarRuntime.ToString();
			}
		}

		public System.Collections.Generic.List<eXPorter2Logic.sql.SqlDataType> SelectedValues
		{
			get
			{
				return Containers.SessionContainer[this.sessionKeyValue] as System.Collections.Generic.List<eXPorter2Logic.sql.SqlDataType>;
			}

			set
			{
				Containers.SessionContainer[this.sessionKeyValue] = value;
			}
		}

		private string sessionKeyManyValues
		{
			get
			{
				return SKeys.RunVarManyValues + this.idVarRuntime.ToString();
			}
		}

		/// <summary>
		/// A missing session entry counts as true, so a variable allows many values until false is
		/// stored explicitly.
		/// </summary>
		public bool ManyValues
		{
			get
			{
				object isManyValues = eXPorter2Utils.Containers.SessionContainer[this.sessionKeyManyValues];
				return isManyValues == null || (bool)isManyValues;
			}

			set
			{
				eXPorter2Utils.Containers.SessionContainer[this.sessionKeyManyValues] = value;
			}
		}

		/// <summary>
		/// Casts the list to the SqlList type that matches the column type and returns its strings;
		/// a null list gives null.
		/// </summary>
		public static string[] SqlDataListToStringArray(EColumnType columnType, eXPorter2Logic.sql.SqlDataType sqlList)
		{
			if (sqlList != null)
			{
				if (columnType == eXPorter2Common.EColumnType.Number)
				{
					var sqlListNumber = sqlList as sql.SqlList<sql.SqlNumber>;
					return sqlListNumber.ToArrayOfStrings();
				}
				else if (columnType == eXPorter2Common.EColumnType.Date)
				{
					var sqlListDate = sqlList as sql.SqlList<sql.SqlDate>;
					return sqlListDate.ToArrayOfStrings();
				}
				else
				{
					var sqlListText = sqlList as sql.SqlList<sql.SqlText>;
					return sqlListText.ToArrayOfStrings();
				}
			}
			else
			{
				return null;
			}
		}
			
		/// <summary>
		/// The raw and display arrays are the same here; subclasses may supply a different display
		/// array.
		/// </summary>
		public virtual CRunVarValues ValuesToStringArray()
		{
			string[] arr = SqlDataListToStringArray(this.ColumnType, this.GetValues());

			return new CRunVarValues(arr, arr);
		}

		public abstract eXPorter2Logic.sql.SqlDataType GetValues();

		/// <summary>
		/// Value mode renders only the first selected value. With no selection the instance must be
		/// a CVariableRuntime_Values, whose single value is used. A missing value throws with the
		/// description, name and owner.
		/// </summary>
		public override string ToSqlSingleValue(eXPorter2Logic.sql.SqlSubstConf sqlSubstConf, bool useQuotes, eXPorter2Common.CTrimCase trimCase, eXPorter2Common.ECriteriaType criteriaType)
		{
			if (sqlSubstConf.variableOutMode == sql.EVariableOutMode.value)
			{
				if (this.SelectedValues != null)
				{
					return this.SelectedValues[0].ToSql(criteriaType, trimCase);
				}
				else
				{
					CVariableRuntime_Values thisValues = ((CVariableRuntime_Values)this);
					var tmp = thisValues.GetValue();
					if (tmp == null)
					{
						throw new System.Exception(string.Format("Runtime Variable '{0}' (name: '{1}') owned by '{2}' has no value.", 
						                                         this.Description, this.Name, this.Owner));
					}
					return tmp.ToSql(criteriaType, trimCase);
				}
			}
			else
			{
				// Non-value modes wrap the XML placeholder or identifier of the variable
				// registered under idVarRuntime. The wrapping format is chosen from the column
				// type, criteria type and quoting.
				string format = CVariable.GetFormat(this.ColumnType, criteriaType, sqlSubstConf.variableOutMode, useQuotes);

				if (sqlSubstConf.variableOutMode == sql.EVariableOutMode.xml)
				{
					string printXml = eXPorter2Logic.variables.ManagerVariables.GetRuntimeVar(this.idVarRuntime).PrintXml(false, false, false);
					return string.Format(format, printXml);
				}
				else
				{
					string printIdentifier = eXPorter2Logic.variables.ManagerVariables.GetRuntimeVar(this.idVarRuntime).PrintIdentifier();
					return string.Format(format, printIdentifier);
				}
			}
		}

		/// <summary>
		/// Mirrors the overload above with two differences: a missing value returns null unless
		/// throwIfNoValue is set, and the non-value modes format without CVariable.GetFormat.
		/// </summary>
		public override string ToSqlSingleValue(eXPorter2Logic.sql.SqlSubstConf sqlSubstConf, bool useQuotes, eXPorter2Common.CTrimCase trimCase, bool throwIfNoValue)
		{
			if (sqlSubstConf.variableOutMode == sql.EVariableOutMode.value)
			{
				if (this.SelectedValues != null)
				{
					return this.SelectedValues[0].ToSql(useQuotes, trimCase);
				}
				else
				{
					CVariableRuntime_Values thisValues = ((CVariableRuntime_Values)this);
					var tmp = thisValues.GetValue();
					if (tmp == null)
					{
						if (throwIfNoValue) 
						{
							throw new System.Exception(string.Format("Runtime Variable '{0}' (name: '{1}') owned by '{2}' has no value.",
							                                         this.Description, this.Name, this.Owner));
						}
						return null;
					}
					return tmp.ToSql(useQuotes, trimCase);
				}
			}
			else
			{
				if (sqlSubstConf.variableOutMode == sql.EVariableOutMode.xml)
				{
					string printXml = eXPorter2Logic.variables.ManagerVariables.GetRuntimeVar(this.idVarRuntime).PrintXml(false, false, false);
					// Number placeholders stay bare; other types are wrapped in single quotes.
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
					string printIdentifier = eXPorter2Logic.variables.ManagerVariables.GetRuntimeVar(this.idVarRuntime).PrintIdentifier();
					return printIdentifier;
				}
			}
		}

		/// <summary>
		/// Builds the placeholder with forCF set, quoted unless the column type is Number.
		/// </summary>
		public string ToSqlSingleValue_forCF()
		{
			string printXml = eXPorter2Logic.variables.ManagerVariables.GetRuntimeVar(this.idVarRuntime).PrintXml(false, true, false);
			if (this.ColumnType == eXPorter2Common.EColumnType.Number)
			{
				return printXml;
			}
			else
			{
				return string.Format("'{0}'", printXml);
			}
		}

		/// <summary>
		/// Value mode wraps all selected values in an SqlList of the column's SQL type. With no
		/// selection, the single value of CVariableRuntime_Values becomes a one-element list, so
		/// the output is list-shaped either way.
		/// </summary>
		public override string ToSqlList(eXPorter2Logic.sql.SqlSubstConf sqlSubstConf, bool useQuotes, eXPorter2Common.CTrimCase trimCase)
		{
			if (sqlSubstConf.variableOutMode == sql.EVariableOutMode.value)
			{
				if (this.SelectedValues != null)
				{
					if (this.ColumnType == eXPorter2Common.EColumnType.Number)
					{
						return new eXPorter2Logic.sql.SqlList<eXPorter2Logic.sql.SqlNumber>(this.SelectedValues).ToSql(trimCase);
					}
					else if (this.ColumnType == eXPorter2Common.EColumnType.Date)
					{
						return new eXPorter2Logic.sql.SqlList<eXPorter2Logic.sql.SqlDate>(this.SelectedValues).ToSql(trimCase);
					}
					else
					{
						return new eXPorter2Logic.sql.SqlList<eXPorter2Logic.sql.SqlText>(this.SelectedValues).ToSql(trimCase);
					}
				}
				else
				{
					// Agarramos el único valor
					eXPorter2Logic.sql.SqlDataType runtimeValue = ((CVariableRuntime_Values)this).GetValue();

					if (this.ColumnType == eXPorter2Common.EColumnType.Number)
					{
						var lst =  new eXPorter2Logic.sql.SqlList<eXPorter2Logic.sql.SqlNumber>(
							new System.Collections.Generic.List<eXPorter2Logic.sql.SqlNumber>() { (eXPorter2Logic.sql.SqlNumber) runtimeValue } );

						return lst.ToSql(trimCase);
					}
					else if (this.ColumnType == eXPorter2Common.EColumnType.Date)
					{
						var lst =  new eXPorter2Logic.sql.SqlList<eXPorter2Logic.sql.SqlDate>(
							new System.Collections.Generic.List<eXPorter2Logic.sql.SqlDate>() { (eXPorter2Logic.sql.SqlDate) runtimeValue } );
						
						return lst.ToSql(trimCase);
					}
					else
					{
						eXPorter2Logic.sql.SqlList<eXPorter2Logic.sql.SqlText> lst =  new eXPorter2Logic.sql.SqlList<eXPorter2Logic.sql.SqlText>(
							new System.Collections.Generic.List<eXPorter2Logic.sql.SqlText>() { (eXPorter2Logic.sql.SqlText) runtimeValue } );
						
						return lst.ToSql(trimCase);
					}
				}
			}
			else
			{
				// XML mode asks for a placeholder with manyValues and outputAsList set. Identifier
				// mode wraps the identifier in parentheses, e.g. (@REGION), which keeps the
				// parenthesized form of a list.
				if (sqlSubstConf.variableOutMode == sql.EVariableOutMode.xml)
				{
					return eXPorter2Logic.variables.ManagerVariables.GetRuntimeVar(this.idVarRuntime).PrintXml(true, false, true);
				}
				else
				{
					return "(" + eXPorter2Logic.variables.ManagerVariables.GetRuntimeVar(this.idVarRuntime).PrintIdentifier() + ")";
				}
			}
		}

		/// <summary>
		/// Each flag becomes 1 or 0; id 7 with only forCF true gives &lt;RuntimeVariable id="7"
		/// forCF="1" manyValues="0" outputAsList="0" /&gt;.
		/// </summary>
		public override string PrintXml(bool manyValues, bool forCF, bool outputAsList)
		{
			return string.Format("<RuntimeVariable id=\"{0}\" forCF=\"{1}\" manyValues=\"{2}\" outputAsList=\"{3}\" />", this.idVarRuntime, forCF ? 1 : 0, manyValues ? 1 : 0, outputAsList ? 1 : 0);
		}
	}
}
