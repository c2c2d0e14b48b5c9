/*
 * Pairs a runtime-variables owner with parameters that expose an ERuntimeVarParamsMode.
 */
using eXPorter2Common;

namespace eXPorter2WebApplication
{
	public interface IRuntimeVariablesParams
	{
		ERuntimeVarParamsMode mode { get; }
	}

	public interface IRuntimeVariables
	{
		IRuntimeVariablesParams iParameters { get; } 
	}
}
