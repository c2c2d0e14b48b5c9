/*
 * Maps the dbo.KpiThresholdConf row through LINQ to SQL and holds two separate five-band colour
 * schemes, one for diff values and one for change values, each made of four nullable decimal
 * boundaries and five nullable int colours. Rows are built from a form view model by Create or
 * from another row by CreateCopy, compared on those eighteen band fields by IsSameAs, and queried
 * by GetDiffColorInt and GetChangeColorInt to pick the colour for a number. Every column setter
 * raises PropertyChanging before and PropertyChanged after storing a new value. The Kpi
 * association setter keeps KpiId and the parent's KpiThresholdConfs collection in step, and KpiId
 * can no longer be set directly once a Kpi is loaded or assigned.
 */
namespace eXPorter2DataRepo.models
{
    using eXPorter2Common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;

    [Table(Name = "dbo.KpiThresholdConf")]
    public class KpiThresholdConf : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is reused for every PropertyChanging
        /// raise, so that event never says which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Primary key filled in by the database's IDENTITY column, not by the caller.
        /// </summary>
        private int _KpiThresholdConfId;
        /// <summary>
        /// Foreign key to the owning Kpi; the Kpi setter writes this field directly rather than
        /// going through the KpiId setter.
        /// </summary>
        private int _KpiId;
        /// <summary>
        /// Diff scheme: the TnDiffColor fields hold five band colours as ints, and each
        /// TnmDiffValue holds the inclusive upper bound that GetDiffColorInt uses to choose band n
        /// over band m; a null bound is skipped.
        /// </summary>
        private int? _T1DiffColor;
        private decimal? _T12DiffValue;
        private int? _T2DiffColor;
        private decimal? _T23DiffValue;
        private int? _T3DiffColor;
        private decimal? _T34DiffValue;
        private int? _T4DiffColor;
        private decimal? _T45DiffValue;
        private int? _T5DiffColor;
        /// <summary>
        /// Change scheme with the same layout and null handling, read by GetChangeColorInt.
        /// </summary>
        private int? _T1ChangeColor;
        private decimal? _T12ChangeValue;
        private int? _T2ChangeColor;
        private decimal? _T23ChangeValue;
        private int? _T3ChangeColor;
        private decimal? _T34ChangeValue;
        private int? _T4ChangeColor;
        private decimal? _T45ChangeValue;
        private int? _T5ChangeColor;

        /// <summary>
        /// Holds the parent Kpi; HasLoadedOrAssignedValue on it decides whether KpiId may still be
        /// set directly.
        /// </summary>
        private EntityRef<Kpi> _Kpi;

        /// <summary>
        /// Copies only the eighteen band fields, so KpiThresholdConfId, KpiId and Kpi stay at their
        /// defaults and the copy is a new, unattached row until a Kpi is assigned. A null src
        /// throws NullReferenceException.
        /// </summary>
        public static KpiThresholdConf CreateCopy(KpiThresholdConf src)
        {
            var c = new KpiThresholdConf
            {
                T1ChangeColor = src.T1ChangeColor,
                T2ChangeColor = src.T2ChangeColor,
                T3ChangeColor = src.T3ChangeColor,
                T4ChangeColor = src.T4ChangeColor,
                T5ChangeColor = src.T5ChangeColor,

                T12ChangeValue = src.T12ChangeValue,
                T23ChangeValue = src.T23ChangeValue,
                T34ChangeValue = src.T34ChangeValue,
                T45ChangeValue = src.T45ChangeValue,

                T1DiffColor = src.T1DiffColor,
                T2DiffColor = src.T2DiffColor,
                T3DiffColor = src.T3DiffColor,
                T4DiffColor = src.T4DiffColor,
                T5DiffColor = src.T5DiffColor,

                T12DiffValue = src.T12DiffValue,
                T23DiffValue = src.T23DiffValue,
                T34DiffValue = src.T34DiffValue,
                T45DiffValue = src.T45DiffValue,
            };
            return c;
        }

        /// <summary>
        /// Maps the view model's colour and boundary fields onto the band fields, turning each
        /// colour into an int with ToArgb. The key and Kpi are left unset, just as in CreateCopy.
        /// </summary>
        public static KpiThresholdConf Create(KpiEditThresholdsDefFVM fvm)
        {
            var c = new KpiThresholdConf
            {
                T1ChangeColor = fvm.thChColor1.ToArgb(),
                T2ChangeColor = fvm.thChColor2.ToArgb(),
                T3ChangeColor = fvm.thChColor3.ToArgb(),
                T4ChangeColor = fvm.thChColor4.ToArgb(),
                T5ChangeColor = fvm.thChColor5.ToArgb(),

                T12ChangeValue = fvm.thChValue_1_2,
                T23ChangeValue = fvm.thChValue_2_3,
                T34ChangeValue = fvm.thChValue_3_4,
                T45ChangeValue = fvm.thChValue_4_5,

                T1DiffColor = fvm.thDiColor1.ToArgb(),
                T2DiffColor = fvm.thDiColor2.ToArgb(),
                T3DiffColor = fvm.thDiColor3.ToArgb(),
                T4DiffColor = fvm.thDiColor4.ToArgb(),
                T5DiffColor = fvm.thDiColor5.ToArgb(),

                T12DiffValue = fvm.thDiValue_1_2,
                T23DiffValue = fvm.thDiValue_2_3,
                T34DiffValue = fvm.thDiValue_3_4,
                T45DiffValue = fvm.thDiValue_4_5,
            };
            return c;
        }

        /// <summary>
        /// True only when all eighteen band fields match; the key and KpiId are ignored, so a copy
        /// made by CreateCopy compares equal to its source. Nullable comparison treats two nulls as
        /// equal and null against any value as unequal, and decimal equality ignores scale, so 1.0
        /// matches 1.00. A null conf throws NullReferenceException.
        /// </summary>
        public bool IsSameAs(KpiThresholdConf conf)
        {
            return (
                    T1ChangeColor == conf.T1ChangeColor &&
                    T2ChangeColor == conf.T2ChangeColor &&
                    T3ChangeColor == conf.T3ChangeColor &&
                    T4ChangeColor == conf.T4ChangeColor &&
                    T5ChangeColor == conf.T5ChangeColor &&
                    T12ChangeValue == conf.T12ChangeValue &&
                    T23ChangeValue == conf.T23ChangeValue &&
                    T34ChangeValue == conf.T34ChangeValue &&
                    T45ChangeValue == conf.T45ChangeValue &&

                    T1DiffColor == conf.T1DiffColor &&
                    T2DiffColor == conf.T2DiffColor &&
                    T3DiffColor == conf.T3DiffColor &&
                    T4DiffColor == conf.T4DiffColor &&
                    T5DiffColor == conf.T5DiffColor &&
                    T12DiffValue == conf.T12DiffValue &&
                    T23DiffValue == conf.T23DiffValue &&
                    T34DiffValue == conf.T34DiffValue &&
                    T45DiffValue == conf.T45DiffValue
                );
        }

        /// <summary>
        /// Tests the bounds from band 1 upwards and returns the colour of the first band whose
        /// bound is greater than or equal to diffValue. With bounds 10, 20, 30 and 40, the value 10
        /// gives T1 because the bounds are inclusive, 25 gives T3 and 41 gives T5. A null bound is
        /// passed over and does not end the search. Whether the bounds ascend is never checked, so
        /// the first bound that matches wins. The colour returned can itself be null.
        /// </summary>
        public int? GetDiffColorInt(Decimal diffValue)
        {
            if (T12DiffValue != null)
                if (diffValue <= T12DiffValue.Value)
                    return T1DiffColor;
            if (T23DiffValue != null)
                if (diffValue <= T23DiffValue.Value)
                    return T2DiffColor;
            if (T34DiffValue != null)
                if (diffValue <= T34DiffValue.Value)
                    return T3DiffColor;
            // The else belongs to the inner if, so T5DiffColor is returned only when T45DiffValue
            // is set and the value lies above it.
            if (T45DiffValue != null)
                if (diffValue <= T45DiffValue.Value)
                    return T4DiffColor;
                else
                    return T5DiffColor;
            // Reached only when T45DiffValue is null and no earlier bound matched; with bounds 10,
            // 20, 30 and null, the value 41 returns null rather than T5DiffColor.
            return null;
        }

        /// <summary>
        /// Follows the same rule as GetDiffColorInt on the change fields: the first inclusive bound
        /// that matches picks the band, null bounds are skipped, values above a set T45ChangeValue
        /// get T5ChangeColor, and values above every bound return null when T45ChangeValue is null.
        /// </summary>
        public int? GetChangeColorInt(Decimal changeValue)
        {
            if (T12ChangeValue != null)
                if (changeValue <= T12ChangeValue.Value)
                    return T1ChangeColor;
            if (T23ChangeValue != null)
                if (changeValue <= T23ChangeValue.Value)
                    return T2ChangeColor;
            if (T34ChangeValue != null)
                if (changeValue <= T34ChangeValue.Value)
                    return T3ChangeColor;
            // As in the diff method, this else pairs with the inner if, so T5ChangeColor depends
            // on T45ChangeValue being set.
            if (T45ChangeValue != null)
                if (changeValue <= T45ChangeValue.Value)
                    return T4ChangeColor;
                else
                    return T5ChangeColor;
            return null;
        }

        /// <summary>
        /// The default EntityRef has neither a loaded nor an assigned Kpi, so a new row may still
        /// have KpiId set directly.
        /// </summary>
        public KpiThresholdConf()
        {
            this._Kpi = default(EntityRef<Kpi>);
        }

        /// <summary>
        /// AutoSync.OnInsert makes LINQ to SQL read the generated identity back into this property
        /// after the row is inserted.
        /// </summary>
        [Column(Storage = "_KpiThresholdConfId", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int KpiThresholdConfId
        {
            get
            {
                return this._KpiThresholdConfId;
            }
            set
            {
                // When the new value equals the current one, no event is raised and the change
                // tracker sees no edit.
                if ((this._KpiThresholdConfId != value))
                {
                    this.SendPropertyChanging();
                    this._KpiThresholdConfId = value;
                    this.SendPropertyChanged("KpiThresholdConfId");
                }
            }
        }

        [Column(Storage = "_KpiId", DbType = "Int NOT NULL")]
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
                    // Once a Kpi has been loaded or assigned, a different KpiId throws
                    // ForeignKeyReferenceAlreadyHasValueException, and the link must be changed
                    // through the Kpi property instead. Setting the same value does not throw
                    // because this check sits inside the inequality test.
                    if (this._Kpi.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._KpiId = value;
                    this.SendPropertyChanged("KpiId");
                }
            }
        }

        [Column(Storage = "_T1DiffColor", DbType = "Int")]
        public int? T1DiffColor
        {
            get
            {
                return this._T1DiffColor;
            }
            set
            {
                // Nullable comparison: null to null raises nothing, while null to 0 or 0 to null
                // counts as a change.
                if ((this._T1DiffColor != value))
                {
                    this.SendPropertyChanging();
                    this._T1DiffColor = value;
                    this.SendPropertyChanged("T1DiffColor");
                }
            }
        }

        /// <summary>
        /// The Decimal(14,4) column holds up to 14 digits, 4 of them after the point; every
        /// boundary property uses this same type.
        /// </summary>
        [Column(Storage = "_T12DiffValue", DbType = "Decimal(14,4)")]
        public decimal? T12DiffValue
        {
            get
            {
                return this._T12DiffValue;
            }
            set
            {
                if ((this._T12DiffValue != value))
                {
                    this.SendPropertyChanging();
                    this._T12DiffValue = value;
                    this.SendPropertyChanged("T12DiffValue");
                }
            }
        }

        [Column(Storage = "_T2DiffColor", DbType = "Int")]
        public int? T2DiffColor
        {
            get
            {
                return this._T2DiffColor;
            }
            set
            {
                if ((this._T2DiffColor != value))
                {
                    this.SendPropertyChanging();
                    this._T2DiffColor = value;
                    this.SendPropertyChanged("T2DiffColor");
                }
            }
        }

        [Column(Storage = "_T23DiffValue", DbType = "Decimal(14,4)")]
        public decimal? T23DiffValue
        {
            get
            {
                return this._T23DiffValue;
            }
            set
            {
                if ((this._T23DiffValue != value))
                {
                    this.SendPropertyChanging();
                    this._T23DiffValue = value;
                    this.SendPropertyChanged("T23DiffValue");
                }
            }
        }

        [Column(Storage = "_T3DiffColor", DbType = "Int")]
        public int? T3DiffColor
        {
            get
            {
                return this._T3DiffColor;
            }
            set
            {
                if ((this._T3DiffColor != value))
                {
                    this.SendPropertyChanging();
                    this._T3DiffColor = value;
                    this.SendPropertyChanged("T3DiffColor");
                }
            }
        }

        [Column(Storage = "_T34DiffValue", DbType = "Decimal(14,4)")]
        public decimal? T34DiffValue
        {
            get
            {
                return this._T34DiffValue;
            }
            set
            {
                if ((this._T34DiffValue != value))
                {
                    this.SendPropertyChanging();
                    this._T34DiffValue = value;
                    this.SendPropertyChanged("T34DiffValue");
                }
            }
        }

        [Column(Storage = "_T4DiffColor", DbType = "Int")]
        public int? T4DiffColor
        {
            get
            {
                return this._T4DiffColor;
            }
            set
            {
                if ((this._T4DiffColor != value))
                {
                    this.SendPropertyChanging();
                    this._T4DiffColor = value;
                    this.SendPropertyChanged("T4DiffColor");
                }
            }
        }

        [Column(Storage = "_T45DiffValue", DbType = "Decimal(14,4)")]
        public decimal? T45DiffValue
        {
            get
            {
                return this._T45DiffValue;
            }
            set
            {
                if ((this._T45DiffValue != value))
                {
                    this.SendPropertyChanging();
                    this._T45DiffValue = value;
                    this.SendPropertyChanged("T45DiffValue");
                }
            }
        }

        [Column(Storage = "_T5DiffColor", DbType = "Int")]
        public int? T5DiffColor
        {
            get
            {
                return this._T5DiffColor;
            }
            set
            {
                if ((this._T5DiffColor != value))
                {
                    this.SendPropertyChanging();
                    this._T5DiffColor = value;
                    this.SendPropertyChanged("T5DiffColor");
                }
            }
        }

        [Column(Storage = "_T1ChangeColor", DbType = "Int")]
        public int? T1ChangeColor
        {
            get
            {
                return this._T1ChangeColor;
            }
            set
            {
                if ((this._T1ChangeColor != value))
                {
                    this.SendPropertyChanging();
                    this._T1ChangeColor = value;
                    this.SendPropertyChanged("T1ChangeColor");
                }
            }
        }

        [Column(Storage = "_T12ChangeValue", DbType = "Decimal(14,4)")]
        public decimal? T12ChangeValue
        {
            get
            {
                return this._T12ChangeValue;
            }
            set
            {
                if ((this._T12ChangeValue != value))
                {
                    this.SendPropertyChanging();
                    this._T12ChangeValue = value;
                    this.SendPropertyChanged("T12ChangeValue");
                }
            }
        }

        [Column(Storage = "_T2ChangeColor", DbType = "Int")]
        public int? T2ChangeColor
        {
            get
            {
                return this._T2ChangeColor;
            }
            set
            {
                if ((this._T2ChangeColor != value))
                {
                    this.SendPropertyChanging();
                    this._T2ChangeColor = value;
                    this.SendPropertyChanged("T2ChangeColor");
                }
            }
        }

        [Column(Storage = "_T23ChangeValue", DbType = "Decimal(14,4)")]
        public decimal? T23ChangeValue
        {
            get
            {
                return this._T23ChangeValue;
            }
            set
            {
                if ((this._T23ChangeValue != value))
                {
                    this.SendPropertyChanging();
                    this._T23ChangeValue = value;
                    this.SendPropertyChanged("T23ChangeValue");
                }
            }
        }

        [Column(Storage = "_T3ChangeColor", DbType = "Int")]
        public int? T3ChangeColor
        {
            get
            {
                return this._T3ChangeColor;
            }
            set
            {
                if ((this._T3ChangeColor != value))
                {
                    this.SendPropertyChanging();
                    this._T3ChangeColor = value;
                    this.SendPropertyChanged("T3ChangeColor");
                }
            }
        }

        [Column(Storage = "_T34ChangeValue", DbType = "Decimal(14,4)")]
        public decimal? T34ChangeValue
        {
            get
            {
                return this._T34ChangeValue;
            }
            set
            {
                if ((this._T34ChangeValue != value))
                {
                    this.SendPropertyChanging();
                    this._T34ChangeValue = value;
                    this.SendPropertyChanged("T34ChangeValue");
                }
            }
        }

        [Column(Storage = "_T4ChangeColor", DbType = "Int")]
        public int? T4ChangeColor
        {
            get
            {
                return this._T4ChangeColor;
            }
            set
            {
                if ((this._T4ChangeColor != value))
                {
                    this.SendPropertyChanging();
                    this._T4ChangeColor = value;
                    this.SendPropertyChanged("T4ChangeColor");
                }
            }
        }

        [Column(Storage = "_T45ChangeValue", DbType = "Decimal(14,4)")]
        public decimal? T45ChangeValue
        {
            get
            {
                return this._T45ChangeValue;
            }
            set
            {
                if ((this._T45ChangeValue != value))
                {
                    this.SendPropertyChanging();
                    this._T45ChangeValue = value;
                    this.SendPropertyChanged("T45ChangeValue");
                }
            }
        }

        [Column(Storage = "_T5ChangeColor", DbType = "Int")]
        public int? T5ChangeColor
        {
            get
            {
                return this._T5ChangeColor;
            }
            set
            {
                if ((this._T5ChangeColor != value))
                {
                    this.SendPropertyChanging();
                    this._T5ChangeColor = value;
                    this.SendPropertyChanged("T5ChangeColor");
                }
            }
        }

        /// <summary>
        /// DeleteOnNull makes LINQ to SQL delete this row when its Kpi reference is set to null,
        /// rather than leaving it without a parent.
        /// </summary>
        [Association(Name = "Kpi_KpiThresholdConf", Storage = "_Kpi", ThisKey = "KpiId", OtherKey = "KpiId", IsForeignKey = true, DeleteOnNull = true, DeleteRule = "CASCADE")]
        public Kpi Kpi
        {
            get
            {
                return this._Kpi.Entity;
            }
            set
            {
                Kpi previousValue = this._Kpi.Entity;
                // The setter also runs when previousValue equals value but nothing has been loaded
                // or assigned yet. Assigning null to a fresh row therefore still marks the
                // reference as assigned and sets KpiId to 0.
                if (((previousValue != value) || (this._Kpi.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // The reference is cleared before this row is removed from the old Kpi's
                    // KpiThresholdConfs, so the old parent no longer lists it.
                    if ((previousValue != null))
                    {
                        this._Kpi.Entity = null;
                        previousValue.KpiThresholdConfs.Remove(this);
                    }
                    this._Kpi.Entity = value;
                    if ((value != null))
                    {
                        // The row joins the new parent's collection, and the parent's KpiId is
                        // copied into the field rather than through the KpiId setter, which would
                        // throw now that the reference is assigned.
                        value.KpiThresholdConfs.Add(this);
                        this._KpiId = value.KpiId;
                    }
                    else
                    {
                        // Clearing the Kpi also resets the foreign key to 0.
                        this._KpiId = default(int);
                    }
                    // Only one Changing/Changed pair, named Kpi, is raised for the whole switch;
                    // KpiId changes without a notification of its own.
                    this.SendPropertyChanged("Kpi");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called before a field is overwritten, so a change tracker subscribed to PropertyChanging
        /// can record the old state; with no subscriber it does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A fresh args object carrying the property's name is built on each raise, after the field
        /// already holds the new value.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
