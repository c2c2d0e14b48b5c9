// Dashlet details: a level's file can be chosen only when every level above it is filled, and not
// below a level whose file is downloaded (a download ends the levels).
var exp_dashletDetailsManager = {
    downloadLevelIndex: null,
    lastFilledLevelIndex: -1,

    OnBrowseButtonClick: function (levelIndex) {
        var m = exp_dashletDetailsManager;
        if (m.downloadLevelIndex !== null && levelIndex > m.downloadLevelIndex) {
            alert('Level ' + (m.downloadLevelIndex + 1) + ' is a file to download, which ends the levels.');
            return false;
        }
        if (levelIndex > m.lastFilledLevelIndex + 1) {
            alert('Choose the file of level ' + (m.lastFilledLevelIndex + 2) + ' first.');
            return false;
        }
        return true;
    }
};
