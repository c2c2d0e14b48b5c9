/*
 * Maps dbo.EPType, a table keyed by a name string, and exposes the EP rows that refer to it
 * through EPTypeName. The EntitySet is built with attach and detach callbacks, so adding an EP to
 * EPs or removing one updates that EP's EPType reference. Each such change first raises
 * PropertyChanging on this type.
 */
namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EPType")]
	public class EPType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _EPTypeName;
		
		private EntitySet<EP> _EPs;

		// ========================== Constructors
		#region Constructors

		public EPType()
		{
			this._EPs = new EntitySet<EP>(new Action<EP>(this.attach_EPs), new Action<EP>(this.detach_EPs));
		}
		#endregion Constructors

		// ================== Column Mapped Properties
		#region EPTypeNameColumn Mapping and Documentation

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EPTypeName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string EPTypeName
		{
			get
			{
				return this._EPTypeName;
			}
			set
			{
				if ((this._EPTypeName != value))
				{
					this.SendPropertyChanging();
					this._EPTypeName = value;
					this.SendPropertyChanged("EPTypeName");
				}
			}
		}
		#endregion

		// ================== Association Mapped Properties
		#region EPs Association Mapping and Documentation

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EPType_EP", Storage="_EPs", ThisKey="EPTypeName", OtherKey="EPTypeName")]
		public EntitySet<EP> EPs
		{
			get
			{
				return this._EPs;
			}
			set
			{
				// Assign replaces the set's contents instead of swapping the instance, so the
				// callbacks wired in the constructor stay in place.
				this._EPs.Assign(value);
			}
		}
		#endregion
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_EPs(EP entity)
		{
			this.SendPropertyChanging();
			// Points the added EP back at this type; raising PropertyChanging first records this
			// type as modified for the change tracker.
			entity.EPType = this;
		}
		
		private void detach_EPs(EP entity)
		{
			this.SendPropertyChanging();
			// Clears the removed EP's reference so it no longer points at this type.
			entity.EPType = null;
		}
	}
}
