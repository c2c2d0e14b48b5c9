/*
 * Maps five SQL Server tables to LINQ to SQL entity classes that a DataContext can query, track
 * and save. Each class keeps its column values in private fields behind properties. Those
 * properties raise PropertyChanging before a write and PropertyChanged after it, which is how
 * change tracking learns what to update. Foreign-key columns are paired with EntityRef
 * associations: setting an association copies the parent's key into the column and moves this
 * object between the parents' child collections, so both sides stay in step. DashType is a parent
 * side, holding an EntitySet whose attach and detach callbacks set each Dashboard's back
 * reference.
 */
namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Link row between a ComputedField and a VarPredefined; both ID columns are marked as primary
	/// key, so the pair together identifies the row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ComputedFieldVarPredefined")]
	public class ComputedFieldVarPredefined : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance serves every PropertyChanging raise in this class, so a write
		/// allocates nothing for it; the empty name signals a change without naming the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDComputedField;
		
		private int _IDVarPredefined;
		
		/// <summary>
		/// Holds the parent object; HasLoadedOrAssignedValue becomes true once it is loaded or set,
		/// and the key setters below test that flag.
		/// </summary>
		private EntityRef<ComputedField> _ComputedField;
		
		private EntityRef<VarPredefined> _VarPredefined;

		#pragma warning disable 67
		public event PropertyChangingEventHandler PropertyChanging;
		#pragma warning restore 67
		
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// default(EntityRef) starts both references unloaded and unassigned, so the key columns
		/// can be written directly until an association is touched.
		/// </summary>
		public ComputedFieldVarPredefined()
		{
			this._ComputedField = default(EntityRef<ComputedField>);
			this._VarPredefined = default(EntityRef<VarPredefined>);
		}
		
		/// <summary>
		/// Part of the composite key and also the foreign key to ComputedField. Once that reference
		/// is loaded or assigned, changing the number throws
		/// ForeignKeyReferenceAlreadyHasValueException. For example, with the parent loaded and the
		/// key 5, setting 7 throws, while setting 5 again is skipped by the equality check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDComputedField", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDComputedField
		{
			get
			{
				return this._IDComputedField;
			}
			set
			{
				if ((this._IDComputedField != value))
				{
					if (this._ComputedField.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Raised before the field changes, so a tracking DataContext can record the
					// original value first.
					this.SendPropertyChanging();
					this._IDComputedField = value;
					this.SendPropertyChanged("IDComputedField");
				}
			}
		}
		
		/// <summary>
		/// Guarded by the VarPredefined reference in the same way IDComputedField is guarded by
		/// ComputedField.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDVarPredefined", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDVarPredefined
		{
			get
			{
				return this._IDVarPredefined;
			}
			set
			{
				if ((this._IDVarPredefined != value))
				{
					if (this._VarPredefined.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDVarPredefined = value;
					this.SendPropertyChanged("IDVarPredefined");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that nulling this reference and submitting deletes the link row
		/// instead of saving it with a zero key; DeleteRule records a cascading delete from
		/// ComputedField on the constraint.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ComputedField_ComputedFieldVarPredefined", Storage="_ComputedField", ThisKey="IDComputedField", OtherKey="IDComputedField", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public ComputedField ComputedField
		{
			get
			{
				return this._ComputedField.Entity;
			}
			set
			{
				ComputedField previousValue = this._ComputedField.Entity;
				// Runs when the parent really changes, and also on a first assignment while
				// nothing is loaded or assigned, so even setting null then marks the reference as
				// assigned.
				if (((previousValue != value) 
							|| (this._ComputedField.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the Remove. Any call that comes back
						// into this setter with null then finds previousValue equal to value and
						// the flag set, and so does nothing instead of recursing.
						this._ComputedField.Entity = null;
						previousValue.ComputedFieldVarPredefineds.Remove(this);
					}
					this._ComputedField.Entity = value;
					if ((value != null))
					{
						// Entity already holds value here, so a callback from Add that sets this
						// same parent is also a no-op; the key is then copied from the parent so
						// the column matches the object.
						value.ComputedFieldVarPredefineds.Add(this);
						this._IDComputedField = value.IDComputedField;
					}
					else
					{
						// With no parent the key drops to 0, and DeleteOnNull removes the row on
						// submit rather than saving that 0.
						this._IDComputedField = default(int);
					}
					this.SendPropertyChanged("ComputedField");
				}
			}
		}
		
		/// <summary>
		/// Unlike the ComputedField side, this association has no DeleteOnNull, so setting
		/// VarPredefined to null leaves IDVarPredefined at 0 and the row still tracked.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VarPredefined_ComputedFieldVarPredefined", Storage="_VarPredefined", ThisKey="IDVarPredefined", OtherKey="IDVarPredefined", IsForeignKey=true)]
		public VarPredefined VarPredefined
		{
			get
			{
				return this._VarPredefined.Entity;
			}
			set
			{
				VarPredefined previousValue = this._VarPredefined.Entity;
				if (((previousValue != value) 
							|| (this._VarPredefined.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._VarPredefined.Entity = null;
						previousValue.ComputedFieldVarPredefineds.Remove(this);
					}
					this._VarPredefined.Entity = value;
					if ((value != null))
					{
						value.ComputedFieldVarPredefineds.Add(this);
						this._IDVarPredefined = value.IDVarPredefined;
					}
					else
					{
						this._IDVarPredefined = default(int);
					}
					this.SendPropertyChanged("VarPredefined");
				}
			}
		}
		
		/// <summary>
		/// Virtual, so a subclass can change how the event is raised; the null check skips the
		/// raise when nobody subscribes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A fresh args object per call carries the property name, for example "ComputedField"
		/// after the association setter.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Same shape as ComputedFieldVarPredefined, linking a ComputedField to a VarRuntime; both ID
	/// columns form the primary key and each is also a foreign key.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ComputedFieldVarRuntime")]
	public class ComputedFieldVarRuntime : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDComputedField;
		
		private int _IDVarRuntime;
		
		private EntityRef<ComputedField> _ComputedField;
		
		private EntityRef<VarRuntime> _VarRuntime;

		#pragma warning disable 67
		public event PropertyChangingEventHandler PropertyChanging;
		#pragma warning restore 67
		
		public event PropertyChangedEventHandler PropertyChanged;

		public ComputedFieldVarRuntime()
		{
			this._ComputedField = default(EntityRef<ComputedField>);
			this._VarRuntime = default(EntityRef<VarRuntime>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDComputedField", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDComputedField
		{
			get
			{
				return this._IDComputedField;
			}
			// A direct key write is allowed only while ComputedField has not been loaded or
			// assigned; after that, the row is moved through the association setter instead.
			set
			{
				if ((this._IDComputedField != value))
				{
					if (this._ComputedField.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDComputedField = value;
					this.SendPropertyChanged("IDComputedField");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDVarRuntime", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDVarRuntime
		{
			get
			{
				return this._IDVarRuntime;
			}
			set
			{
				if ((this._IDVarRuntime != value))
				{
					if (this._VarRuntime.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDVarRuntime = value;
					this.SendPropertyChanged("IDVarRuntime");
				}
			}
		}
		
		/// <summary>
		/// Nulling ComputedField marks this row for deletion on submit through DeleteOnNull, and
		/// the cascade rule ties the row's life to its ComputedField.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ComputedField_ComputedFieldVarRuntime", Storage="_ComputedField", ThisKey="IDComputedField", OtherKey="IDComputedField", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public ComputedField ComputedField
		{
			get
			{
				return this._ComputedField.Entity;
			}
			set
			{
				ComputedField previousValue = this._ComputedField.Entity;
				// The unassigned test lets a first assignment through even when the new value
				// equals the current null.
				if (((previousValue != value) 
							|| (this._ComputedField.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ComputedField.Entity = null;
						previousValue.ComputedFieldVarRuntimes.Remove(this);
					}
					this._ComputedField.Entity = value;
					if ((value != null))
					{
						value.ComputedFieldVarRuntimes.Add(this);
						this._IDComputedField = value.IDComputedField;
					}
					else
					{
						// Reset to 0 so the key no longer names the old parent.
						this._IDComputedField = default(int);
					}
					this.SendPropertyChanged("ComputedField");
				}
			}
		}
		
		/// <summary>
		/// No DeleteOnNull here: dropping the VarRuntime leaves the row in place with IDVarRuntime
		/// at 0 until it is given another.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VarRuntime_ComputedFieldVarRuntime", Storage="_VarRuntime", ThisKey="IDVarRuntime", OtherKey="IDVarRuntime", IsForeignKey=true)]
		public VarRuntime VarRuntime
		{
			get
			{
				return this._VarRuntime.Entity;
			}
			set
			{
				VarRuntime previousValue = this._VarRuntime.Entity;
				if (((previousValue != value) 
							|| (this._VarRuntime.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Removing this row from the old parent's ComputedFieldVarRuntimes and
						// adding it to the new one keeps that collection in step, and the key
						// column then follows the new parent.
						this._VarRuntime.Entity = null;
						previousValue.ComputedFieldVarRuntimes.Remove(this);
					}
					this._VarRuntime.Entity = value;
					if ((value != null))
					{
						value.ComputedFieldVarRuntimes.Add(this);
						this._IDVarRuntime = value.IDVarRuntime;
					}
					else
					{
						this._IDVarRuntime = default(int);
					}
					this.SendPropertyChanged("VarRuntime");
				}
			}
		}
		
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
	}

	/// <summary>
	/// A named item within a dashboard: DashboardName plus Name form the primary key, Sequence is a
	/// SmallInt column, and the NText columns hold longer text.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Dashlet")]
	public class Dashlet : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _DashboardName;
		
		private string _Name;
		
		private short _Sequence;
		
		private string _PathImage;
		
		private string _PathLevelsXml;
		
		private string _Summary;
		
		/// <summary>
		/// Reference to the owning Dashboard; DashboardName is both part of the key and the foreign
		/// key to it.
		/// </summary>
		private EntityRef<Dashboard> _Dashboard;

		#pragma warning disable 67
		public event PropertyChangingEventHandler PropertyChanging;
		#pragma warning restore 67
		
		public event PropertyChangedEventHandler PropertyChanged;

		public Dashlet()
		{
			this._Dashboard = default(EntityRef<Dashboard>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DashboardName", DbType="NVarChar(200) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string DashboardName
		{
			get
			{
				return this._DashboardName;
			}
			set
			{
				// Strings compare by value, so assigning an equal string raises nothing; any
				// different name throws once Dashboard is loaded or assigned.
				if ((this._DashboardName != value))
				{
					if (this._Dashboard.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DashboardName = value;
					this.SendPropertyChanged("DashboardName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(200) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				// Name belongs to the key but to no foreign key, so it has no loaded-reference
				// check.
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sequence", DbType="SmallInt NOT NULL")]
		public short Sequence
		{
			get
			{
				return this._Sequence;
			}
			set
			{
				if ((this._Sequence != value))
				{
					this.SendPropertyChanging();
					this._Sequence = value;
					this.SendPropertyChanged("Sequence");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this NText column out of the concurrency test that updates and
		/// deletes run, since SQL Server cannot compare NText values for equality.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PathImage", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string PathImage
		{
			get
			{
				return this._PathImage;
			}
			set
			{
				if ((this._PathImage != value))
				{
					this.SendPropertyChanging();
					this._PathImage = value;
					this.SendPropertyChanged("PathImage");
				}
			}
		}
		
		/// <summary>
		/// Nullable NText, unlike PathImage, which is NOT NULL; it is also left out of the
		/// concurrency check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PathLevelsXml", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string PathLevelsXml
		{
			get
			{
				return this._PathLevelsXml;
			}
			set
			{
				if ((this._PathLevelsXml != value))
				{
					this.SendPropertyChanging();
					this._PathLevelsXml = value;
					this.SendPropertyChanged("PathLevelsXml");
				}
			}
		}
		
		/// <summary>
		/// Another nullable NText column, left out of concurrency checks like the two above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Summary", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Summary
		{
			get
			{
				return this._Summary;
			}
			set
			{
				if ((this._Summary != value))
				{
					this.SendPropertyChanging();
					this._Summary = value;
					this.SendPropertyChanged("Summary");
				}
			}
		}
		
		/// <summary>
		/// Setting Dashboard to null sets DashboardName to null and, through DeleteOnNull, deletes
		/// this row on submit; the cascade rule ties dashlets to their dashboard.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Dashboard_Dashlet", Storage="_Dashboard", ThisKey="DashboardName", OtherKey="DashboardName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Dashboard Dashboard
		{
			get
			{
				return this._Dashboard.Entity;
			}
			set
			{
				Dashboard previousValue = this._Dashboard.Entity;
				if (((previousValue != value) 
							|| (this._Dashboard.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Dashboard.Entity = null;
						// The owner's Dashlets collection is updated here on both the remove and
						// add paths, so a caller only needs to set this property to move a
						// dashlet.
						previousValue.Dashlets.Remove(this);
					}
					this._Dashboard.Entity = value;
					if ((value != null))
					{
						value.Dashlets.Add(this);
						this._DashboardName = value.DashboardName;
					}
					else
					{
						this._DashboardName = default(string);
					}
					this.SendPropertyChanged("Dashboard");
				}
			}
		}
		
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
	}

	/// <summary>
	/// Join between a Dashboard and an LP: the pair DashboardName and LPName is the primary key,
	/// and Sequence is a SmallInt stored with each pair.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DashLP")]
	public class DashLP : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _DashboardName;
		
		private string _LPName;
		
		private short _Sequence;
		
		private EntityRef<Dashboard> _Dashboard;
		
		private EntityRef<LP> _LP;

		#pragma warning disable 67
		public event PropertyChangingEventHandler PropertyChanging;
		#pragma warning restore 67
		
		public event PropertyChangedEventHandler PropertyChanged;

		public DashLP()
		{
			this._Dashboard = default(EntityRef<Dashboard>);
			this._LP = default(EntityRef<LP>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DashboardName", DbType="NVarChar(200) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string DashboardName
		{
			get
			{
				return this._DashboardName;
			}
			set
			{
				if ((this._DashboardName != value))
				{
					if (this._Dashboard.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DashboardName = value;
					this.SendPropertyChanged("DashboardName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LPName", DbType="NVarChar(200) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string LPName
		{
			get
			{
				return this._LPName;
			}
			set
			{
				// LPName is guarded by the LP reference in the same way DashboardName is guarded
				// by Dashboard.
				if ((this._LPName != value))
				{
					if (this._LP.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LPName = value;
					this.SendPropertyChanged("LPName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sequence", DbType="SmallInt NOT NULL")]
		public short Sequence
		{
			get
			{
				return this._Sequence;
			}
			set
			{
				if ((this._Sequence != value))
				{
					this.SendPropertyChanging();
					this._Sequence = value;
					this.SendPropertyChanged("Sequence");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as Dashlet.Dashboard: nulling it deletes this row on submit, and the
		/// parent's DashLPs collection is kept in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Dashboard_DashLP", Storage="_Dashboard", ThisKey="DashboardName", OtherKey="DashboardName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Dashboard Dashboard
		{
			get
			{
				return this._Dashboard.Entity;
			}
			set
			{
				Dashboard previousValue = this._Dashboard.Entity;
				if (((previousValue != value) 
							|| (this._Dashboard.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Dashboard.Entity = null;
						previousValue.DashLPs.Remove(this);
					}
					this._Dashboard.Entity = value;
					if ((value != null))
					{
						value.DashLPs.Add(this);
						this._DashboardName = value.DashboardName;
					}
					else
					{
						this._DashboardName = default(string);
					}
					this.SendPropertyChanged("Dashboard");
				}
			}
		}
		
		/// <summary>
		/// Without DeleteOnNull, nulling LP only clears LPName to null and keeps the row tracked.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LP_DashLP", Storage="_LP", ThisKey="LPName", OtherKey="LPName", IsForeignKey=true)]
		public LP LP
		{
			get
			{
				return this._LP.Entity;
			}
			set
			{
				LP previousValue = this._LP.Entity;
				if (((previousValue != value) 
							|| (this._LP.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LP.Entity = null;
						// Detaching from the old LP's DashLPs happens after the reference is
						// cleared, so a callback into this setter finds nothing left to do.
						previousValue.DashLPs.Remove(this);
					}
					this._LP.Entity = value;
					if ((value != null))
					{
						value.DashLPs.Add(this);
						this._LPName = value.LPName;
					}
					else
					{
						this._LPName = default(string);
					}
					this.SendPropertyChanged("LP");
				}
			}
		}
		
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
	}

	/// <summary>
	/// Parent side for Dashboard: one DashType name, an NVarChar(50) primary key, with the
	/// dashboards whose DashTypeName matches it.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DashType")]
	public class DashType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _DashTypeName;
		
		private EntitySet<Dashboard> _Dashboards;

		#pragma warning disable 67
		public event PropertyChangingEventHandler PropertyChanging;
		#pragma warning restore 67
		
		public event PropertyChangedEventHandler PropertyChanged;

		public DashType()
		{
			// The EntitySet calls attach_Dashboards on each Add and detach_Dashboards on each
			// Remove; this is how the collection pushes changes into each child's DashType
			// reference.
			this._Dashboards = new EntitySet<Dashboard>(new Action<Dashboard>(this.attach_Dashboards), new Action<Dashboard>(this.detach_Dashboards));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DashTypeName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string DashTypeName
		{
			get
			{
				return this._DashTypeName;
			}
			set
			{
				// Nothing in this setter updates the Dashboards already in the set when this key
				// changes.
				if ((this._DashTypeName != value))
				{
					this.SendPropertyChanging();
					this._DashTypeName = value;
					this.SendPropertyChanged("DashTypeName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DashType_Dashboard", Storage="_Dashboards", ThisKey="DashTypeName", OtherKey="DashTypeName")]
		public EntitySet<Dashboard> Dashboards
		{
			get
			{
				return this._Dashboards;
			}
			set
			{
				// Assign replaces the set's contents with the given items instead of swapping the
				// EntitySet object, so the attach and detach callbacks stay wired.
				this._Dashboards.Assign(value);
			}
		}
		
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
		
		/// <summary>
		/// Called by the EntitySet when a Dashboard is added; PropertyChanging is raised first
		/// because this parent's collection is changing, then the child's DashType is pointed here.
		/// </summary>
		private void attach_Dashboards(Dashboard entity)
		{
			this.SendPropertyChanging();
			entity.DashType = this;
		}
		
		/// <summary>
		/// Counterpart for removal: after the same notice, the child's DashType reference is
		/// cleared.
		/// </summary>
		private void detach_Dashboards(Dashboard entity)
		{
			this.SendPropertyChanging();
			entity.DashType = null;
		}
	}
}
#pragma warning restore 1591
