/*
 * Page control for the CSV step of the LP designer. The embedded LPStepProc_Csv control does the
 * binding and validation. OK appends its line to LPManager.LPLines and returns to the designer.
 * Both buttons clear the step's session state before leaving.
 */
namespace eXPorter2WebApplication
{
  using System;
  using System.Web.UI;
  using eXPorter2Common;
  using eXPorter2Controls;
  using eXPorter2Logic;
  using eXPorter2Logic.lp;
  using eXPorter2WebApplication.controls;
  using eXPorter2WebApplication.WebLogic;  

  public partial class LPStepParamsCsvCtrl : eXPorter2Controls.eControl
  {
    protected void Page_Load(object sender, EventArgs e)
    {
      if (Parameters == null)
      {
        HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
      }
      
      if (!IsPostBack)
      {
        // If the step control cannot bind, the page stays open but OK is disabled.
        bool b = LPStepProc_Csv1.MyDataBind();
        if (b == false)
        {
          ButtonOK.Enabled = false;
        }
      }
    }
    
    private LPStepParamsCsvParams Parameters
    {
      get
      {
        return ((LPStepParamsCsv)this.Page).Parameters;
      }
    }

    protected void ButtonOK_Click(object sender, EventArgs e)
    {
      try
      {
        if (this.Page.IsValid == true)
        {
          // The step control can refuse the input, and then the page stays open without adding a
          // line.
          if(LPStepProc_Csv1.OnButtonOKClick() == false)
            return;
          
          LPManager.LPLines.Add(LPStepProc_Csv1.GetLine());
          
          LPStepProc_Csv1.ClearSessionParamState();
          
          HistoryManager.Redirect(LPDesigner.GetRedirectAddress((LPDesignerParams)Parameters));
        }
      }
      catch (Exception ex)
      {
        WebUtils.Alert(MyError.Print(ex), "error", (Control) sender);
      }
    }

    protected void ButtonCancel_Click(object sender, EventArgs e)
    {
      try
      {
        LPStepProc_Csv1.ClearSessionParamState();
        
        HistoryManager.OnCancelButtonClick();
        
        // The back address is followed only when IsLocalUrl accepts it. Otherwise the user goes to
        // the designer with the current parameters.
        if (IsLocalUrl(Parameters.back))
          this.Response.Redirect(Parameters.back);
        else
          HistoryManager.Redirect(LPDesigner.GetRedirectAddress(Parameters));
      }
      catch (Exception ex)
      {
        WebUtils.Alert(MyError.Print(ex), "error", (Control) sender);
      }
    }
    
    private static bool IsLocalUrl(string url)
    {
      if (string.IsNullOrEmpty(url))
        return false;
      foreach (char c in url)
      {
        if (char.IsControl(c) || char.IsWhiteSpace(c))
          return false;
      }
      if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
        return false;
      int colon = url.IndexOf(':');
      int stop = url.IndexOfAny(new[] { '/', '?', '#' });
      return colon < 0 || (stop >= 0 && stop < colon);
    }
    
    public int? Index
    {
      get
      {
        return Parameters.index;
      }
    }
    
    /// <summary>
    /// This step has no step index, so it is always null.
    /// </summary>
    public int? StepIndex
    {
      get
      {
        return null;
      }
    }
    
    /// <summary>
    /// Reading this property always throws, with the localized SequenceException text, or an empty
    /// message if that resource is missing. IDProcess behaves the same way.
    /// </summary>
    public int? Sequence
    {
      get
      {
        string s = string.Empty;
        
        object obj = GetGlobalResourceObject("WebResources", "SequenceException");
        if (obj != null)
        {
          s = obj.ToString();
        }
        
        throw new Exception(s);
      }
    }
    public int? Tag
    {
      get
      {
        return Parameters.tag;
      }
    }
    public string Path
    {
      get
      {
        return Parameters.path;
      }
    }
    public int IDProcess
    {
      get
      {
        string s = string.Empty;
        
        object obj = GetGlobalResourceObject("WebResources", "IDProcessException");
        if (obj != null)
        {
          s = obj.ToString();
        }
        
        throw new Exception(s);
      }
    }
    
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
