/*
 * Column template that adds one Literal with the given ID as the first control of header and item
 * cells; other cell types get nothing. CheckBoxGridView and RadioGridView write their input markup
 * into that literal and find it again by ID or as Controls[0].
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Common;

namespace eXPorter2Controls
{
    public class MyGridViewTemplate : System.Web.UI.Page, ITemplate
    {
        ListItemType templateType;
        string literalID;

        public MyGridViewTemplate(ListItemType templateType, string literalID)
        {
            this.templateType = templateType;
            this.literalID = literalID;
        }

        public void InstantiateIn(System.Web.UI.Control container)
        {
            Literal literal = new Literal();
            literal.ID = this.literalID;

            switch(templateType)
            {
                case ListItemType.Header:
                case ListItemType.Item:
                    container.Controls.AddAt(0, literal);
                    break;
            }
        }
    }
}
