using System;
using System.Text;

namespace eXPorter2Common
{
	/// <summary>
	/// An error returned instead of thrown: its message, and the exception it wraps if any.
	/// </summary>
	[Serializable]
	public partial class MyError
	{
		public string Msg { get; set; }

		public MyError(string msg)
		{
			this.Msg = msg;
		}

		public MyError(Exception ex)
		{
			this.Msg = Print(ex);
		}

		public string Print()
		{
			return this.Msg;
		}

		public override string ToString()
		{
			return this.Msg;
		}

		/// <summary>
		/// The exception's message followed by the messages of its inner exceptions.
		/// </summary>
		public static string Print(Exception ex)
		{
			StringBuilder sb = new StringBuilder();
			for(Exception e = ex; e != null; e = e.InnerException)
			{
				if(sb.Length > 0)
					sb.Append(" ");
				sb.Append(e.Message);
			}
			return sb.ToString();
		}
	}
}
