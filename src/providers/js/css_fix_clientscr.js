// Client script of clients.aspx: the add-client dialog (jQuery UI, kept inside the form),
// its buttons, and the buttons that carry no caption of their own.
$(function () {
    dlg_addclient = $('[id$=addclient_dlg]')
        .dialog({ autoOpen: false, modal: true, width: 720, appendTo: 'form' });
    var prm = Sys.WebForms.PageRequestManager.getInstance();
    var request = '';
    prm.add_beginRequest(function (sender, args) { request = args.get_request().get_body(); });
    prm.add_endRequest(function () {
        bindcalendertoctrl();
        bind_uploadevent();
        bind_dialogbuttons();
        if (request.indexOf('daialogopen') >= 0) dlg_addclient.dialog('open');
        if (request.indexOf('btn_save') >= 0) closedialog();
    });
    bind_dialogbuttons();
    // back from an upload's full postback: the client is still being added
    if ($('.attachmentlist li', dlg_addclient).length && $('[id$=svrmsg]').text() == '') dlg_addclient.dialog('open');
    // HtmlInputButton writes its onclick with unescaped quotes: post back from here instead
    $('.btn_filter').removeAttr('onclick').click(function () { __doPostBack(this.name, ''); }).val('Filter');
    $('.btn_addclient').val('Add client');
});

function bind_dialogbuttons() {
    // Mono's save button posts back from its onclick, then submits the form a second time: let only
    // the form submit, which the page's validators stop while they fail
    $('[id$=btn_save]').removeAttr('onclick').click(function () { Page_ClientValidate('addpetValGrp'); });
    // each upload button opens its hidden file input, and posts the form once a file is chosen
    $.each([[button_petphotoupload, 'fu_petphotoupload'], [button_petrecordupload, 'fu_petrecordupload']], function (i, pair) {
        var input = $('[id$=' + pair[1] + ']');
        pair[0].click(function () {
            if (input.val()) return true;
            input.one('change', function () { pair[0].click(); });
            input.click();
            return false;
        });
    });
}
