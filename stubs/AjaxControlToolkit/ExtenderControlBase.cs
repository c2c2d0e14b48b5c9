// Stand-in for AjaxControlToolkit (not obtainable here): base of the extenders and their shared client script.
using System;
using System.Web;
using System.Web.UI;

namespace AjaxControlToolkit
{
    /// <summary>
    /// An extender names the control it extends (TargetControlID) and gives it its behaviour with
    /// a startup script; it renders no markup of its own. Disabled, it does nothing.
    /// </summary>
    public abstract class ExtenderControlBase : Control
    {
        public string TargetControlID
        {
            get { return (string)ViewState["TargetControlID"] ?? ""; }
            set { ViewState["TargetControlID"] = value; }
        }

        public bool Enabled
        {
            get { return (bool?)ViewState["Enabled"] ?? true; }
            set { ViewState["Enabled"] = value; }
        }

        /// <summary>The extended control; an extender whose target is missing is a page fault.</summary>
        protected Control TargetControl
        {
            get
            {
                Control c = FindNear(TargetControlID);
                if (c == null)
                    throw new InvalidOperationException(string.Format("The TargetControlID '{0}' of '{1}' names no control.", TargetControlID, ID));
                return c;
            }
        }

        /// <summary>Readies the target and returns the script of its behaviour, or null where it needs none.</summary>
        protected abstract string Behaviour();

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (!Enabled)
                return;
            string script = Behaviour();
            if (script != null)
                Startup(this, script);
        }

        /// <summary>Finds a control by ID in this control's naming container, then in the ones around it.</summary>
        protected Control FindNear(string id)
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

        /// <summary>The client ID of the control named by id, as a JavaScript string ('' when none).</summary>
        protected string ClientIdOf(string id)
        {
            Control c = FindNear(id);
            return Js(c == null ? "" : c.ClientID);
        }

        internal static string Js(string s)
        {
            return HttpUtility.JavaScriptStringEncode(s ?? "", true);
        }

        internal static void RegisterLib(Control c)
        {
            if (ScriptManager.GetCurrent(c.Page) != null)
                ScriptManager.RegisterClientScriptBlock(c, typeof(ExtenderControlBase), "acts", Lib, true);
            else
                c.Page.ClientScript.RegisterClientScriptBlock(typeof(ExtenderControlBase), "acts", Lib, true);
        }

        internal static void Startup(Control c, string script)
        {
            RegisterLib(c);
            if (ScriptManager.GetCurrent(c.Page) != null)
                ScriptManager.RegisterStartupScript(c, c.GetType(), c.UniqueID, script, true);
            else
                c.Page.ClientScript.RegisterStartupScript(c.GetType(), c.UniqueID, script, true);
        }

        // The client side. Each call is safe to repeat after a partial postback: an element already
        // set up is marked _acts. Objects given to add() are found by $find(id) where ASP.NET AJAX runs.
        const string Lib = @"
window.acts = window.acts || {
  el: function (id) { return id ? document.getElementById(id) : null; },
  add: function (id, o) {
    o.get_id = function () { return id; };
    o.dispose = function () { };
    // entered in the application's component list directly: addComponent (debug script) takes only Sys.Component objects
    if (window.Sys && Sys.Application && Sys.Application._components) Sys.Application._components[id] = o;
    return o;
  },
  modal: function (id, popupId, targetId, okId, cancelId, onOk, show) {
    var p = acts.el(popupId);
    if (!p) return;
    var bg = acts.el(id + '_bg');
    if (!bg) {
      bg = document.createElement('div');
      bg.id = id + '_bg';
      bg.style.cssText = 'position:fixed;left:0;top:0;width:100%;height:100%;background:#000;opacity:0.4;z-index:10000;display:none';
      document.body.appendChild(bg);
    }
    var o = acts.add(id, {
      show: function () {
        var s = p.style, d = document.documentElement;
        bg.style.display = 'block';
        s.display = 'block'; s.visibility = 'visible'; s.position = 'fixed'; s.zIndex = 10001;
        s.left = Math.max(0, (d.clientWidth - p.offsetWidth) / 2) + 'px';
        s.top = Math.max(0, (d.clientHeight - p.offsetHeight) / 2) + 'px';
      },
      hide: function () { bg.style.display = 'none'; p.style.display = 'none'; }
    });
    // added beside the control's own onclick, as the toolkit does; it shows or hides the latest call's popup
    var on = function (cid, f) { var c = acts.el(cid); if (!c) return; if (!c._actsModal) c.addEventListener('click', function (e) { e.preventDefault(); c._actsModal(); }); c._actsModal = f; };
    on(targetId, o.show);
    on(cancelId, o.hide);
    on(okId, function () { o.hide(); if (onOk) new Function(onOk)(); });
    if (show) o.show(); else if (show === false || !p._acts) o.hide();
    p._acts = 1;
  },
  collapse: function (id, panelId, expandId, collapseId, collapsed) {
    var p = acts.el(panelId);
    if (!p) return;
    var o = acts.add(id, {
      expand: function () { p.style.display = ''; return false; },
      collapse: function () { p.style.display = 'none'; return false; },
      toggle: function () { return p.style.display == 'none' ? o.expand() : o.collapse(); }
    });
    var e = acts.el(expandId), c = acts.el(collapseId);
    if (e && e == c) e.onclick = o.toggle;
    else { if (e) e.onclick = o.expand; if (c) c.onclick = o.collapse; }
    if (!p._acts) { if (collapsed) o.collapse(); else o.expand(); }
    p._acts = 1;
  },
  fixed: function (id, targetId) {
    var t = acts.el(targetId);
    if (!t) return;
    acts.add(id, {
      _reposition: function () {
        var r = t.getBoundingClientRect(), d = document.documentElement;
        t.style.position = 'fixed';
        t.style.left = Math.max(0, Math.min(r.left, d.clientWidth - t.offsetWidth)) + 'px';
        t.style.top = Math.max(0, Math.min(r.top, d.clientHeight - t.offsetHeight)) + 'px';
      }
    })._reposition();
  },
  confirm: function (targetId, text) {
    var t = acts.el(targetId);
    if (!t || t._acts) return;
    t._acts = 1;
    var f = t.onclick;
    // where a popup shows on the same click, the popup asks instead (the toolkit's DisplayModalPopupID)
    t.onclick = function (e) { if (!t._actsModal && !window.confirm(text)) return false; return f ? f.call(this, e) : true; };
  },
  filter: function (targetId, chars) {
    var t = acts.el(targetId);
    if (!t) return;
    t.onkeypress = function (e) {
      e = e || window.event;
      var k = e.charCode || e.keyCode;
      return k < 32 || e.ctrlKey || e.altKey || chars.indexOf(String.fromCharCode(k)) >= 0;
    };
  },
  tab: function (cid, i) {
    acts.el(cid + '_ActiveTabIndex').value = i;
    var els = document.querySelectorAll('[data-tabof=""' + cid + '""]');
    for (var k = 0; k < els.length; k++) {
      var on = els[k].getAttribute('data-tab') == i;
      if (els[k].tagName == 'SPAN') { els[k].style.fontWeight = on ? 'bold' : 'normal'; els[k].style.background = on ? '#fff' : '#ddd'; }
      else els[k].style.display = on ? '' : 'none';
    }
  }
};
";
    }
}
