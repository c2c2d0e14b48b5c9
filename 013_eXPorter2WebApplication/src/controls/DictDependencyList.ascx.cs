/*
 * A control that sets a title label and binds a list of message strings to a repeater, with line
 * breaks turned into HTML breaks.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Utils;


namespace eXPorter2WebApplication.controls {

	public partial class DictDependencyList : eXPorter2Controls.eControl {

		protected Label LabelTitle;
		protected Repeater RepeaterErrors;

		protected void Page_Load(object sender, EventArgs e) {
		}

		public string Title {
			set {
				this.LabelTitle.Text = value;
			}
		}

		/// <summary>
		/// Changes the list in place: null entries become empty strings and CRLF becomes "&lt;br
		/// /&gt;". A null or empty list is still bound, so the repeater shows no rows.
		/// </summary>
		public void MyDataBind(List<String> messages) {
			if (messages != null && messages.Count > 0) {
				for (int i = 0; i < messages.Count; i++) {
					messages[i] = (messages[i] ?? "").Replace("\r\n", "<br />");
				}
			}
			this.RepeaterErrors.DataSource = messages;
			this.RepeaterErrors.DataBind();
		}

	}

}
