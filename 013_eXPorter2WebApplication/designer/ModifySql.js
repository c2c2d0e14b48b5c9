// Modify SQL page: the SQL comes HTML-encoded (as the report XML holds it); the boxes show it decoded
// (the server decodes what is posted back as well).
var exp_modifySql = {
    Decode: function (id) {
        var box = document.getElementById(id);
        if (!box) return;
        var d = document.createElement('textarea');
        d.innerHTML = box.value;
        box.value = d.value;
    },
    OnLoad: function () {
        this.Decode(this.TextBoxSqlOriginal_Id);
        this.Decode(this.TextBoxSqlModified_Id);
    }
};
