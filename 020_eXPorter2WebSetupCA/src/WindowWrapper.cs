/*
 * Wraps a raw window handle as an IWin32Window so it can serve where Windows Forms expects an
 * owner window.
 */
using System;
using System.Windows.Forms;

namespace eXPorter2WebSetupCA
{
  public class WindowWrapper : IWin32Window
  {
    private IntPtr _hwnd;
    public WindowWrapper(IntPtr handle)
    {    
      _hwnd = handle;    
    }    

    #region IWin32Window Members

    public IntPtr Handle
    {
      get { return _hwnd; }
    }

    #endregion
  }
}
