/*
 * Maps two authorization tables of the exporter2 database for LINQ to SQL. A DataContext subclass
 * exposes them as queryable tables, and two entity classes describe their rows through column
 * attributes. Each entity raises PropertyChanging before and PropertyChanged after a real change
 * to a property, which lets the context track edits for SubmitChanges. IBuilderAuthorization rows
 * are keyed by a Guid and carry a user name. WebServiceAuthorization rows are keyed by a string
 * and carry a server-generated row version that is used for optimistic concurrency.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using eXPorter2DataAccess.Properties;

namespace eXPorter2DataAccess
{
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name="exporter2")]
    public class IBuilderAuthorizationDataContext : System.Data.Linq.DataContext
    {
        #region Constructors
        /// <summary>
        /// Reads the connection string from the application settings, so this constructor depends
        /// on exporter2ConnectionString being configured.
        /// </summary>
        public IBuilderAuthorizationDataContext() :
            base(Settings.Default.exporter2ConnectionString, mappingSource)
        {
        }

        public IBuilderAuthorizationDataContext(string connection) :
            base(connection, mappingSource)
        {
        }

        public IBuilderAuthorizationDataContext(IDbConnection connection) :
            base(connection, mappingSource)
        {
        }

        /// <summary>
        /// In this overload and the next, the mappingSource parameter hides the static field of the
        /// same name, so the caller's mapping source, not the shared one, is passed to the base
        /// constructor.
        /// </summary>
        public IBuilderAuthorizationDataContext(string connection, MappingSource mappingSource) :
            base(connection, mappingSource)
        {
        }

        public IBuilderAuthorizationDataContext(IDbConnection connection, MappingSource mappingSource) :
            base(connection, mappingSource)
        {
        }
        #endregion Constructors
        #region Fields
        /// <summary>
        /// Built once and shared by every instance; it reads the Table and Column attributes on the
        /// entity classes below. The static initializer runs before any constructor, so base(...)
        /// never receives null here.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();
        #endregion Fields
        #region Properties
        /// <summary>
        /// Each read calls GetTable, giving a Table whose LINQ queries run as SQL against
        /// dbo.IBuilderAuthorization and whose InsertOnSubmit and DeleteOnSubmit queue changes for
        /// SubmitChanges.
        /// </summary>
        public Table<IBuilderAuthorization> IBuilderAuthorizations
        {
            get
            {
                return this.GetTable<IBuilderAuthorization>();
            }
        }
        public Table<WebServiceAuthorization> WebServiceAuthorizations
        {
            get
            {
                return this.GetTable<WebServiceAuthorization>();
            }
        }
        #endregion Properties
    }
    #region DataContext classes
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.IBuilderAuthorization")]
    public class IBuilderAuthorization : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Constructors
        public IBuilderAuthorization() {}
        #endregion Constructors
        #region Fields
        /// <summary>
        /// A single args object with an empty property name serves every PropertyChanging event, so
        /// no new one is allocated per change; listeners of that event get no property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private System.Guid _AuthenticationKey;
        private string _UserName;
        private System.DateTime _TimeOfCreation;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Storage names the private field, so LINQ to SQL writes loaded values straight into it,
        /// bypassing the setter and raising no change events while loading rows. The key maps to a
        /// non-null uniqueidentifier primary key.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuthenticationKey", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        public System.Guid AuthenticationKey
        {
            get
            {
                return this._AuthenticationKey;
            }
            set
            {
                // The events fire only when the value really differs: setting the same Guid again
                // does nothing, so an unchanged entity is not marked as modified.
                if ((this._AuthenticationKey != value))
                {
                    this.SendPropertyChanging();
                    this._AuthenticationKey = value;
                    this.SendPropertyChanged("AuthenticationKey");
                }
            }
        }

        /// <summary>
        /// The setter uses string inequality, which compares values, so assigning "abc" over an
        /// existing "abc" raises no events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                if ((this._UserName != value))
                {
                    this.SendPropertyChanging();
                    this._UserName = value;
                    this.SendPropertyChanged("UserName");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeOfCreation", DbType="DateTime NOT NULL")]
        public System.DateTime TimeOfCreation
        {
            get
            {
                return this._TimeOfCreation;
            }
            set
            {
                if ((this._TimeOfCreation != value))
                {
                    this.SendPropertyChanging();
                    this._TimeOfCreation = value;
                    this.SendPropertyChanged("TimeOfCreation");
                }
            }
        }
        #endregion Properties

        #region Events
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion Events

        #region Methods
        /// <summary>
        /// Raised before the field is overwritten, so a listener such as the context's change
        /// tracker can still see the original value.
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
        #endregion Methods
    }
    /// <summary>
    /// Follows the same notification pattern as IBuilderAuthorization. Every column here has
    /// UpdateCheck.Never, so updates and deletes do not compare original column values, and
    /// concurrency rests on the Version column.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.WebServiceAuthorization")]
    public class WebServiceAuthorization : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Constructors
        public WebServiceAuthorization() { }
        #endregion Constructors
        #region Fields
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private string _AuthenticationKey;
        private System.DateTime _TimeOfCreation;
        private System.Data.Linq.Binary _Version;
        #endregion Fields

        #region Properties
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuthenticationKey", DbType="NVarChar(128) NOT NULL", CanBeNull=false, IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        public string AuthenticationKey
        {
            get
            {
                return this._AuthenticationKey;
            }
            set
            {
                if ((this._AuthenticationKey != value))
                {
                    this.SendPropertyChanging();
                    this._AuthenticationKey = value;
                    this.SendPropertyChanged("AuthenticationKey");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeOfCreation", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public System.DateTime TimeOfCreation
        {
            get
            {
                return this._TimeOfCreation;
            }
            set
            {
                if ((this._TimeOfCreation != value))
                {
                    this.SendPropertyChanging();
                    this._TimeOfCreation = value;
                    this.SendPropertyChanged("TimeOfCreation");
                }
            }
        }

        /// <summary>
        /// Maps a rowversion column. IsDbGenerated leaves its value to SQL Server, and
        /// AutoSync.Always reads it back after each insert and update. IsVersion makes it the value
        /// checked on update and delete, so a row changed elsewhere since loading raises a
        /// ChangeConflictException.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Version", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        public System.Data.Linq.Binary Version
        {
            get
            {
                return this._Version;
            }
            set
            {
                if ((this._Version != value))
                {
                    this.SendPropertyChanging();
                    this._Version = value;
                    this.SendPropertyChanged("Version");
                }
            }
        }
        #endregion Properties

        #region Events
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion Events

        #region Methods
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
        #endregion Methods
    }
    #endregion DataContext classses
}
