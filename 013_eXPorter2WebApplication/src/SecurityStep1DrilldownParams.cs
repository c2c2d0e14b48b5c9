/*
 * Carries a security type and a group name between the request and a URL. `Gather` reads the
 * `type` and `groupName` query values. It keeps the current values when they are absent or
 * unparseable, and it always returns true. `Print` writes both back as a query string, and
 * `Print(otherParams)` appends extra parameters after it.
 */
namespace eXPorter2WebApplication {
	public class SecurityStep1DrilldownParams : IGather, eXPorter2WebApplication.controls.ISecurityParams {
		private eXPorter2WebApplication.controls.SecurityStep1Ctrl.ESecurityType _securityType;
		private string _groupName;

		public eXPorter2WebApplication.controls.SecurityStep1Ctrl.ESecurityType securityType {
			get {
				return _securityType;
			}
			set {
				_securityType = value;
			}
		}

		public string groupName {
			get {
				return _groupName;
			}
			set {
				_groupName = value;
			}
		}

		public virtual bool Gather() {
			int intValue;
			// A non-integer `type` leaves `securityType` unchanged. An integer is cast without
			// checking that it is a defined enum member.
			if (int.TryParse(WebUtils.Request("type"), out intValue))
				securityType = (eXPorter2WebApplication.controls.SecurityStep1Ctrl.ESecurityType)intValue;
			
			string assignmentRole = WebUtils.Request("groupName");
			if (assignmentRole != null && assignmentRole != string.Empty)
				groupName = assignmentRole;
			
			return true;
		}

		public virtual string Print() {
			string pars = string.Format("?type={0}&groupName={1}",
				(int)securityType, eXPorter2Utils.Utils.UrlEncode(groupName));
			return pars;
		}

		public string Print(string otherParams) {
			string pars = Print();
			if (otherParams != null && otherParams.Length > 0) {
				if (pars.Length == 0)
					pars = "?" + otherParams;
				else
					pars = pars + "&" + otherParams;
			}
			return pars;
		}
	}
	
}
