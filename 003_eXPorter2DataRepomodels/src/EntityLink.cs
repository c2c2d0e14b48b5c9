using System;
using System.Data.Linq;

namespace eXPorter2DataRepo.models
{
	/// <summary>
	/// What the generated association setters do, in one place: sets a row's reference to its
	/// parent row, takes the row out of the previous parent's side (remove) and puts it into the
	/// new one's (add), and copies the parent's key into the row's foreign key column (key).
	/// Assigning the same parent again changes nothing once the reference is loaded or assigned.
	/// </summary>
	internal static class EntityLink
	{
		internal static void Set<TRow, TParent>(TRow row, ref EntityRef<TParent> link, TParent value,
			Action<TParent, TRow> add, Action<TParent, TRow> remove, Action<TParent> key) where TParent : class
		{
			TParent previousValue = link.Entity;
			if (previousValue == value && link.HasLoadedOrAssignedValue)
				return;
			if (previousValue != null)
			{
				link.Entity = null;
				remove(previousValue, row);
			}
			link.Entity = value;
			if (value != null)
			{
				add(value, row);
				key(value);
			}
		}
	}
}
