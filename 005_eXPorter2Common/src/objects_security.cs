/*
 * Security records that tie a user either to an ep name with its dictionary and name lists, or to
 * a dictionary with its ep names. Each record carries an isOwner flag chosen by which constructor
 * is used. EPDictPair and UserDashDep are plain holders of such names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace eXPorter2Common
{
	//--------------------------------------------------------------------------
	//
	// CSecurityEPDataItem
	//

	[DataContract]
	[Serializable]
	public class CSecurityEPDataItem
	{
		public string userName;
		public string epName;
		public string dictName;
		public List<string> lpNames;
		public List<string> dashNames;
		public bool isOwner = false;

		/// <summary>
		/// Builds a non-owner entry: the name lists are stored and isOwner stays false.
		/// </summary>
		public CSecurityEPDataItem(string userName, string epName, string dictName, List<string> lpNames, List<string> dashNames)
		{
			this.userName = userName;
			this.epName = epName;
			this.dictName = dictName;
			this.lpNames = lpNames;
			this.dashNames = dashNames;
		}

		/// <summary>
		/// Builds an owner entry: isOwner becomes true while lpNames and dashNames stay null, so
		/// readers must not assume the lists exist.
		/// </summary>
		public CSecurityEPDataItem(string userName, string epName, string dictName)
		{
			this.userName = userName;
			this.epName = epName;
			this.dictName = dictName;
			isOwner = true;
		}
	}

	//--------------------------------------------------------------------------
	//
	// CSecurityDictDataItem
	//

	[DataContract]
	[Serializable]
	public class CSecurityDictDataItem
	{
		public string userName;
		public string dictName;
		public List<string> epNames;
		public bool isOwner = false;


		public CSecurityDictDataItem(string userName, string dictName, List<string> epNames)
		{
			this.userName = userName;
			this.dictName = dictName;
			this.epNames = epNames;
		}

		/// <summary>
		/// Same owner rule: isOwner is true and epNames is null.
		/// </summary>
		public CSecurityDictDataItem(string userName, string dictName)
		{
			this.userName = userName;
			this.dictName = dictName;
			isOwner = true;
		}
	}

	//--------------------------------------------------------------------------
	//
	// EPDictPair
	//

	public class EPDictPair
	{
		public string epName;
		public string dictName;

		public EPDictPair(string epName, string dictName)
		{
			this.epName = epName;
			this.dictName = dictName;
		}
	}

	//--------------------------------------------------------------------------
	//
	// UserDashDep
	//

	public class UserDashDep
	{
		/// <summary>
		/// Both lists are stored as given, by reference.
		/// </summary>
		public List<EPDictPair> epDictPairs;
		public List<string> lpNames;

		/// <summary>
		/// Leaves both lists null.
		/// </summary>
		public UserDashDep()
		{
		}

		public UserDashDep(List<EPDictPair> epDictPairs, List<string> lpNames)
		{
			this.epDictPairs = epDictPairs;
			this.lpNames = lpNames;
		}
	}
}
