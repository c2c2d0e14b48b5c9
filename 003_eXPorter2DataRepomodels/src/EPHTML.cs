/*
 * Maps one row of dbo.EPHTML for LINQ to SQL: a destination folder and a file name for one report.
 * The row's primary key is also its foreign key to Report, so a report has at most one EPHTML row.
 * The Report setter keeps the link consistent in both directions by setting the report's EPHTML
 * property and copying its IDReport into EPIDReport. Setters raise PropertyChanging and
 * PropertyChanged around each real change for context tracking.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace eXPorter2DataRepo.models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EPHTML")]
	public class EPHTML : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _EPIDReport;
		
		private string _DestFolder;
		
		private string _Filename;
		
		/// <summary>
		/// Holds the linked report; its assigned state blocks direct writes to EPIDReport.
		/// </summary>
		private EntityRef<Report> _Report;
		

		public EPHTML()
		{
			this._Report = default(EntityRef<Report>);
		}

		/// <summary>
		/// Serves as both the primary key and the foreign key, holding the owning report's
		/// IDReport.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EPIDReport", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int EPIDReport
		{
			get
			{
				return this._EPIDReport;
			}
			set
			{
				if ((this._EPIDReport != value))
				{
					// Once Report is loaded or assigned, the key must change through Report, or
					// the two would disagree.
					if (this._Report.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EPIDReport = value;
					this.SendPropertyChanged("EPIDReport");
				}
			}
		}
		
		/// <summary>
		/// NText columns are excluded from the optimistic concurrency check on update by
		/// UpdateCheck.Never.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DestFolder", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string DestFolder
		{
			get
			{
				return this._DestFolder;
			}
			set
			{
				if ((this._DestFolder != value))
				{
					this.SendPropertyChanging();
					this._DestFolder = value;
					this.SendPropertyChanged("DestFolder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Filename", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Filename
		{
			get
			{
				return this._Filename;
			}
			set
			{
				if ((this._Filename != value))
				{
					this.SendPropertyChanging();
					this._Filename = value;
					this.SendPropertyChanged("Filename");
				}
			}
		}
		
		/// <summary>
		/// Unlike the drilldown links, there is no DeleteOnNull here, so clearing Report does not
		/// mark this row for deletion.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_EPHTML", Storage="_Report", ThisKey="EPIDReport", OtherKey="IDReport", IsForeignKey=true)]
		public Report Report
		{
			get
			{
				return this._Report.Entity;
			}
			set
			{
				Report previousValue = this._Report.Entity;
				// The second test lets a first assignment equal to the current value still mark
				// the reference as assigned.
				if (((previousValue != value) 
							|| (this._Report.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Report.Entity = null;
						// Detaches the old report by clearing its EPHTML, the one-to-one
						// counterpart of removing from a collection.
						previousValue.EPHTML = null;
					}
					this._Report.Entity = value;
					if ((value != null))
					{
						value.EPHTML = this;
						// Bypasses the guarded EPIDReport setter. Example: a report with IDReport
						// 4 sets the key to 4.
						this._EPIDReport = value.IDReport;
					}
					else
					{
						// With no report, the key falls back to 0.
						this._EPIDReport = default(int);
					}
					this.SendPropertyChanged("Report");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Passes shared empty-name args before each write.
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
	}
}
