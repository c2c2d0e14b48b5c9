/*
 * Contract a step control implements to build its LPLine and handle confirmation and updates.
 */
using eXPorter2Logic.lp;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
	public interface ILPStepControl 
	{
		LPLine GetLine();
		void ClearSessionParamState();
		bool OnButtonOKClick();
		void ApplyUpdate();
	}
}
