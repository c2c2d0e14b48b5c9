/*
 * Lets the user pick one kind of step and append it to the line list held by LPManager, or hand
 * off to a parameter page that builds it. The active tab decides the kind: execution plans,
 * macros, system processes or process control. The tab index lives in a hidden field. OnPreRender
 * passes that field's client id to the client-side manager and, on the first load, seeds the field
 * from the tab container. ButtonAdd_Click then reads the index back on postback. Finished steps
 * return to the designer through GoBack. System processes redirect to a page that gathers the
 * step's parameters.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;

using eXPorter2WebApplication.WebLogic;

using eXPorter2Controls;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using System.Collections.Generic;

namespace eXPorter2WebApplication
{
    public partial class AddLPStepCtrl : eControl
    {
        /// <summary>
        /// Without parameters there is no line list to add to, so the user is sent to the designer
        /// of the current user's default dictionary instead.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Parameters == null)
            {
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
            }

            // The row-command delegates are set on every request, postbacks included, because the
            // child controls are rebuilt each time and would otherwise have no handler when a row
            // is clicked.
            SelectEP1.onRowCommandDelegate = new controls.SelectEP.OnRowCommandDelegate(ActualAddStep_EP);
            AddLPStep_SysProc1.onRowCommandDelegate = new controls.AddLPStep_SysProc.OnRowCommandDelegate(ActualAddStep_SysProc);

            if (!IsPostBack)
            {
                // The starting tab comes from the page parameters only on the first load; later
                // requests keep whatever tab the client selected.
                TabContainer1.ActiveTabIndex = Parameters.tabIndex;
                AddLPStep_ProcControl1.MyDataBind();
                AddLPStep_Macros1.MyDataBind();

                Page.SetFocus(ButtonAdd);
            }

        }

        private AddLPStepParams Parameters
        {
            get
            {
                return ((AddLPStep)Page).Parameters;
            }
        }

        /// <summary>
        /// Dispatches on the tab index from GetTabIndex. An index outside 0 to 3, or a tab with
        /// nothing selected, adds nothing and leaves the page where it is.
        /// </summary>
        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                int tabIndex = GetTabIndex();
                if (tabIndex == 0) 
                {
                    // EP
                    // --------------
                    List<CSimpleEP> selectedEPs = SelectEP1.GetSelectedEPs();

                    // Each selected plan is added with goBack false, so the redirect to the
                    // designer happens once, after the whole loop. For example, three selected
                    // plans give three appended lines and one GoBack.
                    if (selectedEPs != null && selectedEPs.Count > 0)
                    {
                        //añadimos
                        foreach (CSimpleEP simpleEp in selectedEPs) 
                        {
                            ActualAddStep_EP(simpleEp.epName, simpleEp.dictName, simpleEp.idReport, false);
                        }

                        //volvemos atrás
                        GoBack();
                    }
                }
                else if (tabIndex == 1)
                {
                    // Macros
                    LPLine line = AddLPStep_Macros1.GetLine();
                    // A macro line is appended as the Macros control builds it, with no further
                    // step, unlike the plan path, which also calls OnEPStepAdded.
                    LPManager.LPLines.Add(line);

                    //volvemos atrás
                    GoBack();

                }
                else if (tabIndex == 2)
                {
                    // SysProc
                    // -------------
                    int? selectedProcessId = AddLPStep_SysProc1.GetSelectedProcessID();
                    // With no process selected nothing happens. Otherwise the selected id and its
                    // system-procedure id (possibly null) decide which parameter page follows.
                    if (selectedProcessId != null)
                    {
                        ActualAddStep_SysProc(selectedProcessId.Value, AddLPStep_SysProc1.GetSystemProcID(selectedProcessId.Value));
                    }
                }
                else if (tabIndex == 3)
                {
                    //ProcControl
                    // --------------
                    ActualAddStep_ProcControl();
                }
            }
            catch (Exception ex)
            {
                // Any exception from adding or redirecting is shown to the user as an alert
                // anchored on the clicked button rather than propagated.
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Returns the tab index the client wrote into the hidden field. For example, "2" gives 2,
        /// while an empty or non-numeric value gives 0, the plans tab.
        /// </summary>
        public int GetTabIndex()
        {
            int tabIndex;
            if (int.TryParse(HiddenFieldTabIndex.Value, out tabIndex))
            {
                return tabIndex;
            }
            else
            {
                return 0;//default
            }

        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        #region ActualAddStep

        /// <summary>
        /// Its signature matches SelectEP's row-command delegate. A single row click adds that plan
        /// and goes straight back. The returned null carries nothing.
        /// </summary>
        private String ActualAddStep_EP(String epName, String dictName, Int32 idReport)
        {
            ActualAddStep_EP(epName, dictName, idReport, true);

            return null;
        }

        /// <summary>
        /// Appends one plan line and notifies LPManager so that forms depending on the plan steps
        /// refresh. goBack lets batch callers defer the redirect.
        /// </summary>
        private void ActualAddStep_EP(String epName, String dictName, Int32 idReport, bool goBack)
        {
            LPManager.LPLines.Add(new LPLineEP(dictName, epName, idReport));

            //update forms
            LPManager.OnEPStepAdded();

            if (goBack)
            {
                //volvemos atrás
                GoBack();
            }
        }

        /// <summary>
        /// Known system-procedure ids each send the user to a dedicated parameter page. All copy
        /// variants share one page, distinguished by ECopyType. A null id, or one not listed, goes
        /// to the generic parameter page for idProcess. Every branch passes this page's return
        /// address so the parameter page can come back here.
        /// </summary>
        private void ActualAddStep_SysProc(int idProcess, int? systemProcId)
        {
            var me = ((AddLPStep)Page);

            //procedimiento de sistema
            if (systemProcId != null)
            {
                if (systemProcId.Value == 2) //importar desde excel
                {
                    HistoryManager.Redirect(LPStepParamsExcel.GetRedirectAddress(Parameters, me.GetRedirectAddressForReturn()), true);
                }
                else if (systemProcId.Value == 4) //copiar lp
                {
                    HistoryManager.Redirect(LPStepParamsCopy.GetRedirectAddress(Parameters, me.GetRedirectAddressForReturn(), ECopyType.LP), true);
                }
                else if (systemProcId.Value == 5) //copiar file
                {
                    HistoryManager.Redirect(LPStepParamsCopy.GetRedirectAddress(Parameters, me.GetRedirectAddressForReturn(), ECopyType.File), true);
                }
                else if (systemProcId.Value == 6) //copiar files-dir
                {
                    HistoryManager.Redirect(LPStepParamsCopy.GetRedirectAddress(Parameters, me.GetRedirectAddressForReturn(), ECopyType.Dir), true);
                }
                else if (systemProcId.Value == 7) //copiar postgresql
                {
                    HistoryManager.Redirect(LPStepParamsCopy.GetRedirectAddress(Parameters, me.GetRedirectAddressForReturn(), ECopyType.Pg), true);
                }
                else if (systemProcId.Value == 8) //enviar email
                {
                    HistoryManager.Redirect(LPStepParamsEmail.GetRedirectAddress(Parameters, me.GetRedirectAddressForReturn()), true);
                }
                else if (systemProcId.Value == 11) //enviar sms
                {
                    HistoryManager.Redirect(LPStepParamsSMS.GetRedirectAddress(Parameters, me.GetRedirectAddressForReturn()), true);
                }
                else if (systemProcId.Value == 12) //convertir encoding
                {
                    HistoryManager.Redirect(LPStepParamsConvert.GetRedirectAddress(Parameters, me.GetRedirectAddressForReturn()), true);
                }
                else if (systemProcId.Value == 14) //convertir excel to pdf
                {
                    HistoryManager.Redirect(LPStepParamsPdf.GetRedirectAddress(Parameters, me.GetRedirectAddressForReturn()), true);
                }
                else if (systemProcId.Value == 18) //crear csv
                {
                    HistoryManager.Redirect(LPStepParamsCsv.GetRedirectAddress(Parameters, me.GetRedirectAddressForReturn()), true);
                }
                else if (systemProcId.Value == 15) //impresión de un excel
                {
                    HistoryManager.Redirect(LPStepParamsPrintExcel.GetRedirectAddress(Parameters, me.GetRedirectAddressForReturn()), true);
                }
                else if (systemProcId.Value == 16) //ftp_file
                {
                    HistoryManager.Redirect(LPStepParamsFtpFile.GetRedirectAddress(Parameters, me.GetRedirectAddressForReturn()), true);
                }
                else if (systemProcId.Value == 17) //download_ftp_file
                {
                    HistoryManager.Redirect(LPStepParamsDownloadFtpFile.GetRedirectAddress(Parameters, me.GetRedirectAddressForReturn()), true);
                }
            }


            //list params
            HistoryManager.Redirect(LPStepParams.GetRedirectAddress(Parameters, me.GetRedirectAddressForReturn(), idProcess));


        }

        /// <summary>
        /// The process-control line is taken ready-made from its child control and appended; the
        /// user then goes straight back.
        /// </summary>
        private void ActualAddStep_ProcControl()
        {
            //añadimos
            LPManager.LPLines.Add(AddLPStep_ProcControl1.GetLine());

            //volvemos atrás
            GoBack();
        }

        #endregion

        /// <summary>
        /// Signals HistoryManager that this page is being left like a cancel, then redirects to the
        /// designer with the same parameters.
        /// </summary>
        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(LPDesigner.GetRedirectAddress(Parameters));

        }

        protected override void OnPreRender(EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // The hidden field's client id is emitted on every render because the client script
            // needs it to read and write the tab index.
            sb.Append("exp_addLPStepManager.HiddenFieldTabIndex_Id = '" + HiddenFieldTabIndex.ClientID + "';\r\n");


            if (!IsPostBack)
            {
                // Only on the first render is the client told which tab is active, and the hidden
                // field initialised to match. Later the client's own value is kept.
                sb.Append(String.Format("exp_addLPStepManager.SetCurrentTabIndex({0});\r\n", TabContainer1.ActiveTabIndex));
                HiddenFieldTabIndex.Value = TabContainer1.ActiveTabIndex.ToString();
            }

            //register startup script
            ScriptManager.RegisterStartupScript(this, typeof(String), "EXP_StartValuesAddLPStep", sb.ToString(), true);

            base.OnPreRender(e);
        }


        #region Properties

        /// <summary>
        /// Only Index and Path carry values from the parameters. StepIndex and Sequence are always
        /// null here.
        /// </summary>
        public Int32? Index
        {
            get
            {
                return Parameters.index;
            }
        }

        public Int32? StepIndex
        {
            get
            {
                return null;
            }
        }

        public Int32? Sequence
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Reading this always throws. The message is the global TagException resource, or an empty
        /// string if that resource is missing.
        /// </summary>
        public Int32? Tag
        {
            get
            {
                string message = string.Empty;
                object messageObj = GetGlobalResourceObject("WebResources", "TagException");
                if (messageObj != null)
                {
                    message = messageObj.ToString();
                }

                throw new Exception(message);
            }
        }

        public String Path
        {
            get
            {
                return Parameters.path;
            }
        }

        /// <summary>
        /// Always throws, with the local IDProcessException resource as message, or an empty one
        /// when it is absent.
        /// </summary>
        public Int32 IDProcess
        {
            get
            {
                string message = string.Empty;
                object messageObj = GetLocalResourceObject("IDProcessException");
                if (messageObj != null)
                {
                    message = messageObj.ToString();
                }

                throw new Exception(message);
            }
        }

        #endregion


        #region IThisPage Members

        /// <summary>
        /// Yields an empty string, not null, when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string title = string.Empty;
            object titleObj = GetLocalResourceObject("MenuTitle");
            if (titleObj != null)
            {
                title = titleObj.ToString();
            }
            return title;
        }

        /// <summary>
        /// Returns the raw resource object, which may be null.
        /// </summary>
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle"); ;
        }

        #endregion
    }
}
