/*
 * Maps one row of dbo.KpiResultThresholdConf for LINQ to SQL and turns a number into a color code
 * through two independent sets of five bands: one for diff values and one for change values. Four
 * nullable boundaries split each set. GetDiffColorInt and GetChangeColorInt scan those boundaries
 * in a fixed order and return the first band that matches. Every column setter works only on a
 * real change: it calls a partial hook, raises PropertyChanging, writes the field, raises
 * PropertyChanged and calls a second hook. The KpiResult association keeps the foreign key and the
 * parent's collection in step with the reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models {
	[global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.KpiResultThresholdConf")]
	public partial class KpiResultThresholdConf : INotifyPropertyChanging, INotifyPropertyChanged {
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// setting a property allocates no new event args.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// Identity primary key that the database assigns.
		/// </summary>
		private int _KpiResultThresholdConfId;
		/// <summary>
		/// Foreign key to KpiResult, written either through its own setter or by the KpiResult
		/// association setter.
		/// </summary>
		private int _KpiResultId;
		/// <summary>
		/// Diff color set: band colors T1..T5 sit between boundaries T12, T23, T34 and T45, so
		/// boundary Tnm divides band n from band n+1.
		/// </summary>
		private System.Nullable<int> _T1DiffColor;
		private System.Nullable<decimal> _T12DiffValue;
		private System.Nullable<int> _T2DiffColor;
		private System.Nullable<decimal> _T23DiffValue;
		private System.Nullable<int> _T3DiffColor;
		private System.Nullable<decimal> _T34DiffValue;
		private System.Nullable<int> _T4DiffColor;
		private System.Nullable<decimal> _T45DiffValue;
		private System.Nullable<int> _T5DiffColor;
		/// <summary>
		/// Change color set, with the same layout as the diff set but compared by
		/// GetChangeColorInt.
		/// </summary>
		private System.Nullable<int> _T1ChangeColor;
		private System.Nullable<decimal> _T12ChangeValue;
		private System.Nullable<int> _T2ChangeColor;
		private System.Nullable<decimal> _T23ChangeValue;
		private System.Nullable<int> _T3ChangeColor;
		private System.Nullable<decimal> _T34ChangeValue;
		private System.Nullable<int> _T4ChangeColor;
		private System.Nullable<decimal> _T45ChangeValue;
		private System.Nullable<int> _T5ChangeColor;
		/// <summary>
		/// Holds the related KpiResult; the default value counts as neither loaded nor assigned
		/// until the association is read or set.
		/// </summary>
		private EntityRef<KpiResult> _KpiResult;
    #region Extensibility Method Definitions
		/// <summary>
		/// A partial method left without a body is dropped together with every call to it, so these
		/// hooks cost nothing until a body is given.
		/// </summary>
		partial void OnCreated();
		partial void OnKpiResultThresholdConfIdChanging(int value);
		partial void OnKpiResultThresholdConfIdChanged();
		partial void OnKpiResultIdChanging(int value);
		partial void OnKpiResultIdChanged();
		partial void OnT1DiffColorChanging(System.Nullable<int> value);
		partial void OnT1DiffColorChanged();
		partial void OnT12DiffValueChanging(System.Nullable<decimal> value);
		partial void OnT12DiffValueChanged();
		partial void OnT2DiffColorChanging(System.Nullable<int> value);
		partial void OnT2DiffColorChanged();
		partial void OnT23DiffValueChanging(System.Nullable<decimal> value);
		partial void OnT23DiffValueChanged();
		partial void OnT3DiffColorChanging(System.Nullable<int> value);
		partial void OnT3DiffColorChanged();
		partial void OnT34DiffValueChanging(System.Nullable<decimal> value);
		partial void OnT34DiffValueChanged();
		partial void OnT4DiffColorChanging(System.Nullable<int> value);
		partial void OnT4DiffColorChanged();
		partial void OnT45DiffValueChanging(System.Nullable<decimal> value);
		partial void OnT45DiffValueChanged();
		partial void OnT5DiffColorChanging(System.Nullable<int> value);
		partial void OnT5DiffColorChanged();
		partial void OnT1ChangeColorChanging(System.Nullable<int> value);
		partial void OnT1ChangeColorChanged();
		partial void OnT12ChangeValueChanging(System.Nullable<decimal> value);
		partial void OnT12ChangeValueChanged();
		partial void OnT2ChangeColorChanging(System.Nullable<int> value);
		partial void OnT2ChangeColorChanged();
		partial void OnT23ChangeValueChanging(System.Nullable<decimal> value);
		partial void OnT23ChangeValueChanged();
		partial void OnT3ChangeColorChanging(System.Nullable<int> value);
		partial void OnT3ChangeColorChanged();
		partial void OnT34ChangeValueChanging(System.Nullable<decimal> value);
		partial void OnT34ChangeValueChanged();
		partial void OnT4ChangeColorChanging(System.Nullable<int> value);
		partial void OnT4ChangeColorChanged();
		partial void OnT45ChangeValueChanging(System.Nullable<decimal> value);
		partial void OnT45ChangeValueChanged();
		partial void OnT5ChangeColorChanging(System.Nullable<int> value);
		partial void OnT5ChangeColorChanged();
    #endregion

    #region Threshold colors
        /// <summary>
        /// Checks the boundaries in the order T12, T23, T34, T45, skips any that are null, and
        /// returns the color of the first band whose boundary is at or above diffValue. The result
        /// can be null when that band's color is null. Example: with T12=0, T23=5, T34=10 and
        /// T45=20, a diff of 3 fails 0 and passes 5, giving T2DiffColor; a diff of 5 also gives
        /// T2DiffColor, because the test is inclusive; a diff of 25 passes no boundary and falls to
        /// T5DiffColor. Boundaries are not checked for ascending order, so the earliest set one
        /// that matches wins.
        /// </summary>
        public int? GetDiffColorInt(decimal diffValue)
        {
                    if(T12DiffValue != null)
                    {
                        if(diffValue <= (decimal)T12DiffValue)
                        {
                            return T1DiffColor;
                        }
                    }

                    if(T23DiffValue != null)
                    {
                        if(diffValue <= (decimal)T23DiffValue)
                        {
                            return T2DiffColor;
                        }
                    }

                    if(T34DiffValue != null)
                    {
                        if(diffValue <= (decimal)T34DiffValue)
                        {
                            return T3DiffColor;
                        }
                    }

                    // Only this last boundary has an else branch, so band 5 is reachable only when
                    // T45DiffValue is set.
                    if(T45DiffValue != null)
                    {
                        if(diffValue <= (decimal)T45DiffValue)
                        {
                            return T4DiffColor;
                        }
                        else
                        {
                            return T5DiffColor;
                        }
                    }

                    // Reached when T45DiffValue is null and diffValue is above every boundary that
                    // is set, or when no boundary is set at all.
                    return null;
            
        }

        /// <summary>
        /// Follows the same rules as GetDiffColorInt, applied to the change columns. Example: with
        /// T12=-10, T23 null, T34=0 and T45=10, a change of -10 gives T1ChangeColor because the
        /// test is inclusive. A change of -5 skips T23, meets T34 and gives T3ChangeColor. A change
        /// of 15 exceeds T45 and gives T5ChangeColor.
        /// </summary>
        public int? GetChangeColorInt(decimal changeValue)
        { 
                    if(T12ChangeValue != null)
                    {
                        if(changeValue <= (decimal)T12ChangeValue)
                        {
                            return T1ChangeColor;

                        }
                    }

                    if(T23ChangeValue != null)
                    {
                        if(changeValue <= (decimal)T23ChangeValue)
                        {
                            return T2ChangeColor;
                        }
                    }

                    if(T34ChangeValue != null)
                    {   
                        if(changeValue <= (decimal)T34ChangeValue)
                        {
                            return T3ChangeColor;
                        }
                    }

                    if(T45ChangeValue != null)
                    {
                        if(changeValue <= (decimal)T45ChangeValue)
                        {
                            return T4ChangeColor;
                        }
                        else
                        {
                            return T5ChangeColor;
                        }
                    }
                    // With T45ChangeValue null, any value above every set boundary returns null
                    // rather than a band-5 color.
                    return null;
        }
    
    #endregion

		/// <summary>
		/// Starts the association as unloaded so that the first assignment to KpiResult always runs
		/// its body, then calls the OnCreated hook.
		/// </summary>
		public KpiResultThresholdConf() {
			this._KpiResult = default(EntityRef<KpiResult>);
			OnCreated();
		}

		/// <summary>
		/// AutoSync.OnInsert reads the database-generated identity back into this property after an
		/// insert, which replaces the zero value held before then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KpiResultThresholdConfId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int KpiResultThresholdConfId {
			get {
				return this._KpiResultThresholdConfId;
			}
			set {
				// Assigning the current value again raises no events and calls no hooks.
				if ((this._KpiResultThresholdConfId != value)) {
					// PropertyChanging fires before the field is written, so a change tracker
					// listening to it sees the row still unchanged. PropertyChanged follows the
					// write and carries the property name.
					this.OnKpiResultThresholdConfIdChanging(value);
					this.SendPropertyChanging();
					this._KpiResultThresholdConfId = value;
					this.SendPropertyChanged("KpiResultThresholdConfId");
					this.OnKpiResultThresholdConfIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KpiResultId", DbType="Int NOT NULL")]
		public int KpiResultId {
			get {
				return this._KpiResultId;
			}
			set {
				if ((this._KpiResultId != value)) {
					// Once the association is loaded or assigned, the key can no longer be set
					// directly, and this throws. Change the KpiResult property instead, which sets
					// the key field itself.
					if (this._KpiResult.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnKpiResultIdChanging(value);
					this.SendPropertyChanging();
					this._KpiResultId = value;
					this.SendPropertyChanged("KpiResultId");
					this.OnKpiResultIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T1DiffColor", DbType="Int")]
		public System.Nullable<int> T1DiffColor {
			get {
				return this._T1DiffColor;
			}
			set {
				// Lifted nullable comparison: null against a number counts as a change, and null
				// against null does not.
				if ((this._T1DiffColor != value)) {
					this.OnT1DiffColorChanging(value);
					this.SendPropertyChanging();
					this._T1DiffColor = value;
					this.SendPropertyChanged("T1DiffColor");
					this.OnT1DiffColorChanged();
				}
			}
		}
		
		/// <summary>
		/// Boundary column declared as Decimal(14,4) in the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T12DiffValue", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> T12DiffValue {
			get {
				return this._T12DiffValue;
			}
			set {
				if ((this._T12DiffValue != value)) {
					this.OnT12DiffValueChanging(value);
					this.SendPropertyChanging();
					this._T12DiffValue = value;
					this.SendPropertyChanged("T12DiffValue");
					this.OnT12DiffValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T2DiffColor", DbType="Int")]
		public System.Nullable<int> T2DiffColor {
			get {
				return this._T2DiffColor;
			}
			set {
				if ((this._T2DiffColor != value)) {
					this.OnT2DiffColorChanging(value);
					this.SendPropertyChanging();
					this._T2DiffColor = value;
					this.SendPropertyChanged("T2DiffColor");
					this.OnT2DiffColorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T23DiffValue", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> T23DiffValue {
			get {
				return this._T23DiffValue;
			}
			set {
				if ((this._T23DiffValue != value)) {
					this.OnT23DiffValueChanging(value);
					this.SendPropertyChanging();
					this._T23DiffValue = value;
					this.SendPropertyChanged("T23DiffValue");
					this.OnT23DiffValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T3DiffColor", DbType="Int")]
		public System.Nullable<int> T3DiffColor {
			get {
				return this._T3DiffColor;
			}
			set {
				if ((this._T3DiffColor != value)) {
					this.OnT3DiffColorChanging(value);
					this.SendPropertyChanging();
					this._T3DiffColor = value;
					this.SendPropertyChanged("T3DiffColor");
					this.OnT3DiffColorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T34DiffValue", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> T34DiffValue {
			get {
				return this._T34DiffValue;
			}
			set {
				if ((this._T34DiffValue != value)) {
					this.OnT34DiffValueChanging(value);
					this.SendPropertyChanging();
					this._T34DiffValue = value;
					this.SendPropertyChanged("T34DiffValue");
					this.OnT34DiffValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T4DiffColor", DbType="Int")]
		public System.Nullable<int> T4DiffColor {
			get {
				return this._T4DiffColor;
			}
			set {
				if ((this._T4DiffColor != value)) {
					this.OnT4DiffColorChanging(value);
					this.SendPropertyChanging();
					this._T4DiffColor = value;
					this.SendPropertyChanged("T4DiffColor");
					this.OnT4DiffColorChanged();
				}
			}
		}
		
		/// <summary>
		/// Last diff boundary; leaving it null turns off band 5, so values above the other
		/// boundaries get null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T45DiffValue", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> T45DiffValue {
			get {
				return this._T45DiffValue;
			}
			set {
				if ((this._T45DiffValue != value)) {
					this.OnT45DiffValueChanging(value);
					this.SendPropertyChanging();
					this._T45DiffValue = value;
					this.SendPropertyChanged("T45DiffValue");
					this.OnT45DiffValueChanged();
				}
			}
		}
		
		/// <summary>
		/// Diff color returned only for values strictly above T45DiffValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T5DiffColor", DbType="Int")]
		public System.Nullable<int> T5DiffColor {
			get {
				return this._T5DiffColor;
			}
			set {
				if ((this._T5DiffColor != value)) {
					this.OnT5DiffColorChanging(value);
					this.SendPropertyChanging();
					this._T5DiffColor = value;
					this.SendPropertyChanged("T5DiffColor");
					this.OnT5DiffColorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T1ChangeColor", DbType="Int")]
		public System.Nullable<int> T1ChangeColor {
			get {
				return this._T1ChangeColor;
			}
			set {
				if ((this._T1ChangeColor != value)) {
					this.OnT1ChangeColorChanging(value);
					this.SendPropertyChanging();
					this._T1ChangeColor = value;
					this.SendPropertyChanged("T1ChangeColor");
					this.OnT1ChangeColorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T12ChangeValue", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> T12ChangeValue {
			get {
				return this._T12ChangeValue;
			}
			set {
				if ((this._T12ChangeValue != value)) {
					this.OnT12ChangeValueChanging(value);
					this.SendPropertyChanging();
					this._T12ChangeValue = value;
					this.SendPropertyChanged("T12ChangeValue");
					this.OnT12ChangeValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T2ChangeColor", DbType="Int")]
		public System.Nullable<int> T2ChangeColor {
			get {
				return this._T2ChangeColor;
			}
			set {
				if ((this._T2ChangeColor != value)) {
					this.OnT2ChangeColorChanging(value);
					this.SendPropertyChanging();
					this._T2ChangeColor = value;
					this.SendPropertyChanged("T2ChangeColor");
					this.OnT2ChangeColorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T23ChangeValue", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> T23ChangeValue {
			get {
				return this._T23ChangeValue;
			}
			set {
				if ((this._T23ChangeValue != value)) {
					this.OnT23ChangeValueChanging(value);
					this.SendPropertyChanging();
					this._T23ChangeValue = value;
					this.SendPropertyChanged("T23ChangeValue");
					this.OnT23ChangeValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T3ChangeColor", DbType="Int")]
		public System.Nullable<int> T3ChangeColor {
			get {
				return this._T3ChangeColor;
			}
			set {
				if ((this._T3ChangeColor != value)) {
					this.OnT3ChangeColorChanging(value);
					this.SendPropertyChanging();
					this._T3ChangeColor = value;
					this.SendPropertyChanged("T3ChangeColor");
					this.OnT3ChangeColorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T34ChangeValue", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> T34ChangeValue {
			get {
				return this._T34ChangeValue;
			}
			set {
				if ((this._T34ChangeValue != value)) {
					this.OnT34ChangeValueChanging(value);
					this.SendPropertyChanging();
					this._T34ChangeValue = value;
					this.SendPropertyChanged("T34ChangeValue");
					this.OnT34ChangeValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T4ChangeColor", DbType="Int")]
		public System.Nullable<int> T4ChangeColor {
			get {
				return this._T4ChangeColor;
			}
			set {
				if ((this._T4ChangeColor != value)) {
					this.OnT4ChangeColorChanging(value);
					this.SendPropertyChanging();
					this._T4ChangeColor = value;
					this.SendPropertyChanged("T4ChangeColor");
					this.OnT4ChangeColorChanged();
				}
			}
		}
		
		/// <summary>
		/// Last change boundary; leaving it null turns off band 5 for change values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T45ChangeValue", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> T45ChangeValue {
			get {
				return this._T45ChangeValue;
			}
			set {
				if ((this._T45ChangeValue != value)) {
					this.OnT45ChangeValueChanging(value);
					this.SendPropertyChanging();
					this._T45ChangeValue = value;
					this.SendPropertyChanged("T45ChangeValue");
					this.OnT45ChangeValueChanged();
				}
			}
		}
		
		/// <summary>
		/// Change color returned only for values strictly above T45ChangeValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T5ChangeColor", DbType="Int")]
		public System.Nullable<int> T5ChangeColor {
			get {
				return this._T5ChangeColor;
			}
			set {
				if ((this._T5ChangeColor != value)) {
					this.OnT5ChangeColorChanging(value);
					this.SendPropertyChanging();
					this._T5ChangeColor = value;
					this.SendPropertyChanged("T5ChangeColor");
					this.OnT5ChangeColorChanged();
				}
			}
		}
		
		/// <summary>
		/// Links to the parent KpiResult by KpiResultId. DeleteOnNull makes LINQ to SQL delete this
		/// row on submit when the reference is set to null. CASCADE is the rule declared for
		/// deleting the parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="KpiResult_KpiResultThresholdConf", Storage="_KpiResult", ThisKey="KpiResultId", OtherKey="KpiResultId", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public KpiResult KpiResult {
			get {
				return this._KpiResult.Entity;
			}
			set {
				KpiResult previousValue = this._KpiResult.Entity;
				// The second test lets the first assignment run even when the value equals the
				// current one, for example null onto an association never loaded.
				if (((previousValue != value) 
							|| (this._KpiResult.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// The reference is cleared before removal from the old parent's
						// collection. If that removal sets this property back to null, the guard
						// above then sees no change and does not run again.
						this._KpiResult.Entity = null;
						previousValue.KpiResultThresholdConfs.Remove(this);
					}
					this._KpiResult.Entity = value;
					if ((value != null)) {
						// The new parent's collection gains this row. Its key is copied straight
						// into the field, because the KpiResultId setter would throw now that the
						// association is assigned.
						value.KpiResultThresholdConfs.Add(this);
						this._KpiResultId = value.KpiResultId;
					}
					else {
						// With no parent, the key falls back to 0.
						this._KpiResultId = default(int);
					}
					// Only the KpiResult name is announced, even though the key field may have
					// changed as well.
					this.SendPropertyChanged("KpiResult");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging only if a handler is attached, always with the shared empty-name
		/// args; subclasses may override.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates fresh event args for each call so that handlers receive the name of the property
		/// that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
