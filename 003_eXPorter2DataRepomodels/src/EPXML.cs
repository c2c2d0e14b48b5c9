/*
 * Maps a row of dbo.EPXML for LINQ to SQL, holding a destination folder and a file name tied
 * one-to-one to a Report through EPIDReport, which is both primary key and foreign key. Column
 * setters notify the change tracker around each real change. The Report property links both sides
 * of the association and copies the Report's IDReport into the key.
 */
namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EPXML")]
	public class EPXML : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared empty-name args, reused by every PropertyChanging notification.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _EPIDReport;
		
		private string _DestFolder;
		
		private string _Filename;
		
		private EntityRef<Report> _Report;

		// ========================== Constructors
		#region Constructors

		public EPXML()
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
			// Once a Report is loaded or assigned, a differing key throws
			// ForeignKeyReferenceAlreadyHasValueException. While the reference is still unassigned
			// the key can be set freely, for example before insertion.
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

		/// <summary>
		/// Both NText columns are skipped by the optimistic concurrency check.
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

		// ================== Association Mapped Properties
		#region Report Association Mapping and Documentation

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_EPXML", Storage="_Report", ThisKey="EPIDReport", OtherKey="IDReport", IsForeignKey=true)]
		public Report Report
		{
			get
			{
				return this._Report.Entity;
			}
			// Swapping Report A for B runs in this order: notify changing, empty this reference,
			// clear A.EPXML, store B, set B.EPXML to this, copy B.IDReport into the key, then
			// notify changed. Null leaves the key at 0.
			set
			{
				Report previousValue = this._Report.Entity;
				if (((previousValue != value) 
							|| (this._Report.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Report.Entity = ((Report)(null));
						previousValue.EPXML = null;
					}
					this._Report.Entity = value;
					if ((value != null))
					{
						value.EPXML = this;
						// Written to the field, not the property, since the property's guard would
						// throw here.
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
		
		/// <summary>
		/// Passes no property name, since the tracker needs only to know that this entity is about
		/// to change.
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
