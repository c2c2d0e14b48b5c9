/*
 * Maps dbo.ServerAddress as two required text columns with no primary key and no change events, so
 * a DataContext can read these rows but not insert, update or delete them.
 */
namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ServerAddress")]
	public class ServerAddress
	{
		
		private string _UserName;
		
		private string _ServerAddress1;
		
    public ServerAddress()
		{
		}
		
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
					this._UserName = value;
				}
			}
		}
		
		/// <summary>
		/// C# forbids a member named like its enclosing class, so the property carries a trailing 1
		/// and Name maps it back to the ServerAddress column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="ServerAddress", Storage="_ServerAddress1", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
		public string ServerAddress1
		{
			get
			{
				return this._ServerAddress1;
			}
			set
			{
				if ((this._ServerAddress1 != value))
				{
					this._ServerAddress1 = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
