/*
 * Contract for a type that supplies an X_UA_Compatible string value.
 */
namespace eXPorter2WebApplication
{
	interface ICustomIECompatibility
	{
		string Get_X_UA_Compatible();
	}
}
