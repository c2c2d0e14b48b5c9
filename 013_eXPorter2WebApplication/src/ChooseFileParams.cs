/*
 * Reads the file-chooser request parameters into public fields. returnType and index are required
 * integers, so Gather returns false as soon as either is missing, blank or unparsable, and later
 * fields stay unset. filterOnly becomes true only for the exact value "1". folder and path are
 * copied only when non-blank. Otherwise the result comes from the base class Gather.
 */
using System;
using System.Web;
using eXPorter2Common;
using eXPorter2Logic.fileManager;
using eXPorter2WebApplication;

namespace eXPorter2WebApplication
{
	public partial class ChooseFileParams : SaveEPParams
	{
		public EFSEntryType returnType;
		public bool filterOnly = false;
		public int index;
		public string path, folder;

		public override bool Gather()
		{
			{
				string indexStr = WebUtils.Request("returnType");

				if (indexStr != null && indexStr.Trim() != String.Empty)
				{
					int i;
					bool ok = int.TryParse(indexStr, out i);

					if (ok)
					{
						// Any parsed integer is cast to EFSEntryType without checking that it is a
						// defined member.
						this.returnType = (eXPorter2Logic.fileManager.EFSEntryType)i;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			} 

			if ((WebUtils.Request("filterOnly") ?? "").Trim() == "1")
				filterOnly = true;

			{
				string indexStr = WebUtils.Request("index");

				if (indexStr != null && indexStr.Trim() != String.Empty)
				{
					int i;
					bool ok = int.TryParse(indexStr, out i);

					if (ok)
					{
						this.index = i;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}

			{
				string strVal = WebUtils.Request("folder");

				if (strVal != null && strVal.Trim() != String.Empty)
					this.folder = strVal;
			}

			{
				string strVal = WebUtils.Request("path");

				if (strVal != null && strVal.Trim() != String.Empty)
					this.path = strVal;
			}

			return base.Gather();
		}
	}
}
