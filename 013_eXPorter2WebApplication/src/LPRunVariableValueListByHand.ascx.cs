/*
 * Wraps a VariableValueListByHand control for one runtime variable of an LP line. MyDataBind
 * resolves the variable, binds the inner list and keeps the LP variable in view state. The other
 * members pass through to the inner control.
 */
namespace eXPorter2WebApplication
{
  using System;
  using System.Collections.Generic;
  using eXPorter2Common;
  using eXPorter2Controls;
  using eXPorter2Logic;
  using eXPorter2Logic.lp;
  using eXPorter2Logic.sql;
  using eXPorter2Logic.variables;

  public partial class RuntimeVariableValueListByHand : eXPorter2Controls.eControl
  {
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    
    public string GetClientId()
    {
      return VariableValueListByHand1.GetClientId();
    }
    
    public void MyDataBind(LPVariable dataItem)
    {
      CVariableRuntime runVar = ManagerVariables.GetRuntimeVar(dataItem.idRuntimeVariable);
      
      // The hand and file flags are true only when the ignore mode is that exact mode.
      RunVarValueDataItem item = new RunVarValueDataItem(runVar.IDVarRuntime, 
                                                         ((CVariable)runVar).Name, 
                                                         dataItem.manyValues, 
                                                         (dataItem.ignoreMode == ELPVarIgnoreMode.handMode), 
                                                         (dataItem.ignoreMode == ELPVarIgnoreMode.fileMode),
                                                         dataItem.columnType
                                                        );
      
      VariableValueListByHand1.MyDataBind(item);
      // Stored selected values are applied only when the variable has been set. An unset variable
      // keeps the list's default state.
      if (!dataItem.IsUnset())
      {
        VariableValueListByHand1.MyDataBind_LPInitValues(dataItem.selectedValues);
      }
      this.DataItem = dataItem;
    }
    
    public LPVariable DataItem
    {
      get
      {
        // The key includes the ClientID, so several instances on one page keep separate items in
        // view state.
        return this.ViewState["DataItem" + this.ClientID] as LPVariable;
      }
      set
      {
        this.ViewState["DataItem" + this.ClientID] = value;
      }
    }
    
    public VariableValueListByHand_LPInfo lpInfo
    {
      set
      {
        VariableValueListByHand1.lpInfo = value;
      }
    }
    
    public List<SqlDataType> GetSelectedValues()
    {
      return VariableValueListByHand1.GetSelectedValues();
    }
  }
}
