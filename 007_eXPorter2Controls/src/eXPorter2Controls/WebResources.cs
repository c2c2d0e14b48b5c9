using System.Web.UI;

// The client script that CheckBoxGridView registers with RegisterClientScriptResource.
[assembly: WebResource("eXPorter2Controls.checkboxgridview.js", "text/javascript")]
