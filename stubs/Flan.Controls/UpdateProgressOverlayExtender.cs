// Stand-in for Flan.Controls (not obtainable here): lays the target UpdateProgress over a control while a partial postback runs.
using System;
using System.Web;
using System.Web.UI;

namespace Flan.Controls
{
    /// <summary>
    /// While a partial postback runs, the target UpdateProgress (which shows and hides itself) is
    /// placed over ControlToOverlayID, or over the whole window where none is named, with
    /// CssClass if given. Without a ScriptManager there are no partial postbacks: nothing to do.
    /// </summary>
    public class UpdateProgressOverlayExtender : Control
    {
        public string TargetControlID { get; set; }
        public string ControlToOverlayID { get; set; }
        public string CssClass { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Control progress = FindNear(TargetControlID), over = FindNear(ControlToOverlayID);
            if (ScriptManager.GetCurrent(Page) == null)
                return;
            if (progress == null)
                throw new InvalidOperationException(string.Format("The TargetControlID '{0}' of '{1}' names no control.", TargetControlID, ID));
            ScriptManager.RegisterClientScriptBlock(this, typeof(UpdateProgressOverlayExtender), "flanOverlay", Lib, true);
            ScriptManager.RegisterStartupScript(this, typeof(UpdateProgressOverlayExtender), UniqueID,
                string.Format("flanOverlay({0},{1},{2});", Js(progress.ClientID), Js(over == null ? "" : over.ClientID), Js(CssClass)), true);
        }

        Control FindNear(string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;
            for (Control nc = NamingContainer; nc != null; nc = nc.NamingContainer)
            {
                Control c = nc.FindControl(id);
                if (c != null)
                    return c;
            }
            return null;
        }

        static string Js(string s)
        {
            return HttpUtility.JavaScriptStringEncode(s ?? "", true);
        }

        // One beginRequest handler places every registered progress element; repeated calls after
        // partial postbacks only update the list.
        const string Lib = @"
window.flanOverlay = window.flanOverlay || function (progressId, overId, css) {
  var f = window.flanOverlay;
  if (!f.all) {
    f.all = {};
    Sys.WebForms.PageRequestManager.getInstance().add_beginRequest(function () {
      for (var id in f.all) {
        var p = document.getElementById(id), o = f.all[id][0] ? document.getElementById(f.all[id][0]) : null;
        if (!p) continue;
        var s = p.style, r = o ? o.getBoundingClientRect() : null;
        s.position = 'fixed'; s.zIndex = 10000;
        s.left = r ? r.left + 'px' : '0'; s.top = r ? r.top + 'px' : '0';
        s.width = r ? r.width + 'px' : '100%'; s.height = r ? r.height + 'px' : '100%';
        if (f.all[id][1]) p.className = f.all[id][1];
      }
    });
  }
  f.all[progressId] = [overId, css];
};
";
    }
}
