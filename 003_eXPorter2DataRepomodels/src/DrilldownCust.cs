/*
 * Maps one row of dbo.DrilldownCust to an object for LINQ to SQL; the row holds one user's display
 * settings for one drilldown. It links to a Drilldown by IDDrilldown and to a User by UserName.
 * Its reference setters keep each parent's DrilldownCusts collection and the matching foreign-key
 * field in step. Drilldown.GetCust and the Get* methods there read ThemeId, DecimalPlaces,
 * ThousandSep and DefineValueColumnColors from it in place of the drilldown's defaults.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DrilldownCust")]
	public class DrilldownCust : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public DrilldownCust()
		{
			this._Drilldown = default(EntityRef<Drilldown>);
			this._User = default(EntityRef<User>);
		}
		
		private int _IDDrilldownCust;
		
		private int _IDDrilldown;
		
		private string _UserName;
		
		private int _ThemeId;
		
		private int _DecimalPlaces;
		
		private int _ThousandSep;
		
		private bool _DefineValueColumnColors;
		
		private EntityRef<Drilldown> _Drilldown;

		private EntityRef<User> _User;

		/// <summary>
		/// Identity key assigned by the database and read back on insert through AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDrilldownCust", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDDrilldownCust
		{
			get
			{
				return this._IDDrilldownCust;
			}
			set
			{
				if ((this._IDDrilldownCust != value))
				{
					this.SendPropertyChanging();
					this._IDDrilldownCust = value;
					this.SendPropertyChanged("IDDrilldownCust");
				}
			}
		}

		/// <summary>
		/// Foreign key to Drilldown. It can be set directly only while the Drilldown reference is
		/// unloaded and unassigned. After that the setter throws
		/// ForeignKeyReferenceAlreadyHasValueException, and the Drilldown property must be used
		/// instead.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDrilldown", DbType="Int NOT NULL")]
		public int IDDrilldown
		{
			get
			{
				return this._IDDrilldown;
			}
			set
			{
				if ((this._IDDrilldown != value))
				{
					if (this._Drilldown.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDDrilldown = value;
					this.SendPropertyChanged("IDDrilldown");
				}
			}
		}

		/// <summary>
		/// Same rule as IDDrilldown, tied to the User reference: set it before User is loaded or
		/// assigned, as Drilldown.GetOrCreateCust does.
		/// </summary>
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
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ThemeId", DbType="Int NOT NULL")]
		public int ThemeId
		{
			get
			{
				return this._ThemeId;
			}
			set
			{
				if ((this._ThemeId != value))
				{
					this.SendPropertyChanging();
					this._ThemeId = value;
					this.SendPropertyChanged("ThemeId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DecimalPlaces", DbType="Int NOT NULL")]
		public int DecimalPlaces
		{
			get
			{
				return this._DecimalPlaces;
			}
			set
			{
				if ((this._DecimalPlaces != value))
				{
					this.SendPropertyChanging();
					this._DecimalPlaces = value;
					this.SendPropertyChanged("DecimalPlaces");
				}
			}
		}

		/// <summary>
		/// Kept as a raw int; Drilldown.GetThousandSep casts it to EThousandSep.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ThousandSep", DbType="Int NOT NULL")]
		public int ThousandSep
		{
			get
			{
				return this._ThousandSep;
			}
			set
			{
				if ((this._ThousandSep != value))
				{
					this.SendPropertyChanging();
					this._ThousandSep = value;
					this.SendPropertyChanged("ThousandSep");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefineValueColumnColors", DbType="Bit NOT NULL")]
		public bool DefineValueColumnColors
		{
			get
			{
				return this._DefineValueColumnColors;
			}
			set
			{
				if ((this._DefineValueColumnColors != value))
				{
					this.SendPropertyChanging();
					this._DefineValueColumnColors = value;
					this.SendPropertyChanged("DefineValueColumnColors");
				}
			}
		}

		/// <summary>
		/// DeleteOnNull means that setting this to null, as Drilldown's detach callback does, marks
		/// the row for deletion rather than leaving it without a parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Drilldown_DrilldownCust", Storage="_Drilldown", ThisKey="IDDrilldown", OtherKey="IDDrilldown", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Drilldown Drilldown
		{
			get
			{
				return this._Drilldown.Entity;
			}
			set
			{
				Drilldown previousValue = this._Drilldown.Entity;
				// Moving to another drilldown removes this row from the old one's DrilldownCusts
				// and adds it to the new one's. The second condition lets a first assignment
				// through even when old and new are both null.
				if (((previousValue != value) 
							|| (this._Drilldown.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Drilldown.Entity = null;
						previousValue.DrilldownCusts.Remove(this);
					}
					this._Drilldown.Entity = value;
					if ((value != null))
					{
						value.DrilldownCusts.Add(this);
						// Copies the parent's current IDDrilldown, which is still 0 for a newly
						// constructed Drilldown that has not been inserted.
						this._IDDrilldown = value.IDDrilldown;
					}
					else
					{
						this._IDDrilldown = default(int);
					}
					this.SendPropertyChanged("Drilldown");
				}
			}
		}

		/// <summary>
		/// Also DeleteOnNull, so clearing User marks the row for deletion. The setter writes
		/// _UserName directly because the UserName setter would throw once this reference holds a
		/// value.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_DrilldownCust", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						this._User.Entity = null;
						previousValue.DrilldownCusts.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.DrilldownCusts.Add(this);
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

		/// <summary>
		/// Uses the shared empty-name args, as Drilldown does, so change tracking learns that
		/// something on this row is about to change without being told which property.
		/// </summary>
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
}
