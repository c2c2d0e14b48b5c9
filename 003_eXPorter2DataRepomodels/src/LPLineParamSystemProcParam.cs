/*
 * Maps a row of dbo.LPLineParamSystemProcParams, a value stored against an LPLine at a given
 * Sequence. IDLPLine and Sequence together form the primary key, so one line can hold many rows,
 * each with a different Sequence. The LPLine setter keeps this object in the line's
 * LPLineParamSystemProcParams collection, and IDLPLine follows that line once the reference is
 * loaded or assigned. Scalar setters run the equality check, Changing hook, PropertyChanging,
 * store, PropertyChanged and Changed hook in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LPLineParamSystemProcParams")]
	public partial class LPLineParamSystemProcParam : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDLPLine;
		
		private int _Sequence;
		
		/// <summary>
		/// The column is NOT NULL, so ParamValue must be set before the row is inserted. A new
		/// object holds null here.
		/// </summary>
		private string _ParamValue;
		
		private EntityRef<LPLine> _LPLine;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDLPLineChanging(int value);
    partial void OnIDLPLineChanged();
    partial void OnSequenceChanging(int value);
    partial void OnSequenceChanged();
    partial void OnParamValueChanging(string value);
    partial void OnParamValueChanged();
    #endregion
		
		public LPLineParamSystemProcParam()
		{
			this._LPLine = default(EntityRef<LPLine>);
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
					// Once LPLine is present, the key must change through LPLine; a direct write
					// throws ForeignKeyReferenceAlreadyHasValueException.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sequence", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Sequence
		{
			get
			{
				return this._Sequence;
			}
			set
			{
				// Sequence is not a foreign key, so unlike IDLPLine it can be changed even while
				// LPLine is loaded.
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
		/// UpdateCheck.Never leaves this NText column out of the optimistic concurrency comparison
		/// when the row is updated.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParamValue", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string ParamValue
		{
			get
			{
				return this._ParamValue;
			}
			set
			{
				// Strings compare by value here, so assigning an equal text in a new string
				// instance raises no events.
				if ((this._ParamValue != value))
				{
					this.OnParamValueChanging(value);
					this.SendPropertyChanging();
					this._ParamValue = value;
					this.SendPropertyChanged("ParamValue");
					this.OnParamValueChanged();
				}
			}
		}
		/// <summary>
		/// Setting LPLine to null marks this row for deletion on submit. Deleting the line in the
		/// database cascades to its rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LPLine_LPLineParamSystemProcParam", Storage="_LPLine", ThisKey="IDLPLine", OtherKey="IDLPLine", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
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
						// This row leaves the old line's collection, while the line's other params
						// stay where they are.
						previousValue.LPLineParamSystemProcParams.Remove(this);
					}
					this._LPLine.Entity = value;
					if ((value != null))
					{
						value.LPLineParamSystemProcParams.Add(this);
						this._IDLPLine = value.IDLPLine;
					}
					else
					{
						// Setting LPLine to null resets the key to 0.
						this._IDLPLine = default(int);
					}
					this.SendPropertyChanged("LPLine");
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
