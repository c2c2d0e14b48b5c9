/*
 * Starts an Access instance through AccessKiller inside a FakeImpersonator scope and sets its
 * visibility; the caller must free it with AccessKiller.Kill.
 */
using Access = Microsoft.Office.Interop.Access;

namespace eXPorter2OfficeServer.helpers
{
	class AccessOpener
	{
		public static AccessInstanceInfo OpenAccess(string reason, bool interact)
		{
			using (new FakeImpersonator())
			{
				AccessKiller accessKiller = new AccessKiller();
				AccessInstanceInfo instanceInfo = accessKiller.CreateAccessInstance(reason);
				Access.Application oAccess = instanceInfo.oAccess;
				try
				{
					try
					{
						// Setting visibility can fail without stopping the open.
						oAccess.Visible = interact;
					}
					catch {}
				}
				catch
				{
					AccessKiller.Kill(instanceInfo);
					throw;
				}
				return instanceInfo;
			}
		}
	}
}
