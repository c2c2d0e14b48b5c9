/*
 * Maps a row of dbo.EmailSettings for LINQ to SQL. It holds a sender address, a recipient list, an
 * SMTP host, optional SMTP credentials, a port and an SSL flag. Unlike the other mapped rows, this
 * class raises no change events and marks no column as a primary key. Its setters compare the new
 * value with the old one and only store it.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace eXPorter2DataRepo.models
{
	/// <summary>
	/// Every property follows the same pattern: the equality check only skips a redundant
	/// assignment, because no notification follows it.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EmailSettings")]
	public class EmailSetting
	{
		
		private string _AddressFrom;
		
		private string _AddressToList;
		
		private string _SmtpAddress;
		
		private string _SmtpUsername;
		
		private string _SmtpPassword;
		
		private int _Port;
		
		private bool _SSL;
		
		public EmailSetting()
		{
		}
		
		/// <summary>
		/// NText columns use UpdateCheck.Never, which keeps them out of optimistic concurrency
		/// comparisons.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressFrom", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string AddressFrom
		{
			get
			{
				return this._AddressFrom;
			}
			set
			{
				if ((this._AddressFrom != value))
				{
					this._AddressFrom = value;
				}
			}
		}
		
		/// <summary>
		/// Stored as a single NText value; the code does no splitting or validation of the list.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressToList", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string AddressToList
		{
			get
			{
				return this._AddressToList;
			}
			set
			{
				if ((this._AddressToList != value))
				{
					this._AddressToList = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SmtpAddress", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string SmtpAddress
		{
			get
			{
				return this._SmtpAddress;
			}
			set
			{
				if ((this._SmtpAddress != value))
				{
					this._SmtpAddress = value;
				}
			}
		}
		
		/// <summary>
		/// Has no NOT NULL and keeps the default CanBeNull, so it may be null when the server needs
		/// no login.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SmtpUsername", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string SmtpUsername
		{
			get
			{
				return this._SmtpUsername;
			}
			set
			{
				if ((this._SmtpUsername != value))
				{
					this._SmtpUsername = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable like SmtpUsername, and stored as given with no transformation in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SmtpPassword", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string SmtpPassword
		{
			get
			{
				return this._SmtpPassword;
			}
			set
			{
				if ((this._SmtpPassword != value))
				{
					this._SmtpPassword = value;
				}
			}
		}
		
		/// <summary>
		/// Not nullable; a new object holds 0 until it is set or loaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Port", DbType="Int NOT NULL")]
		public int Port
		{
			get
			{
				return this._Port;
			}
			set
			{
				if ((this._Port != value))
				{
					this._Port = value;
				}
			}
		}
		
		/// <summary>
		/// Maps a bit column; a new object defaults to false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SSL", DbType="Bit NOT NULL")]
		public bool SSL
		{
			get
			{
				return this._SSL;
			}
			set
			{
				if ((this._SSL != value))
				{
					this._SSL = value;
				}
			}
		}
	}
}
