namespace eXPorter2Common
{
	public partial class MyError
	{
		/// <summary>Where the error was raised, when the caller kept it.</summary>
		public string StackTrace { get; set; }

		public MyError(string msg, string stackTrace)
		{
			this.Msg = msg;
			this.StackTrace = stackTrace;
		}
	}
}
