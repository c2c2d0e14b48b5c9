/*
 * Maps a row of dbo.EPSQLServer for LINQ to SQL. The row holds SQL Server connection and
 * target-table settings and is tied one-to-one to a Report, because EPIDReport is both the primary
 * key and the foreign key to Report.IDReport. Every column setter raises PropertyChanging before a
 * real change and PropertyChanged after it, so the DataContext's change tracker can mark the row
 * dirty. The Report property keeps three things in step: the cached Report entity, that Report's
 * EPSQLServer back-reference and the EPIDReport key.
 */
namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EPSQLServer")]
	public class EPSQLServer : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// no object is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _EPIDReport;
		
		private bool _WindowsAuth;
		
		private string _Username;
		
		private string _Password;
		
		private string _Server;
		
		private string _DatabaseName;
		
		private string _TableName;
		
		private byte _Replace;
		
		private EntityRef<Report> _Report;

		// ========================== Constructors
		#region Constructors

		public EPSQLServer()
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
			// Once the Report reference has been loaded or assigned, the key may change only
			// through the Report property. A differing value here throws rather than leave key and
			// entity disagreeing, and an equal value is a no-op.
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
		#region WindowsAuthColumn Mapping and Documentation

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WindowsAuth", DbType="Bit NOT NULL")]
		public bool WindowsAuth
		{
			get
			{
				return this._WindowsAuth;
			}
			set
			{
				if ((this._WindowsAuth != value))
				{
					this.SendPropertyChanging();
					this._WindowsAuth = value;
					this.SendPropertyChanged("WindowsAuth");
				}
			}
		}
		#endregion

		#region UsernameColumn Mapping and Documentation

		/// <summary>
		/// UpdateCheck.Never keeps this NText column out of the optimistic concurrency check on
		/// update; unlike Server, DatabaseName and TableName it allows null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Username", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Username
		{
			get
			{
				return this._Username;
			}
			set
			{
				if ((this._Username != value))
				{
					this.SendPropertyChanging();
					this._Username = value;
					this.SendPropertyChanged("Username");
				}
			}
		}
		#endregion

		#region PasswordColumn Mapping and Documentation

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Password
		{
			get
			{
				return this._Password;
			}
			set
			{
				if ((this._Password != value))
				{
					this.SendPropertyChanging();
					this._Password = value;
					this.SendPropertyChanged("Password");
				}
			}
		}
		#endregion

		#region ServerColumn Mapping and Documentation

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Server", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Server
		{
			get
			{
				return this._Server;
			}
			set
			{
				if ((this._Server != value))
				{
					this.SendPropertyChanging();
					this._Server = value;
					this.SendPropertyChanged("Server");
				}
			}
		}
		#endregion

		#region DatabaseNameColumn Mapping and Documentation

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatabaseName", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string DatabaseName
		{
			get
			{
				return this._DatabaseName;
			}
			set
			{
				if ((this._DatabaseName != value))
				{
					this.SendPropertyChanging();
					this._DatabaseName = value;
					this.SendPropertyChanged("DatabaseName");
				}
			}
		}
		#endregion

		#region TableNameColumn Mapping and Documentation

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TableName", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string TableName
		{
			get
			{
				return this._TableName;
			}
			set
			{
				if ((this._TableName != value))
				{
					this.SendPropertyChanging();
					this._TableName = value;
					this.SendPropertyChanged("TableName");
				}
			}
		}
		#endregion

		#region ReplaceColumn Mapping and Documentation

		/// <summary>
		/// No UpdateCheck is set, so this byte column (0 to 255), like WindowsAuth and the key, is
		/// compared during the concurrency check on update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Replace", DbType="TinyInt NOT NULL")]
		public byte Replace
		{
			get
			{
				return this._Replace;
			}
			set
			{
				if ((this._Replace != value))
				{
					this.SendPropertyChanging();
					this._Replace = value;
					this.SendPropertyChanged("Replace");
				}
			}
		}
		#endregion

		// ================== Association Mapped Properties
		#region Report Association Mapping and Documentation

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_EPSQLServer", Storage="_Report", ThisKey="EPIDReport", OtherKey="IDReport", IsForeignKey=true)]
		public Report Report
		{
			get
			{
				return this._Report.Entity;
			}
			// Example: the entity holds Report A and is given Report B with IDReport 9. A is
			// unhooked and its EPSQLServer is set to null, then B's EPSQLServer is set to this and
			// the key becomes 9. The second test lets even an equal value such as null through
			// while the reference is still unassigned, which marks it as assigned.
			set
			{
				Report previousValue = this._Report.Entity;
				if (((previousValue != value) 
							|| (this._Report.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing this side first means that if setting the old Report's
						// back-reference calls into this setter with null, the call finds
						// previousValue equal to value on an assigned reference and does nothing.
						this._Report.Entity = ((Report)(null));
						previousValue.EPSQLServer = null;
					}
					this._Report.Entity = value;
					if ((value != null))
					{
						value.EPSQLServer = this;
						// The field is written directly because the EPIDReport setter would throw
						// now that the reference holds a value.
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
