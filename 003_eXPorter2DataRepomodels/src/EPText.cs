/*
 * Maps a row of dbo.EPText for LINQ to SQL: destination folder, file name, extension and column
 * and row delimiters, tied one-to-one to a Report through EPIDReport, which is both primary and
 * foreign key. Setters raise change notifications around each real change for the DataContext's
 * tracker. The Report property keeps the entity, its EPText back-reference and the key consistent.
 */
namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EPText")]
	public class EPText : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Reused for every PropertyChanging notification, so a change needs no new event-args
		/// object.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _EPIDReport;
		
		private string _DestFolder;
		
		private string _Filename;
		
		private string _ColumnDelimiter;
		
		private string _RowDelimiter;
		
		private string _FileExt;
		
		/// <summary>
		/// Its default is an unloaded, unassigned reference, and its HasLoadedOrAssignedValue flag
		/// decides whether EPIDReport may still be set directly.
		/// </summary>
		private EntityRef<Report> _Report;

		// ========================== Constructors
		#region Constructors

		public EPText()
		{
			_Report = default(EntityRef<Report>);
		}
		#endregion Constructors

		// ================== Column Mapped Properties
		#region EPIDReportColumn Mapping and Documentation

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EPIDReport", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int EPIDReport
		{
			get
			{
				return this._EPIDReport;
			}
			// Throws ForeignKeyReferenceAlreadyHasValueException if the key is changed after the
			// Report is loaded or assigned; change the Report property instead.
			set
			{
				if ((this._EPIDReport != value))
				{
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
		#endregion

		#region DestFolderColumn Mapping and Documentation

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
		#endregion

		#region FilenameColumn Mapping and Documentation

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
		#endregion

		#region ColumnDelimiterColumn Mapping and Documentation

		/// <summary>
		/// The NVarChar(50) columns have no UpdateCheck setting, so unlike the NText ones they are
		/// compared in the optimistic concurrency check. An update then reports a conflict if
		/// another writer changed them in the meantime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColumnDelimiter", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ColumnDelimiter
		{
			get
			{
				return this._ColumnDelimiter;
			}
			set
			{
				if ((this._ColumnDelimiter != value))
				{
					this.SendPropertyChanging();
					this._ColumnDelimiter = value;
					this.SendPropertyChanged("ColumnDelimiter");
				}
			}
		}
		#endregion

		#region RowDelimiterColumn Mapping and Documentation

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowDelimiter", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string RowDelimiter
		{
			get
			{
				return this._RowDelimiter;
			}
			set
			{
				if ((this._RowDelimiter != value))
				{
					this.SendPropertyChanging();
					this._RowDelimiter = value;
					this.SendPropertyChanged("RowDelimiter");
				}
			}
		}
		#endregion

		#region FileExtColumn Mapping and Documentation

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileExt", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string FileExt
		{
			get
			{
				return this._FileExt;
			}
			set
			{
				if ((this._FileExt != value))
				{
					this.SendPropertyChanging();
					this._FileExt = value;
					this.SendPropertyChanged("FileExt");
				}
			}
		}
		#endregion

		// ================== Association Mapped Properties
		#region Report Association Mapping and Documentation

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_EPText", Storage="_Report", ThisKey="EPIDReport", OtherKey="IDReport", IsForeignKey=true)]
		public Report Report
		{
			get
			{
				return this._Report.Entity;
			}
			// Assigning null detaches the current Report, clears its EPText and resets EPIDReport
			// to 0. Assigning a Report with IDReport 4 links both sides and sets the key to 4.
			// Nothing happens for the same, already assigned value.
			set
			{
				Report previousValue = this._Report.Entity;
				if (((previousValue != value) 
							|| (this._Report.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// This reference is emptied before the old Report is touched, so a
						// re-entrant null assignment to this setter stops at the first test.
						this._Report.Entity = ((Report)(null));
						previousValue.EPText = null;
					}
					this._Report.Entity = value;
					if ((value != null))
					{
						value.EPText = this;
						// Bypasses the EPIDReport setter, whose guard would throw once the
						// reference is assigned.
						this._EPIDReport = value.IDReport;
					}
					else
					{
						this._EPIDReport = default(int);
					}
					this.SendPropertyChanged("Report");
				}
			}
		}
		#endregion
		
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
