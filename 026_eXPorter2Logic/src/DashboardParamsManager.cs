/*
 * Stores two per-context settings, the dashboard owner name and a flag for keeping separate
 * instances, in the shared context container's Items collection under fixed keys. Code running in
 * the same context reads back whatever was last set there. Neither property caches a value, so
 * each access goes to the container again.
 */
using System;
using System.Linq;
using eXPorter2Configuration;
using eXPorter2DataAccess;

namespace eXPorter2Logic
{
	public class DashboardParamsManager
	{
		// Dashboard owner kept in the context container:
		public static string dashboardOwner
		{
			get
			{
				eXPorter2Utils.IContextContainer container = eXPorter2Utils.Containers.ContextContainer;

				// A key that was never set gives null rather than an exception, so callers must
				// handle an unset owner.
				if (container.Items.Contains(CKeys.DashboardOwner))
					return (string)container.Items[CKeys.DashboardOwner];
				else
					return null;
			}
			set
			{

				eXPorter2Utils.IContextContainer container = eXPorter2Utils.Containers.ContextContainer;

				container.Items[CKeys.DashboardOwner] = value;
			}
		}
		
		// MaintainSeparateInstances flag kept in the context container:
		public static bool maintainSeparateInstances
		{
			get
			{
				eXPorter2Utils.IContextContainer container = eXPorter2Utils.Containers.ContextContainer;

				return container.Items.Contains(CKeys.MaintainSeparateInstances) &&
					(bool)container.Items[CKeys.MaintainSeparateInstances];
			}
			set
			{

				eXPorter2Utils.IContextContainer container = eXPorter2Utils.Containers.ContextContainer;

				container.Items[CKeys.MaintainSeparateInstances] = value;
			}
		}
		
	}
}
