using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace eXPorter2WebSetupCA
{
  /// <summary>
  /// Lets the user choose which of the displayable uninstall items run. Unchecked items are
  /// deselected; closing the form without OK keeps the items as they were.
  /// </summary>
  public class CheckForm : Form
  {
    private CRemoveItemsList items;
    private CheckedListBox list = new CheckedListBox();

    public CheckForm(CRemoveItemsList items)
    {
      this.items = items;
      Text = string.Format("Uninstall {0}", items.GetAppName());
      Width = 500;
      Height = 300;
      Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
      list.Dock = DockStyle.Fill;
      list.CheckOnClick = true;
      Controls.Add(list);
      Controls.Add(ok);
      AcceptButton = ok;
    }

    public void DisplayItems()
    {
      var displayable = items.GetDisplayableItems();
      foreach (CRemoveItem item in displayable)
        list.Items.Add(item.Print(), item.selected);

      if (ShowDialog(new WindowWrapper(Process.GetCurrentProcess().MainWindowHandle)) == DialogResult.OK)
      {
        for (int i = 0; i < displayable.Count; i++)
          displayable[i].selected = list.GetItemChecked(i);
      }
    }
  }
}
