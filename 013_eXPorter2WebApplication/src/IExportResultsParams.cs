/*
 * Contract exposing one read-only flag, usedByUserProcess, to its consumers.
 */
namespace eXPorter2WebApplication
{
	public interface IExportResultsParams
	{
		bool usedByUserProcess { get; }
	}
}
