/*
 * Serves directory-tree rows as JSON. ProcessRequest stores the request and response in fields and
 * then calls one of two branches, chosen by a query flag. Each branch parses its parameters, gets
 * DirTreeNode rows from FileSystemProvider.instance and serializes them in a fixed paged envelope.
 * The private helpers read the Request and Response fields, so they only work after ProcessRequest
 * has set them. IsReusable returns false, so instances are not shared between requests. A
 * NewSessionException from either branch becomes the session-expired reply written by
 * JsonFSContents.
 */
using eXPorter2Logic.fileManager;
using eXPorter2Utils;
using System.Web;
using eXPorter2WebApplication.WebLogic;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using System.Web.Services;

namespace eXPorter2WebApplication.controls
{
	[WebService(Namespace = "http://tempuri.org/")]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	public class JsonFSDirs : IHttpHandler, System.Web.SessionState.IRequiresSessionState
	{
		private HttpRequest Request;
		private HttpResponse Response;

		public void ProcessRequest(HttpContext context)
		{
			Request = context.Request;
			Response = context.Response;

			Response.ContentType = "application/json";

			// When neither flag equals "1", nothing is written, so the reply is an empty body with
			// the JSON content type.
			if (Request["wholeDirTree"] == "1")
				ProcessRequest_WholeDirTree();
			else if (Request["getSubDirs"] == "1")
				ProcessRequest_SubDirs();
		}

		public bool IsReusable { get { return false; } }

		public static string GetRedirectAddress_WholeDirTree()
		{
			// The fsEntryId value is left empty so callers append the id to the end of this
			// string.
			return "~/controls/JsonFSDirs.ashx?wholeDirTree=1&fsEntryId=";
		}

		public static string GetRedirectAddress_SubDirs()
		{
			return "~/controls/JsonFSDirs.ashx?getSubDirs=1";
		}

		private void ProcessRequest_WholeDirTree()
		{
			try
			{
				//Parameters
				int fsEntryId = int.Parse(Request["fsEntryId"]);

				// Staying null when no list was sent selects the single-argument GetWholeDirTree
				// overload in WriteResponse_WholeDirTree, which is different from passing an empty
				// list.
				List<int> expandedDirIds = null;

				string expandedDirIdsRaw = Request["expandedDirIds"] ?? "";
				if (!string.IsNullOrEmpty(expandedDirIdsRaw))
				{
					// Ids are separated by semicolons and empty entries are dropped, e.g. "4;;9"
					// gives [4, 9]. int.Parse throws on a non-numeric entry, and only
					// NewSessionException is handled below.
					string[] arr = expandedDirIdsRaw.Split(new char[] { ';' },
						System.StringSplitOptions.RemoveEmptyEntries);

					expandedDirIds = new List<int>();

					foreach (string expandedDirIdRaw in arr)
					{
						int expandedDirId = int.Parse(expandedDirIdRaw);
						expandedDirIds.Add(expandedDirId);
					}
				}

				WriteResponse_WholeDirTree(fsEntryId, expandedDirIds);
			}
			catch (NewSessionException)
			{
				JsonFSContents.WriteResponse_SessionExpired(Response);
			}
		}

		private void WriteResponse_WholeDirTree(int fsEntryId, List<int> expandedDirIds)
		{
			//Contents
			List<DirTreeNode> rowList = expandedDirIds == null ? FileSystemProvider.instance.GetWholeDirTree(fsEntryId)
				: FileSystemProvider.instance.GetWholeDirTree(fsEntryId, expandedDirIds);
			int count = rowList.Count();

			// pageIndex and pageSize are fixed at 1 and totalRows is the row count. Each row
			// becomes {i, d}: i is its position found by IndexOf, and d holds id, name, address,
			// level, parent id ("null" for a root), then the leaf and expanded flags as
			// "true"/"false" strings.
			var data = new
			{
				pageIndex = 1,
				pageSize = 1,
				totalRows = count,

				rows = rowList.Select(
					row => new
					{
						i = rowList.IndexOf(row),
						d = new string[] {
							row.fsEntryId.ToString(),
							row.name,
							row.address,
							row.level.ToString(),
							row.parentDirId.HasValue ? row.parentDirId.Value.ToString() : "null",
							row.isLeaf ? "true" : "false",
							row.isExpanded ? "true" : "false"
						}
					}
				).ToArray()
			};

			//Write
			JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
			string toRet = jsonSerializer.Serialize(data);

			Response.Write(toRet);
		}

		private void ProcessRequest_SubDirs()
		{
			try
			{
				//Parameters
				int? fsEntryId = Utils.ParseInt(Request["nodeid"]);

				// The id is nullable and is passed unchanged to GetDirs, which is called with null
				// whenever ParseInt yields null.
				WriteResponse_SubDirs(fsEntryId);
			}
			catch (NewSessionException)
			{
				JsonFSContents.WriteResponse_SessionExpired(Response);
			}
		}

		private void WriteResponse_SubDirs(int? fsEntryId)
		{
			//Contents
			List<DirTreeNode> rowList = FileSystemProvider.instance.GetDirs(fsEntryId);
			int count = rowList.Count();

			// Same row layout as the whole-tree reply, except that the expanded flag is always
			// "false".
			var data = new
			{
				pageIndex = 1,
				pageSize = 1,
				totalRows = count,

				rows = rowList.Select(
					row => new
					{
						i = rowList.IndexOf(row),
						d = new string[] {
							row.fsEntryId.ToString(),
							row.name,
							row.address,
							row.level.ToString(),
							row.parentDirId.HasValue ? row.parentDirId.Value.ToString() : "null",
							row.isLeaf ? "true" : "false",
							"false"
						}
					}
				).ToArray()
			};

			//Write
			JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
			string toRet = jsonSerializer.Serialize(data);

			Response.Write(toRet);
		}
	}
}
