/*
 * Edits the column pairs of one table relation held in the session list of relations. On the first
 * request it fills two column drop-downs from the selected columns of the relation's primary and
 * secondary tables and builds a client script with each column's type. In edit mode, the script
 * also re-adds the relation's existing column pairs. The browser keeps the chosen pairs in a
 * hidden field, which each postback copies into view state. OK rebuilds the relation's details
 * from that text. Cancel drops a relation that was only being added, and both buttons then return
 * to the relation page.
 */
namespace eXPorter2WebApplication
{
  using System;
  using System.Collections.Generic;
  using System.Text;
  using System.Web.UI;
  using System.Web.UI.HtmlControls;
  using System.Web.UI.WebControls;
  using eXPorter2Common;
  using eXPorter2Controls;
  using eXPorter2DataSets;
  using eXPorter2Logic;
  using eXPorter2Utils;
  using eXPorter2WebApplication.WebLogic;

  public partial class DictTableRelationDetailsCtrl : eXPorter2Controls.eControl
  {
    /// <summary>
    /// Script text built up during the request. MyDataBind, BindValues and BindStartupValues append
    /// to it, and OnPreRender puts the control IDs in front, adds the refresh call and registers it
    /// once. It starts empty on every request, so a postback emits only the parts added in that
    /// request.
    /// </summary>
    private string script = string.Empty;
    
    protected void Page_Load(object sender, EventArgs e)
    {
      // Without page parameters or a table list from the table selection step, nothing can be
      // bound, so the user is sent back to the dictionary table page.
      if (Parameters == null || SelectTablesCtrl.dtTablesViews == null)
      {
        HistoryManager.Redirect(DictionaryTable.GetRedirectAddress(), true);
      }
      
      ResourceHelper.AddLocalizedJavascript(this.Page, "~/admin/DictTableRelationDetails.js");
      
      // Binding runs only on the first request. Page_Load runs before the button click handlers,
      // so copying the hidden field here makes ItemsString current when ButtonOK_Click reads it.
      if (!IsPostBack)
      {
        MyDataBind();
        this.Page.SetFocus(ddlPrimaryColumn);
      }
      else
      {
        GetItemsFromJS();
      }
    }

    private DictTableRelationDetailsParams Parameters
    {
      get
      {
        return ((DictTableRelationDetails)this.Page).Parameters;
      }
    }

    /// <summary>
    /// Only the last entry of the relation-type list depends on the database: it is enabled when
    /// the current database reports full outer join support. In edit mode the existing pairs are
    /// queued for the client after the drop-downs are filled.
    /// </summary>
    private void MyDataBind()
    {
      ddlRelationType.Items[ddlRelationType.Items.Count - 1].Enabled = Current.anyDB.supportsFullOuterJoin;
      
      if (Parameters != null)
      {
        CRelation relation = GetCurrentDictRelation();
        if (relation != null)
        {
          // Both overloads take the relation's table descriptions, not its table names, to look up
          // columns.
          MyDataBind(relation.PrimaryTableSchema, relation.PrimaryTableDesc, relation.SecondaryTableSchema, relation.SecondaryTableDesc, relation.RelationType);
          
          if (Parameters.cmdRelation == DictTableRelationDetailsParams.ECmdRelation.edit)
          {
            BindStartupValues(relation);
          }
        }
      }
    }

    /// <summary>
    /// Fills both column drop-downs with the columns whose selected flag is 1, sorted by name,
    /// using the description as both text and value. It then selects the relation type, emits the
    /// column-type arrays and preselects a matching pair.
    /// </summary>
    private void MyDataBind(string primarySchema, string primaryTableDesc, string secondarySchema, string secondaryTableDesc, ERelationType relation)
    {
      LabelPrimaryTable.Text = String.Format("[{0}] {1}", primarySchema, primaryTableDesc);
      LabelSecondaryTable.Text = String.Format("[{0}] {1}", secondarySchema, secondaryTableDesc);

      dsViewDict.SysColumnsDataTable dtPrimary = SelectColumnsCtrl.GetDataTable(Parameters.cmd, Parameters.dictName, Parameters.dsnName, primaryTableDesc);
      dsViewDict.SysColumnsDataTable dtSecondary = SelectColumnsCtrl.GetDataTable(Parameters.cmd, Parameters.dictName, Parameters.dsnName, secondaryTableDesc);

      // Both tables are the same typed table class, so the filter and sort built from the primary
      // table's column names also work on the secondary table.
      string selectStr = String.Format("{0}=1", dtPrimary.selectedColumn.ColumnName);
      string sortStr = dtPrimary.nameColumn.ColumnName;

      dsViewDict.SysColumnsRow[] drColumnsPrimary = (dsViewDict.SysColumnsRow[])dtPrimary.Select(selectStr, sortStr);
      dsViewDict.SysColumnsRow[] drColumnsSecondary = (dsViewDict.SysColumnsRow[])dtSecondary.Select(selectStr, sortStr);

      ddlPrimaryColumn.DataSource = drColumnsPrimary;
      ddlPrimaryColumn.DataTextField = dtPrimary.ARTdescriptionColumn.ColumnName;
      ddlPrimaryColumn.DataValueField = dtPrimary.ARTdescriptionColumn.ColumnName;
      ddlPrimaryColumn.DataBind();

      ddlSecondaryColumn.DataSource = drColumnsSecondary;
      ddlSecondaryColumn.DataTextField = dtSecondary.ARTdescriptionColumn.ColumnName;
      ddlSecondaryColumn.DataValueField = dtSecondary.ARTdescriptionColumn.ColumnName;
      ddlSecondaryColumn.DataBind();
      
      //relation
      ddlRelationType.SelectedValue = ((int)relation).ToString();

      //Javascript values
      BindValues(drColumnsPrimary, drColumnsSecondary);
      
      //Shortcut
      for (int i = 0; i < drColumnsPrimary.Length; i++)
      {
        bool foundSame = false;
        for (int j = 0; j < drColumnsSecondary.Length; j++)
        {
          if (drColumnsPrimary[i].ARTdescription == drColumnsSecondary[j].ARTdescription)
          {
            ddlPrimaryColumn.SelectedIndex = i;
            ddlSecondaryColumn.SelectedIndex = j;
            
            foundSame = true;
            break;
          }
        }
        if (foundSame)
          break;
      }
    }
    
    private List<CRelation> dictRelations
    {
      get
      {
        return Session[oldWSKeys.DictRel] as List<CRelation>;
      }
    }
    
    /// <summary>
    /// Emits two JavaScript arrays of column type codes. They are built from the same row arrays
    /// that were bound to the drop-downs, so index i of each array matches item i of its drop-down.
    /// A missing length is passed to GetColumnType as null.
    /// </summary>
    private void BindValues(dsViewDict.SysColumnsRow[] drColumnsPrimary, dsViewDict.SysColumnsRow[] drColumnsSecondary)
    {
      StringBuilder sb = new StringBuilder();
      
      sb.Append("exp_dictTableRelationDetails.primaryTypes = new Array();\r\n");
      
      foreach (dsViewDict.SysColumnsRow dr in drColumnsPrimary)
      {
        int? colLenPrimary = (!dr.IslengthNull()) ? (int?)dr.length : null;
        EColumnType currCT = Current.anyDB.GetColumnType(dr.type, colLenPrimary);
        
        sb.Append(String.Format("exp_dictTableRelationDetails.primaryTypes.push({0})\r\n", (int)currCT));
      }
      
      sb.Append("exp_dictTableRelationDetails.secondaryTypes = new Array();\r\n");
      
      foreach (dsViewDict.SysColumnsRow dr in drColumnsSecondary)
      {
        int? colLenSecondary = (!dr.IslengthNull()) ? (int?)dr.length : null;
        EColumnType currCT = Current.anyDB.GetColumnType(dr.type, colLenSecondary);
        
        sb.Append(String.Format("exp_dictTableRelationDetails.secondaryTypes.push({0})\r\n", (int)currCT));
      }
      
      script += sb.ToString();
    }
    
    /// <summary>
    /// Emits an ActualAddRelation call for each stored pair that DictUtils still finds valid
    /// against the tables' current columns. Invalid pairs are left out, so saving drops them. The
    /// descriptions are escaped because they go inside single-quoted JavaScript strings.
    /// </summary>
    private void BindStartupValues(CRelation dictRelation)
    {
      StringBuilder sb = new StringBuilder();
      foreach (CRelationDetails rd in dictRelation.RelationDetails)
      {
        // These lookups use the schema and table name, while the other lookups in this control use
        // the table description.
        dsViewDict.SysColumnsDataTable primaryColumnsTable = GetColumns(dictRelation.PrimaryTableSchema, dictRelation.PrimaryTableName);
        dsViewDict.SysColumnsDataTable secondaryColumnsTable = GetColumns(dictRelation.SecondaryTableSchema, dictRelation.SecondaryTableName);
        
        bool isValid = DictUtils.IsRelationDetailsValid(rd, primaryColumnsTable, secondaryColumnsTable);
        if (isValid)
        {
          sb.Append(String.Format("exp_dictTableRelationDetails.ActualAddRelation('{0}', '{1}', '{2}');\r\n",
                                  Common.EscapeValueForJavascript(rd.PrimaryColumnDesc),
                                  Common.EscapeValueForJavascript(rd.SecondaryColumnDesc),
                                  CRelationDetails.EOperatorToString(rd.RelOperator)));
        }
      }
      
      script += sb.ToString();
    }
    
    /// <summary>
    /// In add mode the relation being edited is the last entry of the session list. In edit mode it
    /// is the entry at relationIdx. An index outside the list, including -1 from an empty list,
    /// gives null.
    /// </summary>
    private CRelation GetCurrentDictRelation()
    {
      if (Parameters != null)
      {
        int realIdx;
        if (Parameters.cmdRelation == DictTableRelationDetailsParams.ECmdRelation.add)
        {
          realIdx = dictRelations.Count - 1;
        }
        else
        {
          realIdx = Parameters.relationIdx.Value;
        }
        if (realIdx >= 0 && realIdx < dictRelations.Count)
        {
          return dictRelations[realIdx];
        }
      }
      
      return null;
    }
    
    /// <summary>
    /// Turns one submitted triple into a relation detail. The operator text is parsed, and each
    /// description is looked up in its table with quotes escaped for the DataTable filter. The
    /// first matching row supplies the internal column name. If either column is not found, the
    /// pair is skipped without any error.
    /// </summary>
    private void AddNewRelation(CRelation dictRelation, string primaryColumnDesc, string operatorStr, string secondaryColumnDesc)
    {
      if (dictRelation != null)
      {
        string primaryTableDesc = dictRelation.PrimaryTableDesc;
        string secondaryTableDesc = dictRelation.SecondaryTableDesc;
        
        EOperator realOp = CRelationDetails.StringToEOperator(operatorStr);
        
        dsViewDict.SysColumnsDataTable primaryColumnsTable = SelectColumnsCtrl.GetDataTable(Parameters.cmd, Parameters.dictName, Parameters.dsnName, primaryTableDesc);
        dsViewDict.SysColumnsDataTable secondaryColumnsTable = SelectColumnsCtrl.GetDataTable(Parameters.cmd, Parameters.dictName, Parameters.dsnName, secondaryTableDesc);
        
        string selectStr1 = String.Format("{0}='{1}'", primaryColumnsTable.ARTdescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(primaryColumnDesc));
        string selectStr2 = String.Format("{0}='{1}'", secondaryColumnsTable.ARTdescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(secondaryColumnDesc));
        
        dsViewDict.SysColumnsRow[] primaryRowsFound = (dsViewDict.SysColumnsRow[])primaryColumnsTable.Select(selectStr1);
        dsViewDict.SysColumnsRow[] secondaryRowsFound = (dsViewDict.SysColumnsRow[])secondaryColumnsTable.Select(selectStr2);
        
        if (primaryRowsFound.Length > 0 && secondaryRowsFound.Length > 0)
        {
          dsViewDict.SysColumnsRow primaryRow = primaryRowsFound[0];
          dsViewDict.SysColumnsRow secondaryRow = secondaryRowsFound[0];
          
          CRelationDetails newRel = new CRelationDetails(realOp, primaryRow.name, primaryColumnDesc, secondaryRow.name, secondaryColumnDesc);
          dictRelation.RelationDetails.Add(newRel);
        }
      }
    }

    protected void ButtonOK_Click(object sender, EventArgs e)
    {
      try
      {
        CRelation dictRelation = GetCurrentDictRelation();
        if (dictRelation != null)
        {
          if (Parameters != null && Parameters.cmdRelation == DictTableRelationDetailsParams.ECmdRelation.edit)
          {
            // In edit mode the stored details are cleared first, so the submitted list replaces
            // them rather than adding to them.
            dictRelation.RelationDetails.Clear();
          }
          
          string s = ItemsString;
          if (s != null)
          {
            // The hidden field holds one value per line, in groups of three: primary column
            // description, operator, secondary column description. For example, six lines give two
            // details. A count that is not a multiple of three, such as five, adds nothing.
            string[] ss = s.Replace("\r\n", "\n").Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (ss.Length % 3 == 0)
            {
              for (int i = 0; i < ss.Length; i += 3)
              {
                string primaryColDesc = ss[i];
                string op = ss[i + 1];
                string secondaryColDesc = ss[i + 2];
                
                AddNewRelation(dictRelation, primaryColDesc, op, secondaryColDesc);
              }
            }
          }
          
          // A relation left with no details is removed from the session list. Otherwise it takes
          // the relation type chosen in the drop-down.
          if (dictRelation.RelationDetails.Count == 0)
          {
            dictRelations.Remove(dictRelation);
          }
          else
          {
            dictRelation.RelationType = (ERelationType)int.Parse(ddlRelationType.SelectedValue);
          }
        }
        
        // The redirect still uses the relation's tables and type, even if it was just removed from
        // the list.
        GoBack(dictRelation);
      }
      catch (Exception ex)
      {
        WebUtils.Alert(MyError.Print(ex), "error", ButtonOK);
      }
    }
    
    protected void ButtonCancel_Click(object sender, EventArgs e)
    {
      try
      {
        CRelation dictRelation = GetCurrentDictRelation();
        // Only a relation that was being added is removed. An edited relation keeps its stored
        // details unchanged.
        if (dictRelation != null && Parameters.cmdRelation == DictTableRelationDetailsParams.ECmdRelation.add)
        {
          dictRelations.Remove(dictRelation);
        }
        
        GoBack(dictRelation);
      }
      catch (Exception ex)
      {
        WebUtils.Alert(MyError.Print(ex), "error", ButtonCancel);
      }
    }
    
    /// <summary>
    /// Without parameters no redirect happens. With a relation, the target address carries its
    /// schemas, table descriptions and relation type. Without one, only the table-selection
    /// parameters are passed.
    /// </summary>
    private void GoBack(CRelation dictRelation)
    {
      if (Parameters != null)
      {
        HistoryManager.OnCancelButtonClick();
        if (dictRelation != null)
        {
          this.Response.Redirect(
            DictTableRelation.GetRedirectAddress((DictTableRelationParams)Parameters, dictRelation.PrimaryTableSchema, dictRelation.PrimaryTableDesc, dictRelation.SecondaryTableSchema, dictRelation.SecondaryTableDesc, dictRelation.RelationType));
        }
        else
        {
          this.Response.Redirect(
            DictTableRelation.GetRedirectAddress((SelectTablesParams)Parameters));
        }
      }
    }

    /// <summary>
    /// The pair list last submitted from the browser, kept in view state under "Items"; null until
    /// the first postback sets it.
    /// </summary>
    public string ItemsString
    {
      get
      {
        return this.ViewState["Items"] as string;
      }
      set
      {
        this.ViewState["Items"] = value;
      }
    }
    
    private void GetItemsFromJS()
    {
      ItemsString = HiddenFieldItems.Value;
    }
    
    protected override void OnPreRender(EventArgs e)
    {
      StringBuilder sb = new StringBuilder();
      // The client IDs go first in the final script, so the script object knows its controls
      // before the add calls and the type refresh run.
      sb.AppendLine(String.Format("exp_dictTableRelationDetails.ddlPrimaryColumn_Id = '{0}';\r\n", ddlPrimaryColumn.ClientID));
      sb.AppendLine(String.Format("exp_dictTableRelationDetails.ddlSecondaryColumn_Id = '{0}';\r\n", ddlSecondaryColumn.ClientID));
      sb.AppendLine(String.Format("exp_dictTableRelationDetails.ddlOperator_Id = '{0}';\r\n", ddlOperator.ClientID));
      sb.AppendLine(String.Format("exp_dictTableRelationDetails.ListBoxRelations_Id = '{0}';\r\n", ListBoxRelations.ClientID));
      sb.AppendLine(String.Format("exp_dictTableRelationDetails.HiddenFieldItems_Id = '{0}';\r\n", HiddenFieldItems.ClientID));
      sb.AppendLine(String.Format("exp_dictTableRelationDetails.SpanPrimaryType_Id = '{0}';\r\n", SpanPrimaryType.ClientID));
      sb.AppendLine(String.Format("exp_dictTableRelationDetails.SpanSecondaryType_Id = '{0}';\r\n", SpanSecondaryType.ClientID));
      
      script = sb.ToString() + script;

      ddlPrimaryColumn.Attributes["onclick"] = "exp_dictTableRelationDetails.RefreshDisplayedColumnTypes()";
      ddlSecondaryColumn.Attributes["onclick"] = "exp_dictTableRelationDetails.RefreshDisplayedColumnTypes()";

      // Runs last, after the type arrays exist, so the spans show the types of the initially
      // selected columns.
      script += "exp_dictTableRelationDetails.RefreshDisplayedColumnTypes();\r\n";
      
      ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_script", script, true);
      
      base.OnPreRender(e);
    }
    
    /// <summary>
    /// Returns null when the page has no parameters.
    /// </summary>
    private dsViewDict.SysColumnsDataTable GetColumns(string tableSchema, string tableName)
    {
      if (Parameters != null)
      {
        return SelectColumnsCtrl.GetDataTable(Parameters.cmd, Parameters.dictName, Parameters.dsnName, tableSchema, tableName);
      }
      return null;
    }
    
    /// <summary>
    /// Returns an empty string when the local resource is missing; GetPageTitle returns the raw
    /// resource object, which may be null.
    /// </summary>
    public string GetMenuTitle()
    {
      string s = string.Empty;
      
      object obj = GetLocalResourceObject("MenuTitle");
      if (obj != null)
      {
        s = obj.ToString();
      }
      
      return s;
    }
    
    public object GetPageTitle()
    {
      return GetLocalResourceObject("PageTitle");
    }
  }
}
