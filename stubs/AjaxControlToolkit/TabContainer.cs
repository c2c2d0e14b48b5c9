// Stand-in for AjaxControlToolkit (not obtainable here): tab container and tab panels as plain HTML with a little script.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    /// <summary>
    /// Shows a header per visible TabPanel and the active panel's content; clicking a header
    /// switches panels in the browser and posts the index back in a hidden field, so
    /// ActiveTabIndex is kept across postbacks and ActiveTabChanged is raised when it changed
    /// (at once with AutoPostBack).
    /// </summary>
    [ParseChildren(false), PersistChildren(true)]
    public class TabContainer : WebControl, IPostBackDataHandler
    {
        string postBack = "";

        public event EventHandler ActiveTabChanged;

        public bool AutoPostBack
        {
            get { return (bool?)ViewState["AutoPostBack"] ?? false; }
            set { ViewState["AutoPostBack"] = value; }
        }

        public int ActiveTabIndex
        {
            get { return (int?)ViewState["ActiveTabIndex"] ?? 0; }
            set { ViewState["ActiveTabIndex"] = value; }
        }

        public TabPanel ActiveTab
        {
            get
            {
                List<TabPanel> tabs = Tabs;
                return ActiveTabIndex >= 0 && ActiveTabIndex < tabs.Count ? tabs[ActiveTabIndex] : null;
            }
            set { ActiveTabIndex = Tabs.IndexOf(value); }
        }

        public List<TabPanel> Tabs
        {
            get { return Controls.OfType<TabPanel>().ToList(); }
        }

        /// <summary>The tab shown: the active one, or the first visible one where that is hidden.</summary>
        internal int ShownIndex
        {
            get
            {
                List<TabPanel> tabs = Tabs;
                int i = ActiveTabIndex;
                return i >= 0 && i < tabs.Count && tabs[i].Visible ? i : tabs.FindIndex(t => t.Visible);
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            ExtenderControlBase.RegisterLib(this);
            postBack = AutoPostBack ? Page.ClientScript.GetPostBackEventReference(this, "") : "";
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            List<TabPanel> tabs = Tabs;
            int shown = ShownIndex;
            writer.Write("<div>");
            for (int i = 0; i < tabs.Count; i++)
            {
                if (!tabs[i].Visible)
                    continue;
                writer.Write("<span data-tabof=\"{0}\" data-tab=\"{1}\" style=\"display:inline-block;padding:2px 8px;margin-right:2px;border:1px solid #999;cursor:pointer;font-weight:{2};background:{3}\" onclick=\"{4}\">{5}</span>",
                    ClientID, i, i == shown ? "bold" : "normal", i == shown ? "#fff" : "#ddd",
                    HttpUtility.HtmlAttributeEncode("acts.tab('" + ClientID + "'," + i + ");" + postBack),
                    HttpUtility.HtmlEncode(tabs[i].HeaderText));
            }
            writer.Write("</div><input type=\"hidden\" name=\"{0}\" id=\"{1}_ActiveTabIndex\" value=\"{2}\" />", UniqueID, ClientID, shown);
            writer.Write("<div style=\"border:1px solid #999;padding:4px\">");
            RenderChildren(writer);
            writer.Write("</div>");
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            int i;
            if (!int.TryParse(postCollection[postDataKey], out i) || i == ActiveTabIndex)
                return false;
            ActiveTabIndex = i;
            return true;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            if (ActiveTabChanged != null)
                ActiveTabChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>One tab: its header text and its content (ContentTemplate, whose controls are the page's own fields).</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class TabPanel : WebControl
    {
        public string HeaderText
        {
            get { return (string)ViewState["HeaderText"] ?? ""; }
            set { ViewState["HeaderText"] = value; }
        }

        [Browsable(false), PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(TabPanel)), TemplateInstance(TemplateInstance.Single)]
        public ITemplate ContentTemplate { get; set; }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void OnInit(EventArgs e)
        {
            if (ContentTemplate != null)
                ContentTemplate.InstantiateIn(this);
            base.OnInit(e);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            TabContainer c = Parent as TabContainer;
            if (c == null)
                return;
            int i = c.Tabs.IndexOf(this);
            writer.AddAttribute("data-tabof", c.ClientID);
            writer.AddAttribute("data-tab", i.ToString());
            if (i != c.ShownIndex)
                writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
        }
    }
}
