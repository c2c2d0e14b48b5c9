/*
 * Hosts the FTP-download step editor for a process design and forwards every ILPStepProc property
 * to its LPStepParamsDownloadFtpFile1 control. Callers reach the page through GetRedirectAddress,
 * which carries the designer parameters plus a back value. GetRedirectAddressForReturn rebuilds
 * the address from the page's current Parameters so that the same back value goes with it.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Flan;
using Flan.Controls;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Logic.fileManager;
using eXPorter2Utils;
using eXPorter2Configuration;
using System.Web;

namespace eXPorter2WebApplication
{
    public class LPStepParamsDownloadFtpFile : eXPorter2Page<LPStepParamsDownloadFtpFileParams>, ILPStepProc
    {
        #region CONTROLS

        protected LPStepParamsDownloadFtpFileCtrl LPStepParamsDownloadFtpFile1;

        #endregion
        #region EVENTS

        #region Page Load

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(this.LPStepParamsDownloadFtpFile1.GetPageTitle());
        }

        #endregion

        #endregion
        #region METHODS

        /// <summary>
        /// back is URL-encoded before it goes into the extra parameter string, so a back value
        /// holding &amp; or = stays one parameter. For example, "a&amp;b" is sent as "a%26b".
        /// </summary>
        public static string GetRedirectAddress(LPDesignerParams pars, string back)
        {
            back = HttpUtility.UrlEncode(back);
            return "~/lpDesigner/LPStepParamsDownloadFtpFile.aspx" + pars.Print(string.Format("back={0}", back));
        }

        #endregion

        #region INTERFASE

        /// <summary>
        /// Only index goes into the address; sequence and tag are not used. back is encoded again
        /// here because Parameters.back holds it in decoded form.
        /// </summary>
        public string GetRedirectAddressForReturn(int sequence, int index, int tag)
        {
            return "~/lpDesigner/LPStepParamsDownloadFtpFile.aspx" + Parameters.Print(string.Format("index={0}&back={1}", index, HttpUtility.UrlEncode(Parameters.back)));
        }

        /// <summary>
        /// Each property reads through to the control at the moment it is called, so the values
        /// reflect the control's state.
        /// </summary>
        public string Path { get { return LPStepParamsDownloadFtpFile1.Path; } }
        public int? Index { get { return LPStepParamsDownloadFtpFile1.Index; } }
        public int? StepIndex { get { return LPStepParamsDownloadFtpFile1.StepIndex; } }
        public int? Sequence { get { return LPStepParamsDownloadFtpFile1.Sequence; } }
        public int? Tag { get { return LPStepParamsDownloadFtpFile1.Tag; } }
        public int IDProcess { get { return LPStepParamsDownloadFtpFile1.IDProcess; } }
        #endregion

        #region METHODS
        public override string GetMenuTitle()
        {
            return LPStepParamsDownloadFtpFile1.GetMenuTitle();
        }
        #endregion
    }
}
