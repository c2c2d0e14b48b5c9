/*
 * An abstract user control whose unique string is its ID followed by its runtime type name.
 */
using System.Web.UI;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
	public abstract class eXPorter2Control : eControl, IControl
	{
        public string GetUniqueString()
        {
            return this.ID + this.GetType().Name;
        }
	}
}
