/*
 * Maps the single Address column of dbo.SMSAddress with no primary key and no change events, so
 * LINQ to SQL can read its rows but not insert, update or delete them through a DataContext.
 */
namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SMSAddress")]
	public class SMSAddress
	{
		
		private string _Address;
		
    public SMSAddress()
		{
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this NText column out of concurrency checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((this._Address != value))
				{
					this._Address = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
