/*
 * A LINQ to SQL entity for one row of dbo.DrilldownValueColumn, holding a value column's default
 * caption, visibility, color and sequence, plus per-user override rows in
 * DrilldownValueColumnCusts. GetCaption, GetIsVisible and GetColor each look up the given user's
 * override row and fall back to the column's own value when that row or its field is unset. Every
 * setter raises PropertyChanging before and PropertyChanged after a real change so a DataContext
 * can track edits. The association setters keep both sides of the DrilldownLayer and ReportColumn
 * links and the matching foreign key fields in step.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.ComponentModel;

namespace eXPorter2DataRepo.models
{
	[Table(Name="dbo.DrilldownValueColumn")]
	public class DrilldownValueColumn : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// raise, so listeners are not told which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		private int _IDDrilldownValueColumn;
		private int _IDDrilldownLayer;
		private int _IDReportColumn;
		private string _DisplayName;
		private int _Sequence;
		private string _Caption;
		private bool _IsVisible;
		private string _Color;
		private EntitySet<DrilldownValueColumnCust> _DrilldownValueColumnCusts;
		private EntityRef<DrilldownLayer> _DrilldownLayer;
		private EntityRef<ReportColumn> _ReportColumn;

		/// <summary>
		/// Returns the user's existing override row, or creates one already linked to this column
		/// and adds it to DrilldownValueColumnCusts, which also runs
		/// attach_DrilldownValueColumnCusts.
		/// </summary>
		public DrilldownValueColumnCust GetOrCreateCust(string username)
		{
			var cust = this.GetCust(username);
			if (cust == null)
			{
				cust = new DrilldownValueColumnCust { DrilldownValueColumn = this, UserName = username };
				this.DrilldownValueColumnCusts.Add(cust);
			}
			return cust;
		}

		public DrilldownValueColumnCust GetCust(string username)
		{
			// The filter runs in memory over the entity set. SingleOrDefault gives null when the
			// user has no row and throws InvalidOperationException when two or more rows share the
			// username.
			var cust = DrilldownValueColumnCusts.Where(c => c.UserName == username).SingleOrDefault();
			return cust;
		}

		public string GetCaption(string username)
		{
			var cust = DrilldownValueColumnCusts.Where(c => c.UserName == username).SingleOrDefault();
			// Only a null Caption counts as not customised, so an override Caption of "" is
			// returned as "" rather than falling back.
			if (cust != null && cust.Caption != null)
				return cust.Caption;
			else
				return this.Caption;
		}

		public bool GetIsVisible(string username)
		{
			var cust = DrilldownValueColumnCusts.Where(c => c.UserName == username).SingleOrDefault();
			// The override's IsVisible is nullable, and null means inherit. With column IsVisible
			// true and override false, the result is false.
			if (cust != null && cust.IsVisible != null)
				return cust.IsVisible.Value;
			else
				return this.IsVisible;
		}

		public string GetColor(string username)
		{
			// If the parent drilldown has a user override with DefineValueColumnColors false, the
			// method returns null even when the column or its override defines a color.
			if (this.DrilldownLayer != null)
			{
				var dcust = this.DrilldownLayer.Drilldown.GetCust(username);
				if (dcust != null && !dcust.DefineValueColumnColors)
					return null;
			}

			var cust = DrilldownValueColumnCusts.Where(c => c.UserName == username).SingleOrDefault();
			// Unlike GetCaption, an empty override Color also falls back, so "" yields this.Color,
			// which may itself be null.
			if (cust != null && !string.IsNullOrEmpty(cust.Color))
				return cust.Color;
			else
				return this.Color;
		}

		public DrilldownValueColumn()
		{
			// The callbacks run when override rows are added to or removed from the set, keeping
			// each row's back reference on this column.
			this._DrilldownValueColumnCusts = new EntitySet<DrilldownValueColumnCust>(new Action<DrilldownValueColumnCust>(this.attach_DrilldownValueColumnCusts), new Action<DrilldownValueColumnCust>(this.detach_DrilldownValueColumnCusts));
			this._DrilldownLayer = default(EntityRef<DrilldownLayer>);
			this._ReportColumn = default(EntityRef<ReportColumn>);
		}

		/// <summary>
		/// The database generates the key on insert, and AutoSync.OnInsert copies the new value
		/// back into this field afterwards.
		/// </summary>
		[Column(Storage="_IDDrilldownValueColumn", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDDrilldownValueColumn
		{
			get
			{
				return this._IDDrilldownValueColumn;
			}
			set
			{
				if (this._IDDrilldownValueColumn != value)
				{
					this.SendPropertyChanging();
					this._IDDrilldownValueColumn = value;
					this.SendPropertyChanged("IDDrilldownValueColumn");
				}
			}
		}

		[Column(Storage="_IDDrilldownLayer", DbType="Int NOT NULL")]
		public int IDDrilldownLayer
		{
			get
			{
				return this._IDDrilldownLayer;
			}
			set
			{
				if (this._IDDrilldownLayer != value)
				{
					// Writing the raw key is refused once the DrilldownLayer reference is loaded
					// or assigned, since the two could then disagree; change DrilldownLayer
					// instead.
					if (this._DrilldownLayer.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDDrilldownLayer = value;
					this.SendPropertyChanged("IDDrilldownLayer");
				}
			}
		}

		[Column(Storage="_IDReportColumn", DbType="Int NOT NULL")]
		public int IDReportColumn
		{
			get
			{
				return this._IDReportColumn;
			}
			set
			{
				if (this._IDReportColumn != value)
				{
					// The same guard as IDDrilldownLayer, applied to the ReportColumn reference.
					if (this._ReportColumn.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDReportColumn = value;
					this.SendPropertyChanged("IDReportColumn");
				}
			}
		}

		[Column(Storage="_DisplayName", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
		public string DisplayName
		{
			get
			{
				return this._DisplayName;
			}
			set
			{
				if (this._DisplayName != value)
				{
					this.SendPropertyChanging();
					this._DisplayName = value;
					this.SendPropertyChanged("DisplayName");
				}
			}
		}

		[Column(Storage="_Sequence", DbType="Int NOT NULL")]
		public int Sequence
		{
			get
			{
				return this._Sequence;
			}
			set
			{
				if (this._Sequence != value)
				{
					this.SendPropertyChanging();
					this._Sequence = value;
					this.SendPropertyChanged("Sequence");
				}
			}
		}

		[Column(Storage="_Caption", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
		public string Caption
		{
			get
			{
				return this._Caption;
			}
			set
			{
				if (this._Caption != value)
				{
					this.SendPropertyChanging();
					this._Caption = value;
					this.SendPropertyChanged("Caption");
				}
			}
		}

		[Column(Storage="_IsVisible", DbType="Bit NOT NULL")]
		public bool IsVisible
		{
			get
			{
				return this._IsVisible;
			}
			set
			{
				if (this._IsVisible != value)
				{
					this.SendPropertyChanging();
					this._IsVisible = value;
					this.SendPropertyChanged("IsVisible");
				}
			}
		}

		[Column(Storage="_Color", DbType="NVarChar(50)")]
		public string Color
		{
			get
			{
				return this._Color;
			}
			set
			{
				if (this._Color != value)
				{
					this.SendPropertyChanging();
					this._Color = value;
					this.SendPropertyChanged("Color");
				}
			}
		}

		[Association(Name="DrilldownValueColumn_DrilldownValueColumnCust", Storage="_DrilldownValueColumnCusts", ThisKey="IDDrilldownValueColumn", OtherKey="IDDrilldownValueColumn")]
		public EntitySet<DrilldownValueColumnCust> DrilldownValueColumnCusts
		{
			get
			{
				return this._DrilldownValueColumnCusts;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object, so
				// the attach and detach callbacks stay wired.
				this._DrilldownValueColumnCusts.Assign(value);
			}
		}

		/// <summary>
		/// DeleteOnNull means setting DrilldownLayer to null marks this row for deletion on submit
		/// instead of leaving it without a layer.
		/// </summary>
		[Association(Name="DrilldownLayer_DrilldownValueColumn", Storage="_DrilldownLayer", ThisKey="IDDrilldownLayer", OtherKey="IDDrilldownLayer", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public DrilldownLayer DrilldownLayer
		{
			get
			{
				return this._DrilldownLayer.Entity;
			}
			set
			{
				DrilldownLayer previousValue = this._DrilldownLayer.Entity;
				// The setter also proceeds when nothing was loaded or assigned yet, so even a
				// first assignment of null is recorded.
				if (previousValue != value || !this._DrilldownLayer.HasLoadedOrAssignedValue)
				{
					this.SendPropertyChanging();
					if (previousValue != null)
					{
						// The old link is cleared before Remove, so a handler on the layer's
						// collection that sets this property to null finds no change to make.
						this._DrilldownLayer.Entity = null;
						previousValue.DrilldownValueColumns.Remove(this);
					}
					this._DrilldownLayer.Entity = value;
					if (value != null)
					{
						value.DrilldownValueColumns.Add(this);
						this._IDDrilldownLayer = value.IDDrilldownLayer;
					}
					else
					{
						// With no layer, the key falls back to 0.
						this._IDDrilldownLayer = default(int);
					}
					this.SendPropertyChanged("DrilldownLayer");
				}
			}
		}

		[Association(Name="ReportColumn_DrilldownValueColumn", Storage="_ReportColumn", ThisKey="IDReportColumn", OtherKey="IDReportColumn", IsForeignKey=true)]
		public ReportColumn ReportColumn
		{
			get
			{
				return this._ReportColumn.Entity;
			}
			set
			{
				ReportColumn previousValue = this._ReportColumn.Entity;
				// Same pattern as DrilldownLayer but without DeleteOnNull, so setting null only
				// resets IDReportColumn to 0.
				if (previousValue != value || !this._ReportColumn.HasLoadedOrAssignedValue)
				{
					this.SendPropertyChanging();
					if (previousValue != null)
					{
						this._ReportColumn.Entity = null;
						previousValue.DrilldownValueColumns.Remove(this);
					}
					this._ReportColumn.Entity = value;
					if (value != null)
					{
						value.DrilldownValueColumns.Add(this);
						this._IDReportColumn = value.IDReportColumn;
					}
					else
					{
						this._IDReportColumn = default(int);
					}
					this.SendPropertyChanged("ReportColumn");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised before the field is written, letting change tracking record the original values
		/// first.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_DrilldownValueColumnCusts(DrilldownValueColumnCust entity)
		{
			// Adding an override row counts as a change to this column, and the row is then
			// pointed back at it.
			this.SendPropertyChanging();
			entity.DrilldownValueColumn = this;
		}

		private void detach_DrilldownValueColumnCusts(DrilldownValueColumnCust entity)
		{
			// Removing a row clears its back reference.
			this.SendPropertyChanging();
			entity.DrilldownValueColumn = null;
		}
	}
}
