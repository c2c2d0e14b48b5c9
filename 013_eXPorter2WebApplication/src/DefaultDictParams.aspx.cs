using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    public partial class DefaultDictParams : EPDesignerParams
    {
    }
}
