/*
 * Code-behind for the file chooser page: it takes its page and menu titles from the embedded
 * chooser control and builds the addresses other pages redirect to. Both address builders put
 * their query pairs straight after pars.Print(), so they rely on Print returning a query string
 * that already starts with '?'.
 */
using System;

using eXPorter2Logic;
using eXPorter2Logic.scorecards;
using eXPorter2DataRepo.models;
using eXPorter2Logic.fileManager;
using eXPorter2Utils;

namespace eXPorter2WebApplication {
    public partial class ChooseFile : eXPorter2Page<ChooseFileParams>, ICustomIECompatibility {
        protected void Page_Load(object sender, EventArgs e) {
            SetTitle(ChooseFile1.GetPageTitle());
        }

        /// <summary>
        /// returnType is written as the enum's integer value. The FilterOnly variant below uses the
        /// same format and adds filterOnly=1.
        /// </summary>
        public static string GetRedirectAddress(SaveEPParams pars, EFSEntryType returnType, int index, string folder) {
            return String.Format("~/designer/ChooseFile.aspx{0}&returnType={1}&index={2}&folder={3}", pars.Print(), (int)returnType, index, folder);
        }

        public static string GetRedirectAddress_FilterOnly(SaveEPParams pars, EFSEntryType filterType, int index, string folder) {
            return String.Format("~/designer/ChooseFile.aspx{0}&returnType={1}&filterOnly=1&index={2}&folder={3}", pars.Print(), (int)filterType, index, folder);
        }

        public override string GetMenuTitle() {
            return ChooseFile1.GetMenuTitle();
        }
        /// <summary>
        /// Supplies IE=edge as the X-UA-Compatible value required by ICustomIECompatibility.
        /// </summary>
        public string Get_X_UA_Compatible() {
            return "IE=edge";
        }
    }
}
