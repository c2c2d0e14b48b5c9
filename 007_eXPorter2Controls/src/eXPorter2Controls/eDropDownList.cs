using System.Web.UI.WebControls;
using System;

namespace eXPorter2Controls
{
    /// <summary>
    /// Dropdown whose SelectedIndex, SelectedItem and SelectedValue ignore an optional empty first
    /// entry.
    /// </summary>
    public class eDropDownList : DropDownList
    {
        string emptyItemText_ = null, emptyItemValue_ = null;

        public eDropDownList()
            : base()
        {
            this.DataBound += new EventHandler(eDropDownList_DataBound);
        }

        void eDropDownList_DataBound(object sender, EventArgs e)
        {
            // The empty entry is added only when both text and value are set, and it is inserted
            // after each data bind, since binding replaces the item list.
            if(emptyItemText_ != null && emptyItemValue_ != null)
            {
                Items.Insert(0, new ListItem(emptyItemText_, emptyItemValue_));
                // Goes through the shifted property: base index - 1 + 1 keeps the same data item
                // selected, since the insert already moved it down one.
                SelectedIndex = base.SelectedIndex - 1;
            }
        }

        public string EmptyItemText
        {
            get { return this.emptyItemText_; }
            set
            {
                this.emptyItemText_ = value;
            }
        }

        public string EmptyItemValue
        {
            get { return this.emptyItemValue_; }
            set
            {
                this.emptyItemValue_ = value;
            }
        }

        public new int SelectedIndex
        {
            get
            {
                // Shifted by one for the empty entry: base index 0 gives -1, and a base index of
                // -1 gives -2. The shift applies only when an empty entry is configured.
                return base.SelectedIndex - (emptyItemText_ != null && emptyItemValue_ != null ? 1 : 0);
            }
            set
            {
                base.SelectedIndex = value + (emptyItemText_ != null && emptyItemValue_ != null ? 1 : 0);
            }
        }

        public new ListItem SelectedItem
        {
            get
            {
                // Index 0, the empty entry, counts as no selection.
                if(base.SelectedIndex < (emptyItemText_ != null && emptyItemValue_ != null ? 1 : 0))
                {
                    return null;
                }

                return base.SelectedItem;
            }
        }

        public new String SelectedValue
        {
            get
            {
                if(base.SelectedIndex >= (emptyItemText_ != null && emptyItemValue_ != null ? 1 : 0))
                {
                    return base.SelectedValue;
                }
                return null;
            }
            set
            {
                base.SelectedValue = value;
            }
        }
    }
}
