/*
 * Data contract enum naming the number, date and text data kinds.
 */
using System.Runtime.Serialization;

namespace eXPorter2WebApplication.ws
{
	[DataContract()]
	public enum EDataType
	{
		[EnumMember()]
		number,
		[EnumMember()]
		date,
		[EnumMember()]
		text
	}


}
