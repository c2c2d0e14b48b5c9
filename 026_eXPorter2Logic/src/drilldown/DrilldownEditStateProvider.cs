/*
 * Keeps one table of drilldown edit states per ASP.NET session, keyed by random integers.
 * userInstance lazily creates the provider and stores it in the session. Set stores a state and
 * returns its key, which Get, Has and Remove use on later requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
namespace eXPorter2Logic.drilldown {
	public class DrilldownEditStateProvider {
		#region constructor
		private DrilldownEditStateProvider() {
		}
		#endregion

		#region static methods and composition
		private static readonly string sessionKey = "EXP_DrilldownEditStateProvider";
		public static DrilldownEditStateProvider userInstance {
			get {
				HttpSessionState session = HttpContext.Current.Session;
				// Needs a current request with session state enabled; the first call in a session
				// creates and stores the instance, and later calls return that same object.
				DrilldownEditStateProvider instance = session[DrilldownEditStateProvider.sessionKey] as DrilldownEditStateProvider;
				if(instance == null) {
					instance = new DrilldownEditStateProvider();
					session[DrilldownEditStateProvider.sessionKey] = instance;
				}
				return (instance);
			}
		}
		/// <summary>
		/// Shared by all sessions. System.Random is not thread-safe, so calls lock on it.
		/// </summary>
		static private Random random = new Random();
		#endregion

		#region private methods and composition
		private Dictionary<int, DrilldownEditState> dict = new Dictionary<int, DrilldownEditState>();
		#endregion

		#region public methods
		public DrilldownEditState Get(int stateIndex) {
			if(dict.ContainsKey(stateIndex)) {
				return dict[stateIndex];
			} else {
				// Unknown keys, such as removed ones or keys issued in another session, throw
				// rather than return null; callers can test with Has first.
				throw new NoDDEditStateException("DrilldownEditState stateIndex not found.");
			}
		}
		public bool Has(int stateIndex) {
			return dict.ContainsKey(stateIndex);
		}
		public void Remove(int stateIndex) {
			if(dict.ContainsKey(stateIndex)) {
				dict.Remove(stateIndex);
			}
		}
		public void Remove(DrilldownEditState drilldownEditState) {
			if(dict.ContainsValue(drilldownEditState)) {
				// Compares references to find the key that holds this exact object.
				var keyValueToRemove = dict.Where(i => (object)i.Value == (object)drilldownEditState).SingleOrDefault();
				dict.Remove(keyValueToRemove.Key);
			}
		}
		public int Set(DrilldownEditState drilldownEditState) {
			int key;
			lock(DrilldownEditStateProvider.random) {
				// Random.Next gives a non-negative int; the lock serialises use of the one
				// generator shared by all sessions.
				key = DrilldownEditStateProvider.random.Next();
			}
			dict[key] = drilldownEditState;
			return key;
		}
		#endregion
	}
}
