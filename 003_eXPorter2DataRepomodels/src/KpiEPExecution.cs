/*
 * Maps one row of dbo.KpiEPExecution for LINQ to SQL: a run tied to a report, with a start time,
 * an optional end time, XML text, an error message and an optional KPI id. Each column setter
 * skips equal values. Otherwise it runs the Changing hook, raises PropertyChanging, stores the
 * value, raises PropertyChanged and runs the Changed hook, so the change tracker sees the old
 * state first. The Report setter keeps the Report reference and the IDReport key in step. The
 * KpiResults set points each of its items back to this run.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models
{
	#region KpiEPExecution_CT

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KpiEPExecution")]
	public partial class KpiEPExecution : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared argument with an empty property name serves every PropertyChanging event, so
		/// no object is allocated per change; listeners learn that a change is coming but not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _KpiEPExecutionId;
		
		private int _IDReport;
		
		private System.DateTime _ExecutionStarted;
		
		private System.Nullable<System.DateTime> _ExecutionEnded;
		
		private string _XmlDataDesc;
		
		private string _ErrorMsg;
		
		private System.Nullable<int> _InitForKpiId;
		
		private EntitySet<KpiResult> _KpiResults;
		
		private EntityRef<Report> _Report;

        #region KpiEPExecution_CT

        public KpiEPExecution()
		{
			// The set is built with the attach and detach handlers, so adding a KpiResult sets its
			// KpiEPExecution to this instance and removing one clears it.
			this._KpiResults = new EntitySet<KpiResult>(new Action<KpiResult>(this.attach_KpiResults), new Action<KpiResult>(this.detach_KpiResults));
			this._Report = default(EntityRef<Report>);
			OnCreated();
		}

        #endregion

        #region Properties KpiEPExecution_CT

        /// <summary>
        /// The database fills this IDENTITY key: IsDbGenerated leaves it out of the insert and
        /// AutoSync.OnInsert reads the new value back after submit, so a new instance reads 0 until
        /// then.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KpiEPExecutionId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int KpiEPExecutionId
		{
			get
			{
				return this._KpiEPExecutionId;
			}
			set
			{
				if ((this._KpiEPExecutionId != value))
				{
					this.OnKpiEPExecutionIdChanging(value);
					this.SendPropertyChanging();
					this._KpiEPExecutionId = value;
					this.SendPropertyChanged("KpiEPExecutionId");
					this.OnKpiEPExecutionIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReport", DbType="Int NOT NULL")]
		public int IDReport
		{
			get
			{
				return this._IDReport;
			}
			set
			{
				if ((this._IDReport != value))
				{
					// Once a Report entity is loaded or assigned, the key can only change through
					// the Report property; a direct write throws, so the key and the reference
					// cannot disagree.
					if (this._Report.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDReportChanging(value);
					this.SendPropertyChanging();
					this._IDReport = value;
					this.SendPropertyChanged("IDReport");
					this.OnIDReportChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExecutionStarted", DbType="DateTime NOT NULL")]
		public System.DateTime ExecutionStarted
		{
			get
			{
				return this._ExecutionStarted;
			}
			set
			{
				if ((this._ExecutionStarted != value))
				{
					this.OnExecutionStartedChanging(value);
					this.SendPropertyChanging();
					this._ExecutionStarted = value;
					this.SendPropertyChanged("ExecutionStarted");
					this.OnExecutionStartedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExecutionEnded", DbType="DateTime")]
		public System.Nullable<System.DateTime> ExecutionEnded
		{
			get
			{
				return this._ExecutionEnded;
			}
			set
			{
				if ((this._ExecutionEnded != value))
				{
					this.OnExecutionEndedChanging(value);
					this.SendPropertyChanging();
					this._ExecutionEnded = value;
					this.SendPropertyChanged("ExecutionEnded");
					this.OnExecutionEndedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XmlDataDesc", DbType="NVarChar(MAX)")]
		public string XmlDataDesc
		{
			get
			{
				return this._XmlDataDesc;
			}
			set
			{
				if ((this._XmlDataDesc != value))
				{
					this.OnXmlDataDescChanging(value);
					this.SendPropertyChanging();
					this._XmlDataDesc = value;
					this.SendPropertyChanged("XmlDataDesc");
					this.OnXmlDataDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorMsg", DbType="NVarChar(MAX)")]
		public string ErrorMsg
		{
			get
			{
				return this._ErrorMsg;
			}
			set
			{
				if ((this._ErrorMsg != value))
				{
					this.OnErrorMsgChanging(value);
					this.SendPropertyChanging();
					this._ErrorMsg = value;
					this.SendPropertyChanged("ErrorMsg");
					this.OnErrorMsgChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InitForKpiId", DbType="Int")]
		public System.Nullable<int> InitForKpiId
		{
			get
			{
				return this._InitForKpiId;
			}
			set
			{
				if ((this._InitForKpiId != value))
				{
					this.OnInitForKpiIdChanging(value);
					this.SendPropertyChanging();
					this._InitForKpiId = value;
					this.SendPropertyChanged("InitForKpiId");
					this.OnInitForKpiIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Setting this list replaces its contents through Assign instead of swapping the set
		/// object, so old items pass through detach_KpiResults and new ones through
		/// attach_KpiResults.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="KpiEPExecution_KpiResult", Storage="_KpiResults", ThisKey="KpiEPExecutionId", OtherKey="KpiEPExecutionId")]
		public EntitySet<KpiResult> KpiResults
		{
			get
			{
				return this._KpiResults;
			}
			set
			{
				this._KpiResults.Assign(value);
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting this reference to null marks the row for deletion at
		/// submit, rather than leaving it without a report.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_KpiEPExecution", Storage="_Report", ThisKey="IDReport", OtherKey="IDReport", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Report Report
		{
			get
			{
				return this._Report.Entity;
			}
			set
			{
				Report previousValue = this._Report.Entity;
				// The second test lets a first assignment run even when it matches the current
				// value. For example, assigning null to a reference that was never set still
				// records the assignment and writes IDReport as 0.
				if (((previousValue != value) 
							|| (this._Report.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row is removed from the old report's
						// list, so a re-entrant call to this setter with null finds nothing left
						// to change.
						this._Report.Entity = null;
						previousValue.KpiEPExecutions.Remove(this);
					}
					this._Report.Entity = value;
					if ((value != null))
					{
						value.KpiEPExecutions.Add(this);
						// The key field is written directly, skipping the IDReport setter's lock
						// and events. For example, assigning a report whose IDReport is 42 makes
						// this row's IDReport 42.
						this._IDReport = value.IDReport;
					}
					else
					{
						this._IDReport = default(int);
					}
					this.SendPropertyChanged("Report");
				}
			}
		}

        #endregion

        #region Partial Methods KpiEPExecution_CT

        /// <summary>
        /// These are optional hooks; if no other part of this partial class implements them, the
        /// calls do nothing.
        /// </summary>
        partial void OnCreated();
		
		partial void OnKpiEPExecutionIdChanging(int value);
		
		partial void OnKpiEPExecutionIdChanged();
		
		partial void OnIDReportChanging(int value);
		
		partial void OnIDReportChanged();
		
		partial void OnExecutionStartedChanging(System.DateTime value);
		
		partial void OnExecutionStartedChanged();
		
		partial void OnExecutionEndedChanging(System.Nullable<System.DateTime> value);
		
		partial void OnExecutionEndedChanged();
		
		partial void OnXmlDataDescChanging(string value);
		
		partial void OnXmlDataDescChanged();
		
		partial void OnErrorMsgChanging(string value);
		
		partial void OnErrorMsgChanged();
		
		partial void OnInitForKpiIdChanging(System.Nullable<int> value);
		
		partial void OnInitForKpiIdChanged();

        #endregion

        #region INotifyPropertyChanging Members KpiEPExecution_CT

        public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised before every field write, including reference and collection changes, so a
		/// subscribed tracker can save the original values first.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
        #endregion

        #region INotifyPropertyChanged Members KpiEPExecution_CT

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        #endregion

        #region Attachment Handlers KpiEPExecution_CT

        private void attach_KpiResults(KpiResult entity)
		{
			this.SendPropertyChanging();
			entity.KpiEPExecution = this;
		}
		
		private void detach_KpiResults(KpiResult entity)
		{
			this.SendPropertyChanging();
			entity.KpiEPExecution = null;
		}

        #endregion
    }

    #endregion

}
