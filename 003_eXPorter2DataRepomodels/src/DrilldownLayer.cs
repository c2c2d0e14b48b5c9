/*
 * Maps one row of dbo.DrilldownLayer to an object tracked by LINQ to SQL. The object holds one
 * chart layer's settings and its links to a parent Drilldown, a DrilldownGroupColumn, and child
 * DrilldownLayerCust and DrilldownValueColumn rows. Each column setter ignores an equal value;
 * otherwise it raises PropertyChanging, stores the value, then raises PropertyChanged, and that is
 * how a change tracker learns of edits. The reference setters keep both ends of a link and the key
 * field in step, and the EntitySet callbacks do the same from the child side. The Get* helpers
 * read per-user settings by finding the user's DrilldownLayerCust row and using the layer's own
 * column when that row or its field is null.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;

namespace eXPorter2DataRepo.models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DrilldownLayer")]
	public partial class DrilldownLayer : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance is passed with every PropertyChanging event, so raising it allocates
		/// nothing. It carries an empty property name, so listeners learn only that something on
		/// this object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDDrilldownLayer;
		
		private int _IDDrilldown;
		
		private int _IDDrilldownGroupColumn;
		
		private int _Sequence;
		
		private string _Title;
		
		private int _ChartType;
		
		private string _xTitle;
		
		private string _yTitle;
		
		private bool _Legend;
		
		private int _Rotation;
		
		private bool _ShowDataLabels;
		
		/// <summary>
		/// Child collections keyed by IDDrilldownLayer; the constructor gives them attach and
		/// detach callbacks so that adding or removing a child re-points that child's
		/// DrilldownLayer reference.
		/// </summary>
		private EntitySet<DrilldownLayerCust> _DrilldownLayerCusts;
		
		private EntitySet<DrilldownValueColumn> _DrilldownValueColumns;
		
		/// <summary>
		/// Parent references start with no entity and are not marked as loaded or assigned, which
		/// is the state the key setters below check before allowing a raw key change.
		/// </summary>
		private EntityRef<DrilldownGroupColumn> _DrilldownGroupColumn;
		
		private EntityRef<Drilldown> _Drilldown;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Hooks called around each column change; a partial method with no body has its calls removed
    /// by the language, so these cost nothing unless given a body.
    /// </summary>
    partial void OnCreated();
    partial void OnIDDrilldownLayerChanging(int value);
    partial void OnIDDrilldownLayerChanged();
    partial void OnIDDrilldownChanging(int value);
    partial void OnIDDrilldownChanged();
    partial void OnIDDrilldownGroupColumnChanging(int value);
    partial void OnIDDrilldownGroupColumnChanged();
    partial void OnSequenceChanging(int value);
    partial void OnSequenceChanged();
    partial void OnTitleChanging(string value);
    partial void OnTitleChanged();
    partial void OnChartTypeChanging(int value);
    partial void OnChartTypeChanged();
    partial void OnxTitleChanging(string value);
    partial void OnxTitleChanged();
    partial void OnyTitleChanging(string value);
    partial void OnyTitleChanged();
    partial void OnLegendChanging(bool value);
    partial void OnLegendChanged();
    partial void OnRotationChanging(int value);
    partial void OnRotationChanged();
    partial void OnShowDataLabelsChanging(bool value);
    partial void OnShowDataLabelsChanged();
    #endregion

		public DrilldownLayer()
		{
			// The callbacks run when an entity is added to or removed from the set, so a child's
			// back-reference follows its membership.
			this._DrilldownLayerCusts = new EntitySet<DrilldownLayerCust>(new Action<DrilldownLayerCust>(this.attach_DrilldownLayerCusts), new Action<DrilldownLayerCust>(this.detach_DrilldownLayerCusts));
			this._DrilldownValueColumns = new EntitySet<DrilldownValueColumn>(new Action<DrilldownValueColumn>(this.attach_DrilldownValueColumns), new Action<DrilldownValueColumn>(this.detach_DrilldownValueColumns));
			this._DrilldownGroupColumn = default(EntityRef<DrilldownGroupColumn>);
			this._Drilldown = default(EntityRef<Drilldown>);
			// Runs last, after the collections and references exist, so a hook body can use them.
			OnCreated();
		}
		
		/// <summary>
		/// Filled by the database identity on insert and read back because of AutoSync.OnInsert; a
		/// new object holds 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDrilldownLayer", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDDrilldownLayer
		{
			get
			{
				return this._IDDrilldownLayer;
			}
			set
			{
				// Setting the same value again raises no events, so the tracker sees no edit.
				if ((this._IDDrilldownLayer != value))
				{
					this.OnIDDrilldownLayerChanging(value);
					this.SendPropertyChanging();
					this._IDDrilldownLayer = value;
					this.SendPropertyChanged("IDDrilldownLayer");
					this.OnIDDrilldownLayerChanged();
				}
			}
		}
		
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
					// Once the Drilldown reference is loaded or assigned, the key can change only
					// through that reference; changing the raw id here would leave the two out of
					// step, so it throws instead.
					if (this._Drilldown.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDDrilldownChanging(value);
					this.SendPropertyChanging();
					this._IDDrilldown = value;
					this.SendPropertyChanged("IDDrilldown");
					this.OnIDDrilldownChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDrilldownGroupColumn", DbType="Int NOT NULL")]
		public int IDDrilldownGroupColumn
		{
			get
			{
				return this._IDDrilldownGroupColumn;
			}
			set
			{
				if ((this._IDDrilldownGroupColumn != value))
				{
					// Same rule as IDDrilldown: after DrilldownGroupColumn is loaded or assigned,
					// change the link through the reference.
					if (this._DrilldownGroupColumn.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDDrilldownGroupColumnChanging(value);
					this.SendPropertyChanging();
					this._IDDrilldownGroupColumn = value;
					this.SendPropertyChanged("IDDrilldownGroupColumn");
					this.OnIDDrilldownGroupColumnChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sequence", DbType="Int NOT NULL")]
		public int Sequence
		{
			get
			{
				return this._Sequence;
			}
			set
			{
				if ((this._Sequence != value))
				{
					this.OnSequenceChanging(value);
					this.SendPropertyChanging();
					this._Sequence = value;
					this.SendPropertyChanged("Sequence");
					this.OnSequenceChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL and at most 150 characters; the setter checks neither.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Title", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
		public string Title
		{
			get
			{
				return this._Title;
			}
			set
			{
				if ((this._Title != value))
				{
					this.OnTitleChanging(value);
					this.SendPropertyChanging();
					this._Title = value;
					this.SendPropertyChanged("Title");
					this.OnTitleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChartType", DbType="Int NOT NULL")]
		public int ChartType
		{
			get
			{
				return this._ChartType;
			}
			set
			{
				if ((this._ChartType != value))
				{
					this.OnChartTypeChanging(value);
					this.SendPropertyChanging();
					this._ChartType = value;
					this.SendPropertyChanged("ChartType");
					this.OnChartTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// xTitle and yTitle are NOT NULL columns of at most 100 characters each, with no check in
		/// the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xTitle", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string xTitle
		{
			get
			{
				return this._xTitle;
			}
			set
			{
				if ((this._xTitle != value))
				{
					this.OnxTitleChanging(value);
					this.SendPropertyChanging();
					this._xTitle = value;
					this.SendPropertyChanged("xTitle");
					this.OnxTitleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_yTitle", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string yTitle
		{
			get
			{
				return this._yTitle;
			}
			set
			{
				if ((this._yTitle != value))
				{
					this.OnyTitleChanging(value);
					this.SendPropertyChanging();
					this._yTitle = value;
					this.SendPropertyChanged("yTitle");
					this.OnyTitleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Legend", DbType="Bit NOT NULL")]
		public bool Legend
		{
			get
			{
				return this._Legend;
			}
			set
			{
				if ((this._Legend != value))
				{
					this.OnLegendChanging(value);
					this.SendPropertyChanging();
					this._Legend = value;
					this.SendPropertyChanged("Legend");
					this.OnLegendChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rotation", DbType="Int NOT NULL")]
		public int Rotation
		{
			get
			{
				return this._Rotation;
			}
			set
			{
				if ((this._Rotation != value))
				{
					this.OnRotationChanging(value);
					this.SendPropertyChanging();
					this._Rotation = value;
					this.SendPropertyChanged("Rotation");
					this.OnRotationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowDataLabels", DbType="Bit NOT NULL")]
		public bool ShowDataLabels
		{
			get
			{
				return this._ShowDataLabels;
			}
			set
			{
				if ((this._ShowDataLabels != value))
				{
					this.OnShowDataLabelsChanging(value);
					this.SendPropertyChanging();
					this._ShowDataLabels = value;
					this.SendPropertyChanged("ShowDataLabels");
					this.OnShowDataLabelsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DrilldownLayer_DrilldownLayerCust", Storage="_DrilldownLayerCusts", ThisKey="IDDrilldownLayer", OtherKey="IDDrilldownLayer")]
		public EntitySet<DrilldownLayerCust> DrilldownLayerCusts
		{
			get
			{
				return this._DrilldownLayerCusts;
			}
			set
			{
				// Assign changes the contents of the existing set and does not replace the field,
				// so the callbacks set up in the constructor stay attached.
				this._DrilldownLayerCusts.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DrilldownLayer_DrilldownValueColumn", Storage="_DrilldownValueColumns", ThisKey="IDDrilldownLayer", OtherKey="IDDrilldownLayer")]
		public EntitySet<DrilldownValueColumn> DrilldownValueColumns
		{
			get
			{
				return this._DrilldownValueColumns;
			}
			set
			{
				this._DrilldownValueColumns.Assign(value);
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, setting this reference to null marks the layer for deletion at the
		/// next SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DrilldownGroupColumn_DrilldownLayer", Storage="_DrilldownGroupColumn", ThisKey="IDDrilldownGroupColumn", OtherKey="IDDrilldownGroupColumn", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public DrilldownGroupColumn DrilldownGroupColumn
		{
			get
			{
				return this._DrilldownGroupColumn.Entity;
			}
			set
			{
				DrilldownGroupColumn previousValue = this._DrilldownGroupColumn.Entity;
				// The block also runs when the value is unchanged but the reference was never
				// loaded or assigned, so that first assignment marks it as assigned.
				if (((previousValue != value) 
							|| (this._DrilldownGroupColumn.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this layer is removed from the old
						// parent's list, so a callback that sets this property to null finds
						// nothing to change and stops instead of looping.
						this._DrilldownGroupColumn.Entity = null;
						previousValue.DrilldownLayers.Remove(this);
					}
					this._DrilldownGroupColumn.Entity = value;
					if ((value != null))
					{
						value.DrilldownLayers.Add(this);
						// Writes the backing field directly because the IDDrilldownGroupColumn
						// setter would throw now that the reference is assigned.
						this._IDDrilldownGroupColumn = value.IDDrilldownGroupColumn;
					}
					else
					{
						// A null parent resets the key to 0.
						this._IDDrilldownGroupColumn = default(int);
					}
					this.SendPropertyChanged("DrilldownGroupColumn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Drilldown_DrilldownLayer", Storage="_Drilldown", ThisKey="IDDrilldown", OtherKey="IDDrilldown", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Drilldown Drilldown
		{
			get
			{
				return this._Drilldown.Entity;
			}
			set
			{
				Drilldown previousValue = this._Drilldown.Entity;
				if (((previousValue != value) 
							|| (this._Drilldown.HasLoadedOrAssignedValue == false)))
				{
					// Same steps as DrilldownGroupColumn: clear, unlink from the old parent's
					// list, link to the new one, then copy its key or reset it to 0.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Drilldown.Entity = null;
						previousValue.DrilldownLayers.Remove(this);
					}
					this._Drilldown.Entity = value;
					if ((value != null))
					{
						value.DrilldownLayers.Add(this);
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a field changes so that a tracker can record the state from before the
		/// edit.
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
		
		private void attach_DrilldownLayerCusts(DrilldownLayerCust entity)
		{
			// Signals a change on this layer and then points the child at it; this keeps the
			// child's reference matched to the set it was added to.
			this.SendPropertyChanging();
			entity.DrilldownLayer = this;
		}
		
		private void detach_DrilldownLayerCusts(DrilldownLayerCust entity)
		{
			this.SendPropertyChanging();
			// On removal the child's reference is set to null, which for a DeleteOnNull link marks
			// that child for deletion on submit.
			entity.DrilldownLayer = null;
		}
		
		private void attach_DrilldownValueColumns(DrilldownValueColumn entity)
		{
			this.SendPropertyChanging();
			entity.DrilldownLayer = this;
		}
		
		private void detach_DrilldownValueColumns(DrilldownValueColumn entity)
		{
			this.SendPropertyChanging();
			entity.DrilldownLayer = null;
		}

		// Utility methods for operating with preferences
		public DrilldownLayerCust GetOrCreateCust(string username)
		{
			// Creates a row only when none matches. The new row's override fields start null, so
			// the Get* helpers keep returning the layer's own values until those fields are set.
			var cust = GetCust(username);
			if ( cust == null )
			{
				// The initializer links the child to this layer before Add; the attach callback
				// then sets the same reference again.
				cust = new DrilldownLayerCust { DrilldownLayer = this, UserName = username };
				this.DrilldownLayerCusts.Add(cust);
			}
			return cust;
		}
		public DrilldownLayerCust GetCust(string username)
		{
			// DrilldownLayerCusts is an in-memory EntitySet, so this filter runs in C# over the
			// loaded rows with case-sensitive string equality. SingleOrDefault returns null when
			// no row matches and throws InvalidOperationException when two rows share the name.
			DrilldownLayerCust cust = (from c in DrilldownLayerCusts where c.UserName == username select c).SingleOrDefault();
			return cust;
		}
		public string GetTitle(string username)
		{
			DrilldownLayerCust cust = GetCust(username);
			// A non-null override wins. For example, cust.Title null with Title "Sales" returns
			// "Sales", and the same happens when no row exists for the user.
			return cust != null && cust.Title != null ? cust.Title : this.Title;
		}
		public int GetChartType(string username)
		{
			DrilldownLayerCust cust = GetCust(username);
			// Example: cust.ChartType null and ChartType 2 gives 2; cust.ChartType 5 gives 5. Each
			// Get* call repeats the lookup, so duplicate rows make every helper throw.
			return cust != null && cust.ChartType != null ? cust.ChartType.Value : this.ChartType;
		}
		public bool GetShowDataLabels(string username)
		{
			DrilldownLayerCust cust = GetCust(username);
			return cust != null && cust.ShowDataLabels != null ? cust.ShowDataLabels.Value : this.ShowDataLabels;				
		}
		public string GetXTitle(string username)
		{
			DrilldownLayerCust cust = GetCust(username);
			return cust != null && cust.xTitle != null ? cust.xTitle : this.xTitle;				
		}
		public string GetYTitle(string username)
		{
			DrilldownLayerCust cust = GetCust(username);
			return cust != null && cust.yTitle != null ? cust.yTitle : this.yTitle;				
		}
		public bool GetLegend(string username)
		{
			DrilldownLayerCust cust = GetCust(username);
			// An override of false counts as set, so it hides a layer Legend of true.
			return cust != null && cust.Legend != null ? cust.Legend.Value : this.Legend;				
		}
		public int GetRotation(string username)
		{
			DrilldownLayerCust cust = GetCust(username);
			// An override of 0 counts as set and is returned in place of the layer's rotation.
			return cust != null && cust.Rotation != null ? cust.Rotation.Value : this.Rotation;
		}
	}
}
