/*
 * Carries an entry's name, description, type name and modify permission as public fields. The
 * empty constructor leaves the strings null and allowModify false, so the fields can be filled one
 * by one.
 */
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web;

namespace eXPorter2Common
{
	//---------------------------------------------------------------------------
	//
	// LPOptions
	//

	public class LPOptions
	{
		public string lpName;
		public string description;
		public string lpTypeName;
		public bool allowModify;

		public LPOptions()
		{ 
		}

		public LPOptions(string lpName, string description, string lpTypeName, bool allowModify)
		{
			this.lpName = lpName;
			this.description = description;
			this.lpTypeName = lpTypeName;
			this.allowModify = allowModify;
		}
	}
}
