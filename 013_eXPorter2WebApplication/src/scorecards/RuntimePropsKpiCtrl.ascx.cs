using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2DataRepo.models;
using eXPorter2Common;
using eXPorter2DataSets;

namespace eXPorter2WebApplication.scorecards
{
	public partial class KpiRelationsCtrl : eControl
	{
		protected HtmlTableRow trDesc;
		protected Repeater repeaterDesc;
		protected Label lblThis;

		protected HtmlTableRow trBase;
		protected Repeater repeaterBase;

		protected HtmlTableRow trEPBased;
		protected Label lblEPBased;

		protected Label lblEP;

		protected void Page_Load(object sender, EventArgs e)
		{
		}

		public void MyDataBind(int kpiId)
		{
			RepoKpi repoKpi = new RepoKpi();
			// The KPI is loaded with the current user's name and the Current.UserIsKpi() result.
			Kpi thisKpi = repoKpi.GetKpi(kpiId, Current.user.UserName, Current.UserIsKpi());

			KpiRelationsData kpiRelationsData = new KpiRelationsData(thisKpi);
			GatherBaseRelations(thisKpi, kpiRelationsData, repoKpi);
			GatherDescRelations(thisKpi, kpiRelationsData);
			// Descendants are collected parent-first (A's child B, then B's child C gives [B, C]);
			// reversing puts the deepest descendant first.
			kpiRelationsData.descKpiList.Reverse();
			MyDataBind(kpiRelationsData);
		}

		private void MyDataBind(KpiRelationsData kpiRelationsData)
		{
			// DESC
			if (kpiRelationsData.descKpiList.Count > 0)
			{
				repeaterDesc.DataSource = kpiRelationsData.descKpiList.Select(k => k.Name).ToList();
				repeaterDesc.DataBind();
			}
			else
			{
				trDesc.Visible = false;
			}
			lblThis.Text = kpiRelationsData.thisKpi.Name;

			// BASE
			if (kpiRelationsData.baseKpiList.Count > 0)
			{
				repeaterBase.DataSource = kpiRelationsData.baseKpiList.Select(k => k.Name).ToList();
				repeaterBase.DataBind();
			}
			else
			{
				trBase.Visible = false;
			}

			// EP BASED
			if ((object)kpiRelationsData.thisKpi != (object)kpiRelationsData.epBasedKpi)
			{
				lblEPBased.Text = kpiRelationsData.epBasedKpi.Name;
			}
			else
			{
				trEPBased.Visible = false;
			}

			// EP
			lblEP.Text = string.Format("{0} (Dictionary: \"{1}\")", kpiRelationsData.ep.EPName, kpiRelationsData.ep.Report.DictName);
		}

		private void GatherBaseRelations(Kpi kpi, KpiRelationsData kpiRelationsData, RepoKpi repoKpi)
		{
			if (kpi.IsKpiBased)
			{
				// Only the first KpiOnKpis entry is followed, so the chain is a single line up to
				// the EP-based KPI.
				Kpi baseKpi = kpi.KpiOnKpis.First().BaseKpi;
				kpiRelationsData.baseKpiList.Add(baseKpi);
				GatherBaseRelations(baseKpi, kpiRelationsData, repoKpi);
			}
			else
			{
				// The recursion has already added the last KPI to baseKpiList, so it is removed
				// here to show it only in the EP-based row. For example, X based on Y, based on Z,
				// gives the list [Y] and Z as the EP-based KPI.
				kpiRelationsData.baseKpiList.Remove(kpi);
				kpiRelationsData.epBasedKpi = kpi;

				// The EP is found from the report id of the KPI's first KpiOnEPs entry.
				int idReport = kpi.KpiOnEPs.First().IDReport;
				kpiRelationsData.ep = repoKpi.GetEP(idReport);
			}
		}

		private void GatherDescRelations(Kpi kpi, KpiRelationsData kpiRelationsData)
		{
			// Each level adds all its direct children before recursing into them, and the
			// recursion stops at KPIs with no descendants.
			List<Kpi> kpiList = kpi.DescendantKpiOnKpis.Select(dk => dk.Kpi).ToList();
			kpiRelationsData.descKpiList.AddRange(kpiList);
			foreach (Kpi descendantKpi in kpiList)
			{
				GatherDescRelations(descendantKpi, kpiRelationsData);
			}
		}
	}

	/// <summary>
	/// Holds the results of the relation walks: the KPI shown, its descendants, its intermediate
	/// base KPIs, the EP-based KPI and its EP.
	/// </summary>
	class KpiRelationsData
	{
		public Kpi thisKpi { get; private set; }
		public List<Kpi> descKpiList = new List<Kpi>();
		public List<Kpi> baseKpiList = new List<Kpi>();
		public Kpi epBasedKpi;
		public EP ep;

		public KpiRelationsData(Kpi thisKpi)
		{
			this.thisKpi = thisKpi;
		}
	}
}
