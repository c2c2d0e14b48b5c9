/*
 * Maps the program's enums to display text, SQL fragments and localized names. The localized
 * lookups read the global resource set named WebResources through HttpContext, so they need an
 * ASP.NET host that has that resource file. Unknown column functions fall back to Sum, while an
 * unknown computed-field operation throws.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace eXPorter2Common
{
	//--------------------------------------------------------------------------
	//
	// CEnumToString
	//

	public class CEnumToString
	{
		public static string ColumnFunctionToString(EColumnFunction columnFunction)
		{
			switch (columnFunction)
			{
				case EColumnFunction.sum:
					return "Sum";
				case EColumnFunction.max:
					return "Max";
				case EColumnFunction.min:
					return "Min";
				case EColumnFunction.count:
					return "Count";
				case EColumnFunction.average:
					return "Average";
				case EColumnFunction.groupBy:
					return "Group By";
				default:
					break;
			}

			return "Sum";
		}

		/// <summary>
		/// Returns the SQL aggregate keyword. groupBy gives null, so callers must test for null
		/// before they build an aggregate expression from the result.
		/// </summary>
		public static string ColumnFunctionToSql(EColumnFunction columnFunction)
		{
			switch (columnFunction)
			{
				case EColumnFunction.sum:
					return "SUM";
				case EColumnFunction.max:
					return "MAX";
				case EColumnFunction.min:
					return "MIN";
				case EColumnFunction.count:
					return "COUNT";
				case EColumnFunction.average:
					return "AVG";
				case EColumnFunction.groupBy:
					return null;
				default:
					break;
			}

			return "SUM";
		}

		/// <summary>
		/// Indexed by the integer value of ECriteriaType, so the order here must match the enum's
		/// declaration order. Adding an enum member means adding its key at the same position.
		/// </summary>
		private static string[] criteriaTypeResourceKeys = new string[] {
			"BeginsWith", "Contains", "DoesNotBeginWith", "DoesNotContain", "DoesNotEndWith",
			"DoesNotEqual", "EndsWith", "EqualsOperation", "InList",
			"IsGreaterThanOrEqualTo", "IsGreaterThan", "IsLessThanOrEqualTo", "IsLessThan",
			"NotInList", "Range"
		};

		public static string ECriteriaTypeToName(ECriteriaType criteriaType)
		{
			// A value outside 0..14 throws IndexOutOfRangeException. A missing resource key, or a
			// resource that is not a string, yields null through the as cast.
			string resourceKey = criteriaTypeResourceKeys[(int)criteriaType];

			string name = HttpContext.GetGlobalResourceObject("WebResources", resourceKey) as string;

			return name;
		}

		public static string ColumnTypeToString(EColumnType columnType)
		{
			switch (columnType)
			{
				case EColumnType.number:
					return HttpContext.GetGlobalResourceObject("WebResources", "Number_capital") as string;

				case EColumnType.date:
					return HttpContext.GetGlobalResourceObject("WebResources", "Date_capital") as string;

				default:
					break;
			}

			return HttpContext.GetGlobalResourceObject("WebResources", "Text_capital") as string;
		}

		public static string GetDictCFSqlOperation(EDictCFOperation cfOperation)
		{
			switch (cfOperation)
			{
				case EDictCFOperation.divide:
					return "/";

				case EDictCFOperation.multiply:
					return "*";

				case EDictCFOperation.add:
					return "+";

				case EDictCFOperation.subtract:
					return "-";

				default:
					break;
			}

			throw new Exception("Unsupported Dictionary Computed Field operation.");
		}
	}
}
