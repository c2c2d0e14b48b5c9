/*
 * Maps dbo.FileCopy, one row per user and report pair, recording when a copy was last made.
 * UserName and EPIDReport together form the primary key, and each is also a foreign key. The User
 * and Report associations each keep their entity, the other side's FileCopies collection and their
 * key column in step. Both associations use DeleteOnNull, so nulling either one makes the
 * DataContext delete this row on submit rather than update it.
 */
namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FileCopy")]
	public class FileCopy : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _UserName;
		
		private int _EPIDReport;
		
		private System.DateTime _LastCopied;
		
		private EntityRef<Report> _Report;
		
		private EntityRef<User> _User;

		// ========================== Constructors
		#region Constructors

		public FileCopy()
		{
			_Report = default(EntityRef<Report>);
			_User = default(EntityRef<User>);
		}
		#endregion Constructors

		// ================== Column Mapped Properties
		#region UserNameColumn Mapping and Documentation

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			// Either key part throws once its association has been loaded or assigned; from then
			// on, change it only through User or Report.
			set
			{
				if ((this._UserName != value))
				{
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
				}
			}
		}
		#endregion

		#region EPIDReportColumn Mapping and Documentation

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

		#region LastCopiedColumn Mapping and Documentation

		/// <summary>
		/// SQL Server stores SmallDateTime to the minute and only from 1900 through 2079. A value
		/// read back can differ from the one set, and values outside that range fail on write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastCopied", DbType="SmallDateTime NOT NULL")]
		public System.DateTime LastCopied
		{
			get
			{
				return this._LastCopied;
			}
			set
			{
				if ((this._LastCopied != value))
				{
					this.SendPropertyChanging();
					this._LastCopied = value;
					this.SendPropertyChanged("LastCopied");
				}
			}
		}
		#endregion

		// ================== Association Mapped Properties
		#region Report Association Mapping and Documentation

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_FileCopy", Storage="_Report", ThisKey="EPIDReport", OtherKey="IDReport", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Report Report
		{
			get
			{
				return this._Report.Entity;
			}
			// Moving the row from Report A to B removes it from A.FileCopies, adds it to
			// B.FileCopies and copies B.IDReport into the key. Setting null resets the key to 0,
			// and under DeleteOnNull the row is then deleted on submit.
			set
			{
				Report previousValue = this._Report.Entity;
				if (((previousValue != value) 
							|| (this._Report.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Emptied before Remove, so any call back into this setter with null from
						// the collection side ends at the first test.
						this._Report.Entity = ((Report)(null));
						previousValue.FileCopies.Remove(this);
					}
					this._Report.Entity = value;
					if ((value != null))
					{
						value.FileCopies.Add(this);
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
		
		#region User Association Mapping and Documentation

		/// <summary>
		/// DeleteRule CASCADE is used only when the DataContext creates the database schema; at
		/// runtime, DeleteOnNull decides deletion.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_FileCopy", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = ((User)(null));
						previousValue.FileCopies.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.FileCopies.Add(this);
						// Copied straight into the field because the UserName setter would throw
						// with the reference assigned; null sets it to null.
						this._UserName = value.UserName;
					}
					else
					{
						this._UserName = default(string);
					}
					this.SendPropertyChanged("User");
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
