/*
 * Maps a row of dbo.LPVariable, which holds a text Value for one pairing of an LPLine and a
 * VarRuntime. IDLPLine and IDVarRuntime together form the primary key, and each also acts as a
 * foreign key. Either key can be set directly only until its reference is loaded or assigned. The
 * reference setters add this object to and remove it from the LPVariables collections of LPLine
 * and VarRuntime. IDLPLineCopy and IDVarRuntimeCopy are plain nullable columns with no association
 * behind them. Scalar setters run equality check, Changing hook, PropertyChanging, store,
 * PropertyChanged and Changed hook in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LPVariable")]
	public partial class LPVariable : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// This is the first half of the composite key and the foreign key to LPLine.
		/// </summary>
		private int _IDLPLine;
		
		/// <summary>
		/// This is the second half of the composite key and the foreign key to VarRuntime. One line
		/// can therefore hold one Value per VarRuntime.
		/// </summary>
		private int _IDVarRuntime;
		
		private string _Value;
		
		/// <summary>
		/// This field and _IDVarRuntimeCopy are plain nullable Int columns. They are tied to no
		/// EntityRef, so no reference keeps them in step and their setters never throw.
		/// </summary>
		private System.Nullable<int> _IDLPLineCopy;
		
		private System.Nullable<int> _IDVarRuntimeCopy;
		
		private EntityRef<LPLine> _LPLine;
		
		private EntityRef<VarRuntime> _VarRuntime;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDLPLineChanging(int value);
    partial void OnIDLPLineChanged();
    partial void OnIDVarRuntimeChanging(int value);
    partial void OnIDVarRuntimeChanged();
    partial void OnValueChanging(string value);
    partial void OnValueChanged();
    partial void OnIDLPLineCopyChanging(System.Nullable<int> value);
    partial void OnIDLPLineCopyChanged();
    partial void OnIDVarRuntimeCopyChanging(System.Nullable<int> value);
    partial void OnIDVarRuntimeCopyChanged();
    #endregion
		
		public LPVariable()
		{
			// Both references start empty, so both keys can be written directly on a new object.
			this._LPLine = default(EntityRef<LPLine>);
			this._VarRuntime = default(EntityRef<VarRuntime>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDLPLine", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDLPLine
		{
			get
			{
				return this._IDLPLine;
			}
			set
			{
				if ((this._IDLPLine != value))
				{
					// For example, writing IDLPLine 6 after an LPLine keyed 2 is assigned throws
					// ForeignKeyReferenceAlreadyHasValueException, so the key stays in agreement
					// with the reference.
					if (this._LPLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDLPLineChanging(value);
					this.SendPropertyChanging();
					this._IDLPLine = value;
					this.SendPropertyChanged("IDLPLine");
					this.OnIDLPLineChanged();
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
					// This setter is guarded the same way by the VarRuntime reference.
					if (this._VarRuntime.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDVarRuntimeChanging(value);
					this.SendPropertyChanging();
					this._IDVarRuntime = value;
					this.SendPropertyChanged("IDVarRuntime");
					this.OnIDVarRuntimeChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL, so Value needs a non-null string before insert.
		/// UpdateCheck.Never leaves this NText column out of the concurrency comparison on update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				if ((this._Value != value))
				{
					this.OnValueChanging(value);
					this.SendPropertyChanging();
					this._Value = value;
					this.SendPropertyChanged("Value");
					this.OnValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDLPLineCopy", DbType="Int")]
		public System.Nullable<int> IDLPLineCopy
		{
			get
			{
				return this._IDLPLineCopy;
			}
			set
			{
				// Nullable comparison treats null and a number as different values, so changing
				// null to 0 counts as a change and raises events.
				if ((this._IDLPLineCopy != value))
				{
					this.OnIDLPLineCopyChanging(value);
					this.SendPropertyChanging();
					this._IDLPLineCopy = value;
					this.SendPropertyChanged("IDLPLineCopy");
					this.OnIDLPLineCopyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDVarRuntimeCopy", DbType="Int")]
		public System.Nullable<int> IDVarRuntimeCopy
		{
			get
			{
				return this._IDVarRuntimeCopy;
			}
			set
			{
				if ((this._IDVarRuntimeCopy != value))
				{
					this.OnIDVarRuntimeCopyChanging(value);
					this.SendPropertyChanging();
					this._IDVarRuntimeCopy = value;
					this.SendPropertyChanged("IDVarRuntimeCopy");
					this.OnIDVarRuntimeCopyChanged();
				}
			}
		}
		
		/// <summary>
		/// Setting LPLine to null marks this row for deletion on submit. Deleting the line in the
		/// database cascades to this row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LPLine_LPVariable", Storage="_LPLine", ThisKey="IDLPLine", OtherKey="IDLPLine", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public LPLine LPLine
		{
			get
			{
				return this._LPLine.Entity;
			}
			set
			{
				LPLine previousValue = this._LPLine.Entity;
				// This also runs when the reference was never loaded or assigned, so a first
				// assignment of null still marks it as assigned.
				if (((previousValue != value) 
							|| (this._LPLine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LPLine.Entity = null;
						// This row leaves the old line's LPVariables, while the row's VarRuntime
						// link stays as it is.
						previousValue.LPVariables.Remove(this);
					}
					this._LPLine.Entity = value;
					if ((value != null))
					{
						value.LPVariables.Add(this);
						// The key is copied from the line, bypassing the IDLPLine setter. For
						// example, a line keyed 15 gives _IDLPLine 15.
						this._IDLPLine = value.IDLPLine;
					}
					else
					{
						this._IDLPLine = default(int);
					}
					this.SendPropertyChanged("LPLine");
				}
			}
		}
		
		/// <summary>
		/// This association has no DeleteOnNull. Setting VarRuntime to null keeps the row and
		/// resets IDVarRuntime to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VarRuntime_LPVariable", Storage="_VarRuntime", ThisKey="IDVarRuntime", OtherKey="IDVarRuntime", IsForeignKey=true)]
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
						this._VarRuntime.Entity = null;
						// This row is moved out of the old VarRuntime's LPVariables before joining
						// the new one.
						previousValue.LPVariables.Remove(this);
					}
					this._VarRuntime.Entity = value;
					if ((value != null))
					{
						value.LPVariables.Add(this);
						// The VarRuntime's key is copied directly, so the IDVarRuntime setter's
						// exception does not apply here.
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
	}
}
