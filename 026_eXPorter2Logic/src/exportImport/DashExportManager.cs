/*
 * Exports a chosen set of dashboards into one XML document, together with the LPs they reference
 * and the users and user groups that have access to them. The file is then written along with the
 * dashboards' logo images. ExportDashboards fixes the order: LPs linked to any selected dashboard
 * go first, then the dashboards, then the users and groups gathered along the way in one shared
 * UserExportSettings. Each dashboard is read into an XDADash snapshot by Create, which also builds
 * its XDADashlet and XDARelatedLP children, and GetNode turns that snapshot into a Dashboard
 * element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Common.exportImport;
using eXPorter2DataSets;
using DashletRow = eXPorter2DataSets.ds1.DashletRow;

namespace eXPorter2Logic.exportImport
{
	public class DashExportManager : ExportManager
	{
		/// <summary>
		/// Adds the dashboard count to the progress total before anything is exported. The
		/// UserExportSettings returned by the LP export is handed to the dashboard step, so both
		/// steps add their users and groups to the same collection.
		/// </summary>
		private static UserExportSettings ActualExportDashboards( List<string> dashNames, XmlElement rootNode
			, out Dictionary<string, /*absolute PathLogoImage*/string> logoDict, ExportProgress exportProgress )
		{
			int allCount = dashNames.Count;
			exportProgress.AddToAllCount( allCount );

			List<string> lpNames = DashExportManager.GetLPNames( dashNames );
			UserExportSettings userExportSettings = LPExportManager.ActualExportLPs( lpNames, rootNode, exportProgress );

			// ---------- exportuju dashboardy
			logoDict = DashExportManager.ActualExportDashboardsOnly( dashNames, rootNode, userExportSettings, exportProgress );

			return userExportSettings;
		}

		/// <summary>
		/// Merges the related LPs of all dashboards into one list without duplicates, in first-seen
		/// order. For example, dashboards with LPs [L1, L2] and [L2, L3] give [L1, L2, L3], so a
		/// shared LP is exported only once.
		/// </summary>
		private static List<string> GetLPNames( List<string> dashNames )
		{
			List<string> lpNames = new List<string>();

			foreach (string dashName in dashNames)
			{
				List<string> dashLPNames = CManagerDashboard.GetRelatedLPs( dashName );
				foreach (string otherLPName in dashLPNames)
				{
					if (lpNames.IndexOf( otherLPName ) < 0)
					{
						lpNames.Add( otherLPName );
					}
				}
			}

			return lpNames;
		}

		/// <summary>
		/// Returns null on success and a MyError wrapping the exception otherwise, so nothing is
		/// thrown to the caller. Users are exported only after both the LP and dashboard steps have
		/// filled the settings. The file is written as the last step, so a failure earlier writes
		/// nothing.
		/// </summary>
		public static MyError ExportDashboards( DashExportSettings exportOptions, ExportProgress exportProgress )
		{
			try
			{
				// ---------- pripravim export xml soubor
				XmlElement rootNode = ExportManager.CreateExportXmlBase();

				// ---------- exportuju dashboardy
				Dictionary<string, /*absolute PathLogoImage*/string> logoDict;
				UserExportSettings userExportSettings = DashExportManager.ActualExportDashboards( exportOptions.dashNames, rootNode, out logoDict, exportProgress );

				// ---------- exportuju uzivatele a user groupy
				UserExportManager.ActualExportUsers( userExportSettings, rootNode );

				// ---------- ulozim xml
				ExportManager.WriteXmlToFile( exportOptions, rootNode.OwnerDocument, logoDict ); // vcetne ULOZENI

				return null; // bez chyby
			}
			catch (Exception ex)
			{
				return new MyError( ex );
			}
		}

		/// <summary>
		/// Appends one Dashboards element under the root, with a Dashboard child per name in the
		/// given order. For each dashboard it records the absolute logo path keyed by dashboard
		/// name and feeds the dashboard's access rights into userExportSettings. It then reports
		/// one finished item, matching the count added in ActualExportDashboards.
		/// </summary>
		private static Dictionary<string, /*absolute PathLogoImage*/string> ActualExportDashboardsOnly( List<string> dashNames, XmlElement rootNode
			, UserExportSettings userExportSettings, ExportProgress exportProgress )
		{
			Dictionary<string, string> logoDict = new Dictionary<string, string>();

			XmlElement nodeDashs = rootNode.OwnerDocument.CreateElement( "Dashboards" );
			rootNode.AppendChild( nodeDashs );

			foreach (string dashName in dashNames)
			{
				// ---------- vytvori objekt
				XDADash xda_Dash = XDADash.Create( dashName );

				// ---------- do xml vyexportuje dash
				XmlElement nodeDash = xda_Dash.GetNode( rootNode.OwnerDocument );

				nodeDashs.AppendChild( nodeDash );

				// ---------- vlozim data do slovniku
				string pathLogoImage = eXPorter2Logic.dashboard.CLogoManager.GetDashboardLogoAbsoluteFilePath( dashName );
				// Dashboards without a logo get no entry, so the dictionary can have fewer keys
				// than there are dashboards.
				if (pathLogoImage != null)
					logoDict[dashName] = pathLogoImage;

				// ---------- exportuju uzivatele a user groupy
				UserExportManager.AddFrom( userExportSettings, xda_Dash );

				exportProgress.OnItemExported();
			}

			return logoDict;
		}
	}

#region XDA classes for export
	/// <summary>
	/// In-memory snapshot of one dashboard, serialised by GetNode. The constructor is private, so
	/// instances come only from Create, which fills every list before GetNode walks them.
	/// </summary>
	public class XDADash : ExportNodeWithAttributes<XDADash.EAttribute>
	{
		// ---------- other
		private string summary;
		private List<XDADashlet> xdaDashlets;
		private List<XDARelatedLP> xdaRelatedLPs;
		public List<XUserAccessRight> xUserAccessRights;
		public List<XUserGroupAccessRight> xUserGroupAccessRights;
		public string owner;

		/// <summary>
		/// Keys of the attributes written on the Dashboard element. Create adds a value for every
		/// member: nullable columns become empty strings and flags become "1" or "0".
		/// </summary>
		public enum EAttribute
		{
			DashboardName, DashTypeName, ColumnsCount, DashletBGColour, DashletFGColour,
			CreatorName, DateCreated, ModificatorName, DateModified,
			AllowMultipleInstances, AllowRefresh, Owner, IsDemo
		}

		private XDADash( string owner )
		{
			this.owner = owner;
		}

		/// <summary>
		/// Loads the dashboard row, its dashlets, its related LPs and the users and user groups
		/// granted access, each by a separate query. Null columns become empty strings, so every
		/// attribute is present. Dates are formatted with ExportManager.dateTimeFormat.
		/// </summary>
		public static XDADash Create( string dashName )
		{
			eXPorter2DataSets.dsViewDash.ViewDashboardRow drDash = CManagerDashboard.GetDashboard( dashName );
			// Owner is kept both in the owner field and as the Owner attribute.
			string owner = (drDash.IsOwnerNull() ? string.Empty : drDash.Owner);
			XDADash xdaDash = new XDADash( owner );

			xdaDash.attributes.Add( EAttribute.DashboardName, drDash.DashboardName );
			xdaDash.attributes.Add( EAttribute.DashTypeName, drDash.IsDashTypeNameNull() ? string.Empty : drDash.DashTypeName );
			xdaDash.attributes.Add( EAttribute.ColumnsCount, drDash.ColumnsCount.ToString() );
			xdaDash.attributes.Add( EAttribute.DashletBGColour, drDash.IsDashletBGColourNull() ? string.Empty : drDash.DashletBGColour.ToString() );
			xdaDash.attributes.Add( EAttribute.DashletFGColour, drDash.IsDashletFGColourNull() ? string.Empty : drDash.DashletFGColour.ToString() );
			xdaDash.attributes.Add( EAttribute.CreatorName, drDash.IsCreatorNameNull() ? string.Empty : drDash.CreatorName );
			xdaDash.attributes.Add( EAttribute.DateCreated, drDash.DateCreated.ToString( ExportManager.dateTimeFormat ) );
			xdaDash.attributes.Add( EAttribute.ModificatorName, drDash.IsModificatorNameNull() ? string.Empty : drDash.ModificatorName );
			xdaDash.attributes.Add( EAttribute.DateModified, drDash.IsDateModifiedNull() ? string.Empty : drDash.DateModified.ToString( ExportManager.dateTimeFormat ) );
			xdaDash.attributes.Add( EAttribute.AllowMultipleInstances, (drDash.AllowMultipleInstances ? "1" : "0") );
			xdaDash.attributes.Add( EAttribute.AllowRefresh, (drDash.AllowRefresh ? "1" : "0") );
			xdaDash.attributes.Add( EAttribute.Owner, owner );
			xdaDash.attributes.Add( EAttribute.IsDemo, (drDash.IsDemo ? "1" : "0") );

			xdaDash.summary = (drDash.IsSummaryNull() ? string.Empty : drDash.Summary);

			// ---------- dashlety
			eXPorter2DataSets.ds1.DashletDataTable dt1 = CManagerDashboard.GetDashlets( dashName );
			xdaDash.xdaDashlets = new List<XDADashlet>( dt1.Count );
			foreach (DashletRow drDashlet in dt1)
			{
				xdaDash.xdaDashlets.Add( XDADashlet.Create( drDashlet ) );
			}

			// ---------- related LPs
			{
				List<string> related_LPs = CManagerDashboard.GetRelatedLPs( dashName );
				xdaDash.xdaRelatedLPs = new List<XDARelatedLP>();
				// The Sequence attribute is the LP's position in the list from GetRelatedLPs,
				// starting at 0, so the export keeps that order.
				for (int i = 0; i < related_LPs.Count; i++)
				{
					string lpName = related_LPs[i];
					xdaDash.xdaRelatedLPs.Add( XDARelatedLP.Create( lpName, i ) );
				}
			}

			// ---------- user access rights
			using (eXPorter2DataSets.ds2TableAdapters.UserDashTableAdapter adapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.UserDashTableAdapter>())
			{
				var def1 = adapter.GetDataByDashboardName( dashName );
				xdaDash.xUserAccessRights = new List<XUserAccessRight>( def1.Count );
				foreach (var dr2 in def1)
				{
					xdaDash.xUserAccessRights.Add( XUserAccessRight.Create( dr2.UserName ) );
				}
			}

			// ---------- user group access rights
			using (eXPorter2DataSets.ds2TableAdapters.UsergroupDashTableAdapter adapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.UsergroupDashTableAdapter>())
			{
				var def1 = adapter.GetDataByDashboardName( dashName );
				xdaDash.xUserGroupAccessRights = new List<XUserGroupAccessRight>( def1.Count );
				foreach (var dr2 in def1)
				{
					xdaDash.xUserGroupAccessRights.Add( XUserGroupAccessRight.Create( dr2.UsergroupName ) );
				}
			}

			return xdaDash;
		}

		/// <summary>
		/// Writes the attributes first, then the children in a fixed order: Summary, Dashlets,
		/// RelatedLPs, UserAccessRights, UserGroupAccessRights. Containers are appended even when
		/// empty, so each Dashboard element always has all five children. The caller attaches the
		/// returned element.
		/// </summary>
		public System.Xml.XmlElement GetNode( System.Xml.XmlDocument xmlDoc )
		{
			XmlElement nodeDash = xmlDoc.CreateElement( "Dashboard" );
			this.WriteAttributes( nodeDash, xmlDoc );

			// Summary
			XmlElement nodeSummary = xmlDoc.CreateElement( "Summary" );
			nodeSummary.InnerText = summary;
			nodeDash.AppendChild( nodeSummary );

			XmlElement nodeDashlets = xmlDoc.CreateElement( "Dashlets" );
			foreach (XDADashlet xda_item in xdaDashlets)
			{
				XmlElement node = xda_item.GetNode( xmlDoc );
				nodeDashlets.AppendChild( node );
			}
			nodeDash.AppendChild( nodeDashlets );

		#region RelatedLPs
			{
				XmlElement nodeRelatedLPs = xmlDoc.CreateElement( "RelatedLPs" );
				foreach (XDARelatedLP xda_item in xdaRelatedLPs)
				{
					XmlElement node = xda_item.GetNode( xmlDoc );
					nodeRelatedLPs.AppendChild( node );
				}
				nodeDash.AppendChild( nodeRelatedLPs );
			}
		#endregion

		#region XUserAccessRights
			{
				XmlElement nodeUserAccessRights = xmlDoc.CreateElement( "UserAccessRights" );
				foreach (XUserAccessRight xda_item in xUserAccessRights)
				{
					XmlElement node = xda_item.GetNode( xmlDoc );
					nodeUserAccessRights.AppendChild( node );
				}
				nodeDash.AppendChild( nodeUserAccessRights );
			}
		#endregion

		#region XUCGroupAccessRights
			{
				XmlElement nodeUsergroupAccessRights = xmlDoc.CreateElement( "UserGroupAccessRights" );
				foreach (XUserGroupAccessRight xda_item in xUserGroupAccessRights)
				{
					XmlElement node = xda_item.GetNode( xmlDoc );
					nodeUsergroupAccessRights.AppendChild( node );
				}
				nodeDash.AppendChild( nodeUsergroupAccessRights );
			}
		#endregion

			return nodeDash;
		}
	}

	/// <summary>
	/// Snapshot of one dashlet row. Summary and PathLevelsXml are stored as empty strings when
	/// null, while Name and PathImage are taken as they are.
	/// </summary>
	internal class XDADashlet : ExportNodeWithAttributes<XDADashlet.EAttribute>
	{
		private string summary;				// string NULL
		private string pathLevelsXml;		// xml NULL

		public enum EAttribute
		{
			Sequence, Name, PathImage
		}

		private XDADashlet()
		{
		}

		public static XDADashlet Create( DashletRow drDashlet )
		{
			XDADashlet xdaDashlet = new XDADashlet();

		#region attributes
			xdaDashlet.attributes.Add( EAttribute.Sequence, drDashlet.Sequence.ToString() );
			xdaDashlet.attributes.Add( EAttribute.Name, drDashlet.Name );
			xdaDashlet.attributes.Add( EAttribute.PathImage, drDashlet.PathImage );
		#endregion

			xdaDashlet.summary = (drDashlet.IsSummaryNull() ? string.Empty : drDashlet.Summary);
			xdaDashlet.pathLevelsXml = (drDashlet.IsPathLevelsXmlNull() ? string.Empty : drDashlet.PathLevelsXml);

			return xdaDashlet;
		}

		/// <summary>
		/// Summary is set as InnerText, so its characters are escaped. PathLevels is set as
		/// InnerXml, so the stored string is parsed as markup and must be a well-formed fragment;
		/// otherwise XmlException is thrown and ExportDashboards returns it as a MyError.
		/// </summary>
		public System.Xml.XmlElement GetNode( System.Xml.XmlDocument xmlDoc )
		{
			XmlElement nodeThis = xmlDoc.CreateElement( "Dashlet" );
			WriteAttributes( nodeThis, xmlDoc );

			// Summary
			XmlElement nodeSummary = xmlDoc.CreateElement( "Summary" );
			nodeSummary.InnerText = summary;
			nodeThis.AppendChild( nodeSummary );

			// PathLevels
			XmlElement nodePathLevel = xmlDoc.CreateElement( "PathLevels" );
			nodePathLevel.InnerXml = pathLevelsXml;
			nodeThis.AppendChild( nodePathLevel );

			return nodeThis;
		}
	}

	/// <summary>
	/// One entry of a dashboard's related-LP list, with only its position and LP name as attributes
	/// and no child elements.
	/// </summary>
	internal class XDARelatedLP : ExportNodeWithAttributes<XDARelatedLP.EAttribute>
	{
		// ---------- Attributes
		public enum EAttribute
		{
			Sequence, LPName
		}

		private XDARelatedLP()
		{
		}

		public static XDARelatedLP Create( string lpName, int sequence )
		{
			XDARelatedLP xdaRelatedLP = new XDARelatedLP();

			xdaRelatedLP.attributes.Add( EAttribute.Sequence, sequence.ToString() );
			xdaRelatedLP.attributes.Add( EAttribute.LPName, lpName );

			return xdaRelatedLP;
		}

		public XmlElement GetNode( XmlDocument xmlDoc )
		{
			XmlElement nodeThis = xmlDoc.CreateElement( "RelatedLP" );
			WriteAttributes( nodeThis, xmlDoc );

			return nodeThis;
		}
	}
#endregion
}
