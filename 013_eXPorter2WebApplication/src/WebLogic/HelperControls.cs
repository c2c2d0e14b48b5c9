/*
 * Switches a Web Forms button between its enabled and disabled look. Each method sets Enabled
 * together with the matching CSS class and the same 22 pixel height, so the button keeps its size
 * in both states.
 */
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication.WebLogic {

    public class HelperControls {

        private const string BUTTON_DISABLED_CSS_CLASS = "ButtonDisabled";
        private const string BUTTON_ENABLED_CSS_CLASS = "Button";

        public static void DisableButton(Button btn) {
            btn.Enabled = false;
            btn.CssClass = BUTTON_DISABLED_CSS_CLASS;
            btn.Height = 22;
        }

        public static void EnableButton(Button btn) {
            btn.Enabled = true;
            btn.CssClass = BUTTON_ENABLED_CSS_CLASS;
            btn.Height = 22;
        }

    }

}
