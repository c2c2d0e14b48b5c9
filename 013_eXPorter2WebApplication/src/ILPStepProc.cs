/*
 * Describes a position within a process: a path, a process id, and nullable index, step index,
 * sequence and tag values. The nullable values may be absent, but building the return redirect
 * address takes them as plain ints.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using Flan;
using Flan.Controls;
using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication
{
	public interface ILPStepProc
	{
		string Path { get; }
		int? Index { get; }
		int? StepIndex { get; }
		int? Sequence { get; }
		int? Tag { get; }
		int IDProcess { get; }

		string GetRedirectAddressForReturn(int sequence, int index, int tag);
	}
}
