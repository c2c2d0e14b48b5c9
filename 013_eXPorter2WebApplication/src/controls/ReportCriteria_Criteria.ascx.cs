/*
 * Hosts a basic and an advanced criteria editor and shows one of them, switching when a child
 * calls the delegate it was given. SelectedIndex reads and writes whichever child is visible. Each
 * switch carries the current index over to the newly shown view and then rebinds. Apply copies the
 * advanced manager's criteria into the report criteria manager.
 */
using System;

using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication.controls
{
    public partial class ReportCriteria_Criteria : eControl
    {
        #region Page Event Handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            ResourceHelper.AddLocalizedJavascript(this.Page, "~/controls/ReportCriteria_Criteria.js");

            // The delegates are set on every load so that each child can ask this control to
            // switch to the other view.
            this.CriteriaBasic1.setAdvViewDelegate = SetAdvView;
            this.CriteriaAdv1.setBasicViewDelegate = SetBasicView;

            // Criteria with levels force the advanced view on every load, postbacks included.
            if (this.CriteriaAdv1.CriteriaHaveLevels())
            {
                SetAdvView();
            }

            if (IsPostBack)
            {
                if (this.CriteriaBasic1.Visible)
                {
                    SelectedIndex = CriteriaBasic1.SelectedIndex;
                }
                else if (this.CriteriaAdv1.Visible)
                {
                    SelectedIndex = CriteriaAdv1.SelectedIndex;
                }
            }
            else
            {
                Translate();
            }
        }
        #endregion

        #region Translate
        private void Translate()
        {
        }
        #endregion

        #region Data fill/update
        /// <summary>
        /// Byndea el grid al origen de datos
        /// </summary>
        public void MyDataBind(int? selectedIndex)
        {
            // Only the basic view is bound here; when the advanced view is shown, this call binds
            // nothing.
            if (this.CriteriaBasic1.Visible)
            {
                this.CriteriaBasic1.MyDataBind(selectedIndex);
            }
        }
        #endregion

        #region Post-writeBack
        public void OnPostBack()
        {
            if (this.CriteriaBasic1.Visible)
            {
                this.CriteriaBasic1.OnPostBack();
            }
            else
            {
                this.CriteriaAdv1.OnPostBack();
            }
        }
        #endregion

        #region Local logic
        private void SetBasicView()
        {
            // The index is read before visibility changes, because SelectedIndex follows the
            // visible child; reading it afterwards would return the other child's value.
            int? index = this.SelectedIndex;
            this.CriteriaBasic1.Visible = true;
            this.CriteriaAdv1.Visible = false;

            SelectedIndex = index;
            MyDataBind(index);
        }

        private void SetAdvView()
        {
            int? index = this.SelectedIndex;
            this.CriteriaBasic1.Visible = false;
            this.CriteriaAdv1.Visible = true;

            SelectedIndex = index;
            MyDataBind(index);
        }
        #endregion

        #region Properties
        public bool IsAdvancedView
        {
            get { return this.CriteriaAdv1.Visible; }
            set
            {
                this.CriteriaBasic1.Visible = !value;
                this.CriteriaAdv1.Visible = value;
            }
        }

        /// <summary>
        /// Gives null when neither child is visible, and the setter then does nothing.
        /// </summary>
        public int? SelectedIndex
        {
            get
            {
                if (this.CriteriaBasic1.Visible)
                {
                    return this.CriteriaBasic1.SelectedIndex;
                }
                else if (this.CriteriaAdv1.Visible)
                {
                    return this.CriteriaAdv1.SelectedIndex;
                }
                return null;
            }
            set
            {
                if (this.CriteriaBasic1.Visible)
                {
                    this.CriteriaBasic1.SelectedIndex = value;
                }
                else if (this.CriteriaAdv1.Visible)
                {
                    this.CriteriaAdv1.SelectedIndex = value;
                }
            }
        }
        #endregion

        #region API
        public void Apply()
        {
            // The criteria are always taken from the advanced manager, whichever view is shown.
            ReportCriteriaManager.Criterias = ReportCriteria_AdvManager.Criterias;
        }
        #endregion
    }
}
