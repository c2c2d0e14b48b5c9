// Progress overlay drawn over a panel while a request runs (without the overlay extender): ShowHideProgress
// shows PanelOverlay over PanelPreview, or hides it.
function EXP_ArtificialFlanManager() {
    this.PanelOverlay_Id = null;
    this.PanelPreview_Id = null;
    this.IsInPopup = false;
}
EXP_ArtificialFlanManager.prototype.ShowHideProgress = function (show) {
    var overlay = document.getElementById(this.PanelOverlay_Id), panel = document.getElementById(this.PanelPreview_Id);
    if (!overlay) return;
    if (show && panel) {
        overlay.style.position = 'absolute';
        overlay.style.left = panel.offsetLeft + 'px';
        overlay.style.top = panel.offsetTop + 'px';
        overlay.style.width = panel.offsetWidth + 'px';
        overlay.style.height = panel.offsetHeight + 'px';
    }
    overlay.style.display = show ? 'block' : 'none';
};
var exp_artificialFlanManager = new EXP_ArtificialFlanManager();
