// Stand-in for AjaxControlToolkit (not obtainable here): the extenders the web application uses, each giving its target a plain behaviour.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    /// <summary>
    /// Makes the target validator's message show where the validator stands (a validator set to
    /// Display None would show nothing); the validator itself then shows and hides it.
    /// </summary>
    public class ValidatorCalloutExtender : ExtenderControlBase
    {
        protected override string Behaviour()
        {
            BaseValidator v = TargetControl as BaseValidator;
            if (v != null && v.Display == ValidatorDisplay.None)
                v.Display = ValidatorDisplay.Dynamic;
            return null;
        }
    }

    /// <summary>
    /// Shows the popup control over a dimmed page when the target is clicked, or when Show() was
    /// called on the server; the OK and cancel controls hide it, OK then runs OnOkScript.
    /// </summary>
    public class ModalPopupExtender : ExtenderControlBase
    {
        bool? show;

        public string PopupControlID { get; set; }
        public string OkControlID { get; set; }
        public string CancelControlID { get; set; }
        public string OnOkScript { get; set; }

        public void Show() { show = true; }
        public void Hide() { show = false; }

        protected override string Behaviour()
        {
            return string.Format("acts.modal({0},{1},{2},{3},{4},{5},{6});", Js(ClientID), ClientIdOf(PopupControlID),
                Js(TargetControl.ClientID), ClientIdOf(OkControlID), ClientIdOf(CancelControlID), Js(OnOkScript),
                show.HasValue ? (show.Value ? "true" : "false") : "null");
        }
    }

    /// <summary>Asks ConfirmText before the target button's click goes on (a modal popup on the same target asks instead).</summary>
    public class ConfirmButtonExtender : ExtenderControlBase
    {
        public string ConfirmText { get; set; }

        protected override string Behaviour()
        {
            return string.Format("acts.confirm({0},{1});", Js(TargetControl.ClientID), Js(ConfirmText));
        }
    }

    [Flags]
    public enum FilterTypes
    {
        Custom = 1,
        Numbers = 2,
        UppercaseLetters = 4,
        LowercaseLetters = 8
    }

    /// <summary>Lets only the characters of FilterType (Custom: ValidChars) be typed into the target text box.</summary>
    public class FilteredTextBoxExtender : ExtenderControlBase
    {
        public FilterTypes FilterType { get; set; } = FilterTypes.Custom;
        public string ValidChars { get; set; }

        protected override string Behaviour()
        {
            string chars = "";
            if ((FilterType & FilterTypes.Numbers) != 0) chars += "0123456789";
            if ((FilterType & FilterTypes.UppercaseLetters) != 0) chars += "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            if ((FilterType & FilterTypes.LowercaseLetters) != 0) chars += "abcdefghijklmnopqrstuvwxyz";
            if ((FilterType & FilterTypes.Custom) != 0) chars += ValidChars;
            return string.Format("acts.filter({0},{1});", Js(TargetControl.ClientID), Js(chars));
        }
    }

    /// <summary>Searching a list as the user types: the browser's list box already does it, so nothing is added.</summary>
    public class ListSearchExtender : ExtenderControlBase
    {
        protected override string Behaviour() { return null; }
    }

    /// <summary>Animations are decoration only: the target works the same without them, so nothing is added.</summary>
    public class AnimationExtender : ExtenderControlBase
    {
        protected override string Behaviour() { return null; }
    }

    /// <summary>
    /// Shows or hides the target panel: Collapsed on the server, ExpandControlID and
    /// CollapseControlID (or one control naming both, toggling) in the browser.
    /// </summary>
    public class CollapsiblePanelExtender : ExtenderControlBase
    {
        public bool Collapsed
        {
            get { return (bool?)ViewState["Collapsed"] ?? false; }
            set { ViewState["Collapsed"] = value; }
        }
        public string ExpandControlID { get; set; }
        public string CollapseControlID { get; set; }

        protected override string Behaviour()
        {
            return string.Format("acts.collapse({0},{1},{2},{3},{4});", Js(ClientID), Js(TargetControl.ClientID),
                ClientIdOf(ExpandControlID), ClientIdOf(CollapseControlID), Collapsed ? "true" : "false");
        }
    }

    /// <summary>Keeps the target in view where it first stood while the page scrolls; $find(id)._reposition() places it again.</summary>
    public class AlwaysVisibleControlExtender : ExtenderControlBase
    {
        protected override string Behaviour()
        {
            return string.Format("acts.fixed({0},{1});", Js(ClientID), Js(TargetControl.ClientID));
        }
    }
}
