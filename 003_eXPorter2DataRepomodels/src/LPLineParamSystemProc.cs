/*
 * Maps a row of dbo.LPLineParamSystemProc that joins one LPLine to one Process. IDLPLine is the
 * primary key and links one-to-one to LPLine, while IDProcess is a plain foreign key; many rows
 * may share one Process. Scalar setters follow the same sequence: equality check, Changing hook,
 * PropertyChanging, store, PropertyChanged, Changed hook. Each foreign-key setter throws once its
 * reference is loaded or assigned. The two reference setters keep the other side in step: the
 * LPLine side through a single back-reference, the Process side through its LPLineParamSystemProcs
 * collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LPLineParamSystemProc")]
	public partial class LPLineParamSystemProc : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDLPLine;
		
		private int _IDProcess;
		
		private EntityRef<LPLine> _LPLine;
		
		/// <summary>
		/// A reference that is loaded or assigned makes the IDProcess setter throw. In that state
		/// IDProcess can change only by assigning Process.
		/// </summary>
		private EntityRef<Process> _Process;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDLPLineChanging(int value);
    partial void OnIDLPLineChanged();
    partial void OnIDProcessChanging(int value);
    partial void OnIDProcessChanged();
    #endregion
		
		public LPLineParamSystemProc()
		{
			// Both references start empty, so both keys can be set directly on a new object.
			this._LPLine = default(EntityRef<LPLine>);
			this._Process = default(EntityRef<Process>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDProcess", DbType="Int NOT NULL")]
		public int IDProcess
		{
			get
			{
				return this._IDProcess;
			}
			set
			{
				if ((this._IDProcess != value))
				{
					// For example, writing IDProcess 9 after a Process keyed 4 is loaded throws
					// ForeignKeyReferenceAlreadyHasValueException rather than leaving 9 beside a
					// Process keyed 4.
					if (this._Process.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDProcessChanging(value);
					this.SendPropertyChanging();
					this._IDProcess = value;
					this.SendPropertyChanged("IDProcess");
					this.OnIDProcessChanged();
				}
			}
		}
		
		/// <summary>
		/// Setting LPLine to null marks this row for deletion on submit, and deleting the LPLine
		/// row cascades to it.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LPLine_LPLineParamSystemProc", Storage="_LPLine", ThisKey="IDLPLine", OtherKey="IDLPLine", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public LPLine LPLine
		{
			get
			{
				return this._LPLine.Entity;
			}
			set
			{
				LPLine previousValue = this._LPLine.Entity;
				if (((previousValue != value) 
							|| (this._LPLine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LPLine.Entity = null;
						// LPLine holds a single reference to this object, so it is cleared rather
						// than removed from a list.
						previousValue.LPLineParamSystemProc = null;
					}
					this._LPLine.Entity = value;
					if ((value != null))
					{
						value.LPLineParamSystemProc = this;
						// The key is copied without going through the IDLPLine setter, so no
						// exception can arise here.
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
		/// This association has no DeleteOnNull. Setting Process to null therefore keeps the row
		/// and resets IDProcess to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Process_LPLineParamSystemProc", Storage="_Process", ThisKey="IDProcess", OtherKey="IDProcess", IsForeignKey=true)]
		public Process Process
		{
			get
			{
				return this._Process.Entity;
			}
			set
			{
				Process previousValue = this._Process.Entity;
				if (((previousValue != value) 
							|| (this._Process.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Process.Entity = null;
						// Removing this object from the old Process's collection keeps that list
						// from still showing this row after it moves.
						previousValue.LPLineParamSystemProcs.Remove(this);
					}
					this._Process.Entity = value;
					if ((value != null))
					{
						// Adding to the new Process's collection before copying the key keeps both
						// sides linked. For example, a Process with IDProcess 12 yields _IDProcess
						// 12.
						value.LPLineParamSystemProcs.Add(this);
						this._IDProcess = value.IDProcess;
					}
					else
					{
						this._IDProcess = default(int);
					}
					this.SendPropertyChanged("Process");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// The shared empty-name arguments tell listeners that something is changing,
				// without saying which property.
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
