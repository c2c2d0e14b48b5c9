/*
 * Maps the dbo.KpiResultLowerKpiResult link table, which pairs one KpiResult with another
 * KpiResult ranked below it. KpiResultId and LowerKpiResultId are foreign keys into the same
 * table. Each one is backed by its own reference: KpiResult and KpiResult1. The reference setters
 * keep the key column, the reference and the matching collection on the other KpiResult in step.
 * LowerKpiResult is a readable alias for KpiResult1.
 */
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.KpiResultLowerKpiResult")]
    public class KpiResultLowerKpiResult : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared event-args instance serves every PropertyChanging event, so raising it
        /// allocates nothing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private int _KpiResultLowerKpiResultId;

        private int _KpiResultId;

        private int _LowerKpiResultId;

        /// <summary>
        /// Two references to the same entity type, one per key column: _KpiResult for KpiResultId
        /// and _KpiResult1 for LowerKpiResultId.
        /// </summary>
        private EntityRef<KpiResult> _KpiResult;

        private EntityRef<KpiResult> _KpiResult1;

        public KpiResultLowerKpiResult()
        {
            this._KpiResult = default(EntityRef<KpiResult>);
            this._KpiResult1 = default(EntityRef<KpiResult>);
        }

        /// <summary>
        /// Identity column; its value is read back after insert.
        /// </summary>
        [Column(Storage = "_KpiResultLowerKpiResultId", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int KpiResultLowerKpiResultId
        {
            get { return this._KpiResultLowerKpiResultId; }
            set
            {
                if (this._KpiResultLowerKpiResultId != value)
                {
                    this.SendPropertyChanging();
                    this._KpiResultLowerKpiResultId = value;
                    this.SendPropertyChanged("KpiResultLowerKpiResultId");
                }
            }
        }

        [Column(Storage = "_KpiResultId", DbType = "Int NOT NULL")]
        public int KpiResultId
        {
            get { return this._KpiResultId; }
            set
            {
                if (this._KpiResultId != value)
                {
                    // With the upper KpiResult already loaded or assigned, the key may only change
                    // through the KpiResult setter, so a direct write throws.
                    if (this._KpiResult.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._KpiResultId = value;
                    this.SendPropertyChanged("KpiResultId");
                }
            }
        }

        [Column(Storage = "_LowerKpiResultId", DbType = "Int NOT NULL")]
        public int LowerKpiResultId
        {
            get { return this._LowerKpiResultId; }
            set
            {
                if (this._LowerKpiResultId != value)
                {
                    // Same rule for the lower key and its KpiResult1 reference.
                    if (this._KpiResult1.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._LowerKpiResultId = value;
                    this.SendPropertyChanged("LowerKpiResultId");
                }
            }
        }

        /// <summary>
        /// DeleteOnNull means that setting KpiResult to null marks this link row for deletion on
        /// submit instead of leaving an orphan row. The database also deletes it when the upper
        /// KpiResult is deleted.
        /// </summary>
        [Association(Name = "KpiResult_KpiResultLowerKpiResult", Storage = "_KpiResult", ThisKey = "KpiResultId", OtherKey = "KpiResultId", IsForeignKey = true, DeleteOnNull = true, DeleteRule = "CASCADE")]
        public KpiResult KpiResult
        {
            get { return this._KpiResult.Entity; }
            set
            {
                KpiResult previousValue = this._KpiResult.Entity;
                // An unloaded reference being set to null still passes, so it becomes marked as
                // assigned.
                if (previousValue != value || !this._KpiResult.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Clearing first means that any nested assignment of null while Remove
                        // runs on the old parent's collection finds nothing to change and returns.
                        this._KpiResult.Entity = null;
                        previousValue.KpiResultLowerKpiResults.Remove(this);
                    }
                    this._KpiResult.Entity = value;
                    if (value != null)
                    {
                        value.KpiResultLowerKpiResults.Add(this);
                        // The backing field is written directly because the KpiResultId setter
                        // would now throw.
                        this._KpiResultId = value.KpiResultId;
                    }
                    else
                    {
                        this._KpiResultId = default(int);
                    }
                    this.SendPropertyChanged("KpiResult");
                }
            }
        }

        /// <summary>
        /// This second association has no DeleteOnNull and no cascade, so clearing the lower result
        /// leaves the row in place with LowerKpiResultId reset to 0.
        /// </summary>
        [Association(Name = "KpiResult_KpiResultLowerKpiResult1", Storage = "_KpiResult1", ThisKey = "LowerKpiResultId", OtherKey = "KpiResultId", IsForeignKey = true)]
        public KpiResult KpiResult1
        {
            get { return this._KpiResult1.Entity; }
            set
            {
                KpiResult previousValue = this._KpiResult1.Entity;
                if (previousValue != value || !this._KpiResult1.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._KpiResult1.Entity = null;
                        // The lower side is listed in the other KpiResult's
                        // KpiResultLowerKpiResults1 collection, separate from the upper side's
                        // collection.
                        previousValue.KpiResultLowerKpiResults1.Remove(this);
                    }
                    this._KpiResult1.Entity = value;
                    if (value != null)
                    {
                        value.KpiResultLowerKpiResults1.Add(this);
                        this._LowerKpiResultId = value.KpiResultId;
                    }
                    else
                    {
                        this._LowerKpiResultId = default(int);
                    }
                    this.SendPropertyChanged("KpiResult1");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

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

        #region Child Properties

        /// <summary>
        /// Reads and writes go straight through KpiResult1, so the same consistency and key updates
        /// apply.
        /// </summary>
        public KpiResult LowerKpiResult
        {
            get { return this.KpiResult1; }
            set { this.KpiResult1 = value;   }
        }

        #endregion
    }
}
