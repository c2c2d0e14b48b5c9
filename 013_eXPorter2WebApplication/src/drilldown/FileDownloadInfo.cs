/*
 * Pairs a display name with a file URL; both are set only by the constructor.
 */
namespace eXPorter2WebApplication.drilldown
{
	internal class FileDownloadInfo
	{
		public string fileDisplayName { get; private set; }
		public string fileUrl { get; private set; }

		public FileDownloadInfo(string fileDisplayName, string fileUrl)
		{
			this.fileDisplayName = fileDisplayName;
			this.fileUrl = fileUrl;
		}
	}
}
