/*
 * Exposes a document type filter value, a directory flag and two validation strings for filter
 * controls.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2Utils;
using eXPorter2Logic;

namespace eXPorter2WebApplication.controls
{
	public interface IExtFilter
	{
		string docTypeFilterValue { get; }
		bool isDir { get; }
		string docTypeFilterValidate { get; }
		string customExtFilterValidate { get; }
	}
}
