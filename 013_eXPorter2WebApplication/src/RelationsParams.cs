/*
 * Relation parameters add nothing to the designer parameters.
 */
using System.Web;

namespace eXPorter2WebApplication {
	public class RelationsParams : EPDesignerParams {

		public RelationsParams() : base() {
		}
	}
}
