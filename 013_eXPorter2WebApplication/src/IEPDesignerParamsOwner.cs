/*
 * Contract exposing a read-only EPDesignerParams object from its implementer.
 */
namespace eXPorter2WebApplication
{
	public interface IEPDesignerParamsOwner
	{
		EPDesignerParams EPDesignerParameters { get; }
	}
}
