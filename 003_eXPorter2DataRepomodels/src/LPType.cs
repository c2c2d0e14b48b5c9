/*
 * Maps a row of dbo.LPType, keyed by LPTypeName, together with the LP rows that reference it. The
 * LPs collection is an EntitySet whose attach and detach callbacks set or clear each LP's LPType
 * whenever an LP is added to or removed from the set. Because of this, editing the collection on
 * this side also updates the LP side.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LPType")]
	public partial class LPType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// This is the primary key, limited to 50 characters and NOT NULL.
		/// </summary>
		private string _LPTypeName;
		
		private EntitySet<LP> _LPs;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    /// <summary>
    /// Calls to these hooks have no effect unless another part of this partial class gives them a
    /// body.
    /// </summary>
    partial void OnLPTypeNameChanging(string value);
    partial void OnLPTypeNameChanged();
    #endregion
		
		public LPType()
		{
			// The callbacks are bound here so that every add or remove through the set reaches
			// attach_LPs or detach_LPs.
			this._LPs = new EntitySet<LP>(new Action<LP>(this.attach_LPs), new Action<LP>(this.detach_LPs));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LPTypeName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string LPTypeName
		{
			get
			{
				return this._LPTypeName;
			}
			set
			{
				// A new name is stored and announced, but the LPs already in the set are not
				// touched.
				if ((this._LPTypeName != value))
				{
					this.OnLPTypeNameChanging(value);
					this.SendPropertyChanging();
					this._LPTypeName = value;
					this.SendPropertyChanged("LPTypeName");
					this.OnLPTypeNameChanged();
				}
			}
		}
		
		/// <summary>
		/// LPs with an LPTypeName equal to this row's key make up this set.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LPType_LP", Storage="_LPs", ThisKey="LPTypeName", OtherKey="LPTypeName")]
		public EntitySet<LP> LPs
		{
			get
			{
				return this._LPs;
			}
			set
			{
				// Assign replaces the set's contents with those of value. Removed and added items
				// pass through detach_LPs and attach_LPs respectively.
				this._LPs.Assign(value);
			}
		}
		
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
		
		/// <summary>
		/// Runs when an LP is added to the set: PropertyChanging is raised on this type, and then
		/// the LP is pointed at this type.
		/// </summary>
		private void attach_LPs(LP entity)
		{
			this.SendPropertyChanging();
			entity.LPType = this;
		}
		
		/// <summary>
		/// Runs when an LP leaves the set; it clears that LP's LPType.
		/// </summary>
		private void detach_LPs(LP entity)
		{
			this.SendPropertyChanging();
			entity.LPType = null;
		}
	}
}
