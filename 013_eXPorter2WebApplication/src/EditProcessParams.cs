using System;
using System.Linq;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
	public class EditProcessParams : LPDesignerParams
	{
		//parametri aggiuntivi
		public int? idProcess = null;

		/// <summary>
		/// idProcess is optional: a missing or non-numeric value leaves it null without failing,
		/// and the result depends only on the base parameters.
		/// </summary>
		public override bool Gather()
		{
			//--Processo--
			{
				string strVal = WebUtils.Request("idProcess");

				if(strVal != null && strVal.Trim() != String.Empty) {
					int v;
					bool ok = int.TryParse(strVal, out v);

					if(ok)
						this.idProcess = v;
				}//chiude if
			}
			//--SourceCode--
			//...gathered from base ep designer params...
			//----
			bool retVal = base.Gather();
			return retVal;
		}//chiude Gather

	}//chiude la classe
}//chiude il namespace
