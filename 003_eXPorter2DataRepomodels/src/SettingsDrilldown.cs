/*
 * Maps one row of dbo.SettingsDrilldown: a server, a database name, a flag and an optional user
 * name and password, keyed by an identity number. Each setter compares first and raises
 * PropertyChanging then PropertyChanged only on a real change, which lets a DataContext track
 * edits for update. Server and DatabaseName are required columns, while Username and Password
 * accept null.
 */
namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;
	using System.ComponentModel;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SettingsDrilldown")]
	public class SettingsDrilldown : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances; its raises carry no property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _SettingsDrilldownId;
		
		private string _Server;
		
		private string _DatabaseName;
		
		private bool _NTAuth;
		
		private string _Username;
		
		private string _Password;
		
    public SettingsDrilldown()
		{
		}
		
		/// <summary>
		/// Assigned by the database on insert and read back by AutoSync.OnInsert, so a new object
		/// shows 0 until its changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingsDrilldownId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SettingsDrilldownId
		{
			get
			{
				return this._SettingsDrilldownId;
			}
			set
			{
				if ((this._SettingsDrilldownId != value))
				{
					this.SendPropertyChanging();
					this._SettingsDrilldownId = value;
					this.SendPropertyChanged("SettingsDrilldownId");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) allows any length here, while DatabaseName's column type limits it to 250
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Server", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatabaseName", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Stored as Bit and required, so a new object saves false unless set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTAuth", DbType="Bit NOT NULL")]
		public bool NTAuth
		{
			get
			{
				return this._NTAuth;
			}
			set
			{
				if ((this._NTAuth != value))
				{
					this.SendPropertyChanging();
					this._NTAuth = value;
					this.SendPropertyChanged("NTAuth");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Username", DbType="NVarChar(250)")]
		public string Username
		{
			get
			{
				return this._Username;
			}
			set
			{
				// String inequality compares by value, so assigning an equal string raises no
				// events.
				if ((this._Username != value))
				{
					this.SendPropertyChanging();
					this._Username = value;
					this.SendPropertyChanged("Username");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="NVarChar(250)")]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each setter passes its property name as a literal, so renaming a property means changing
		/// that literal to match.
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
#pragma warning restore 1591
