/*
 * Maps the dbo.UserKpi link table, which assigns one KPI to one user and records when. Each row
 * carries two foreign keys: UserName pointing to User, and KpiId pointing to Kpi. Each key has a
 * raw column property and an entity reference property. The reference setters keep the key field
 * and the UserKpis collections on both the Kpi and the User sides consistent. The raw key setters
 * refuse to change once their reference is set. Column changes raise PropertyChanging before the
 * write and PropertyChanged after it, which is the order a tracking DataContext relies on to
 * capture original values.
 */
#pragma warning disable 1591

namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserKpi")]
	public partial class UserKpi : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every PropertyChanging event; its empty name says only that some column of
		/// this row is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDUserKpi;
		
		private string _UserName;
		
		private int _KpiId;
		
		private System.DateTime _DateAssigned;
		
		private EntityRef<Kpi> _Kpi;
		
		private EntityRef<User> _User;
		
		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnIDUserKpiChanging(int value);
		partial void OnIDUserKpiChanged();
		partial void OnUserNameChanging(string value);
		partial void OnUserNameChanged();
		partial void OnKpiIdChanging(int value);
		partial void OnKpiIdChanged();
		partial void OnDateAssignedChanging(System.DateTime value);
		partial void OnDateAssignedChanged();
		#endregion

		public UserKpi()
		{
			// Both references start with nothing loaded or assigned, which lets the first
			// assignment of either one run the full linking path.
			this._Kpi = default(EntityRef<Kpi>);
			this._User = default(EntityRef<User>);
			OnCreated();
		}
		
		/// <summary>
		/// The identity is produced by the database and copied back after insert through
		/// AutoSync.OnInsert. Assigning it by hand on a new row has no effect on the stored key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDUserKpi", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDUserKpi
		{
			get
			{
				return this._IDUserKpi;
			}
			set
			{
				if ((this._IDUserKpi != value))
				{
					this.OnIDUserKpiChanging(value);
					this.SendPropertyChanging();
					this._IDUserKpi = value;
					this.SendPropertyChanged("IDUserKpi");
					this.OnIDUserKpiChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					// Once a User object is loaded or assigned, writing UserName directly would
					// split the key from the reference, so it throws. Assign User instead.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnUserNameChanging(value);
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
					this.OnUserNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KpiId", DbType="Int NOT NULL")]
		public int KpiId
		{
			get
			{
				return this._KpiId;
			}
			set
			{
				if ((this._KpiId != value))
				{
					// Same guard as UserName: with a Kpi attached, KpiId may change only by
					// assigning Kpi.
					if (this._Kpi.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnKpiIdChanging(value);
					this.SendPropertyChanging();
					this._KpiId = value;
					this.SendPropertyChanged("KpiId");
					this.OnKpiIdChanged();
				}
			}
		}
		
		/// <summary>
		/// SQL Server smalldatetime keeps only minutes and has a narrower range than DateTime.
		/// Seconds are lost on save, and an unset DateAssigned (DateTime.MinValue) is out of range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateAssigned", DbType="SmallDateTime NOT NULL")]
		public System.DateTime DateAssigned
		{
			get
			{
				return this._DateAssigned;
			}
			set
			{
				if ((this._DateAssigned != value))
				{
					this.OnDateAssignedChanging(value);
					this.SendPropertyChanging();
					this._DateAssigned = value;
					this.SendPropertyChanged("DateAssigned");
					this.OnDateAssignedChanged();
				}
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, setting Kpi to null marks this link row for deletion at submit
		/// instead of leaving an assignment with no KPI.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Kpi_UserKpi", Storage="_Kpi", ThisKey="KpiId", OtherKey="KpiId", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Kpi Kpi
		{
			get
			{
				return this._Kpi.Entity;
			}
			set
			{
				Kpi previousValue = this._Kpi.Entity;
				// Runs on a real change, or the first time the reference is touched. For example,
				// moving from Kpi A to Kpi B removes the row from A.UserKpis, adds it to
				// B.UserKpis and sets _KpiId to B.KpiId.
				if (((previousValue != value) 
							|| (this._Kpi.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is detached before removal from the old KPI's collection,
						// so during that removal this row already reads as unlinked.
						this._Kpi.Entity = null;
						previousValue.UserKpis.Remove(this);
					}
					this._Kpi.Entity = value;
					if ((value != null))
					{
						value.UserKpis.Add(this);
						// The field is written directly because the KpiId setter would throw with
						// _Kpi now assigned.
						this._KpiId = value.KpiId;
					}
					else
					{
						// A null Kpi resets the key to 0.
						this._KpiId = default(int);
					}
					this.SendPropertyChanged("Kpi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_UserKpi", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The same detach-then-remove order as for Kpi, this time against the old
						// user's UserKpis.
						this._User.Entity = null;
						previousValue.UserKpis.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.UserKpis.Add(this);
						// The key is copied into the field, bypassing the UserName setter's guard,
						// which would throw here. A null user instead leaves _UserName null.
						this._UserName = value.UserName;
					}
					else
					{
						this._UserName = default(string);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Nothing is raised without subscribers. The shared empty-name argument avoids an
				// allocation on each change.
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
	}
}
#pragma warning restore 1591
