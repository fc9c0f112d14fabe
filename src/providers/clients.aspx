<%@ Page Title="" Language="C#" MasterPageFile="~/providers/provider_newlook_fullwidth.master" AutoEventWireup="true" CodeFile="clients.aspx.cs" Inherits="providers_clients" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript">
        var dlg_addclient;
        function add_client_showdialog() {
            __doPostBack('<%= addclient_dlg_uppnl.ClientID %>', 'daialogopen');
            dlg_addclient = $('#' + "<%= addclient_dlg.ClientID %>");
        }
    </script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="client_main_container">
        <div class="left_bar">
            <input type="button" id="btn_addclient" class="btn_addclient ignore" value="" onclick="add_client_showdialog();" runat="server" />
            <span class="filtertitle">Sort by :</span>
            <div class="filter_container">
                <label for="txt_firstname">
                    First Name</label>
                <input type="text" class="filtertxt" id="txt_firstname" runat="server" />
                <label for="txt_lastname">
                    Last Name</label>
                <input type="text" class="filtertxt" id="txt_lastname" runat="server" />
                <label for="txt_petname">
                    Pet Name</label>
                <input type="text" class="filtertxt" id="txt_petname" runat="server" />
                <label for="txt_clientrecnum">
                    Client record number</label>
                <input type="text" class="filtertxt" id="txt_clientrecnum" runat="server" />
                <input type="button" class="btn_filter ignore" id="btn_filter" value="" onserverclick="onclick_btn_filter" runat="server" />
            </div>
        </div>
        <div class="tblcontent">
        <asp:UpdatePanel ID="up_grd_client" runat="server">
            <ContentTemplate>
        
            <asp:GridView ID="grd_client" runat="server" Width="100%" CssClass="grid_clients" AutoGenerateColumns="False">
                <AlternatingRowStyle BackColor="#FBFBFB" />
                <Columns>
                    <asp:BoundField DataField="id" HeaderText="Record Number">
                        <ItemStyle HorizontalAlign="Center" Width="100px" />
                    </asp:BoundField>
                    <asp:BoundField DataField="firstname" HeaderText="First Name">
                        <ItemStyle HorizontalAlign="Left" />
                    </asp:BoundField>
                    <asp:BoundField DataField="lastname" HeaderText="Last Name">
                        <ItemStyle HorizontalAlign="Left" />
                    </asp:BoundField>
                    <asp:BoundField DataField="phone" HeaderText="Phone">
                        <ItemStyle HorizontalAlign="Right" />
                    </asp:BoundField>
                    <asp:BoundField DataField="email" HeaderText="Email">
                        <ItemStyle HorizontalAlign="Right" />
                    </asp:BoundField>
                    <asp:BoundField DataField="petname" HeaderText="Pet Name">
                        <ItemStyle HorizontalAlign="Center" />
                    </asp:BoundField>
                    <asp:BoundField DataField="pettype" HeaderText="Pet Type">
                        <ItemStyle HorizontalAlign="Center" />
                    </asp:BoundField>
                    <asp:BoundField DataField="petbreed" HeaderText="Pet Breed">
                        <ItemStyle HorizontalAlign="Center" />
                    </asp:BoundField>
                    <asp:BoundField DataField="petdob" HeaderText="Pet DOB" DataFormatString="{0:D}">
                        <ItemStyle HorizontalAlign="Right" />
                    </asp:BoundField>
                    <asp:BoundField DataField="staffasigned" HeaderText="Staff Assigned">
                        <ItemStyle HorizontalAlign="Center" />
                    </asp:BoundField>
                </Columns>
                <EmptyDataTemplate>
                <div class="emmptygrddata">
                <h2> No records found.</h2>
                </div>
                </EmptyDataTemplate>
                <SelectedRowStyle BackColor="#ECF7E9" />
            </asp:GridView>
        
        </ContentTemplate>
        </asp:UpdatePanel>
         </div>
    </div>
    <div id="addclient_dlg" style="display: none;" runat="server">
        <asp:UpdatePanel ID="addclient_dlg_uppnl" runat="server">
            <ContentTemplate>
                <div>
                    <div class="ctrl">
                        <label class="lbl">
                            First Name:</label><asp:TextBox ID="txtfirstname" runat="server" CssClass="txt"></asp:TextBox>
                        <asp:RequiredFieldValidator CssClass="valspan" ID="RequiredFieldValidator1" runat="server"
                            ErrorMessage="First name is a required." Text="*" ValidationGroup="addpetValGrp"
                            Display="Dynamic" ControlToValidate="txtfirstname"></asp:RequiredFieldValidator>
                    </div>
                    <div class="ctrl">
                        <label class="lbl">
                            Last Name:</label><asp:TextBox ID="txtlastname" runat="server" CssClass="txt"></asp:TextBox>
                        <asp:RequiredFieldValidator CssClass="valspan" ID="RequiredFieldValidator2" runat="server"
                            ErrorMessage="Last name is a required." Text="*" ValidationGroup="addpetValGrp"
                            Display="Dynamic" ControlToValidate="txtlastname"></asp:RequiredFieldValidator>
                    </div>
                    <div class="ctrl">
                        <label class="lbl">
                            E-mail address:</label><asp:TextBox ID="txtemail" runat="server" CssClass="txt"></asp:TextBox>
                        <asp:RequiredFieldValidator CssClass="valspan" ID="RequiredFieldValidator3" runat="server"
                            ErrorMessage="E-mail is a required." Text="*" ValidationGroup="addpetValGrp"
                            Display="Dynamic" ControlToValidate="txtemail"></asp:RequiredFieldValidator>
                    </div>
                    <div class="ctrl">
                        <label class="lbl">
                            Phone number:</label><asp:TextBox ID="txtphone" runat="server" CssClass="txt"></asp:TextBox>
                        <asp:RequiredFieldValidator CssClass="valspan" ID="RequiredFieldValidator4" runat="server"
                            ErrorMessage="Phone number is a required." Text="*" ValidationGroup="addpetValGrp"
                            Display="Dynamic" ControlToValidate="txtphone"></asp:RequiredFieldValidator>
                    </div>
                    <span class="title">Pet Info</span>
                    <div class="ctrl">
                        <label class="lbl">
                            Pet Name:</label><asp:TextBox ID="txtpetname" runat="server" CssClass="txt"></asp:TextBox>
                        <asp:RequiredFieldValidator CssClass="valspan" ID="RequiredFieldValidator5" runat="server"
                            ErrorMessage="Pet name is a required." Text="*" ValidationGroup="addpetValGrp"
                            Display="Dynamic" ControlToValidate="txtpetname"></asp:RequiredFieldValidator>
                    </div>
                    <div class="ctrl">
                        <label class="lbl">
                            Pet Type:</label>
                        <asp:DropDownList ID="ddl_pettype" runat="server" DataTextField="pettype" DataValueField="id"
                            AutoPostBack="True" Width="165px" OnSelectedIndexChanged="ddl_pettype_SelectedIndexChanged">
                        </asp:DropDownList>
                    </div>
                    <div class="ctrl">
                        <label class="lbl">
                            Date of Birth:</label><asp:TextBox ID="txtdob" runat="server" CssClass="txt"></asp:TextBox>
                        <asp:RequiredFieldValidator CssClass="valspan" ID="RequiredFieldValidator6" runat="server"
                            ErrorMessage="Date of birth is a required." Text="*" ValidationGroup="addpetValGrp"
                            Display="Dynamic" ControlToValidate="txtdob"></asp:RequiredFieldValidator>
                    </div>
                    <div class="ctrl">
                        <label class="lbl">
                            Weight(lbs):</label><asp:TextBox ID="txtweight" runat="server" CssClass="txt"></asp:TextBox>
                        <asp:RequiredFieldValidator CssClass="valspan" ID="RequiredFieldValidator7" runat="server"
                            ErrorMessage="Weight is a required." Text="*" ValidationGroup="addpetValGrp"
                            Display="Dynamic" ControlToValidate="txtweight"></asp:RequiredFieldValidator>
                    </div>
                    <div class="ctrl">
                        <label class="lbl">
                            Gender:</label>
                        <asp:DropDownList ID="ddl_gender" runat="server" CssClass="w150" Width="165px">
                            <asp:ListItem Text="Male" Value="Male"></asp:ListItem>
                            <asp:ListItem Text="Female" Value="Female"></asp:ListItem>
                        </asp:DropDownList>
                    </div>
                    <div class="ctrl">
                        <label class="lbl">
                            Breed:</label>
                        <asp:DropDownList ID="ddl_breed" runat="server" DataTextField="breedname" DataValueField="id"
                            AutoPostBack="True" Width="165px">
                        </asp:DropDownList>
                    </div>
                    <div class="ctrl">
                        <label class="lbl">
                            Immunization:</label><asp:TextBox ID="txtimmu" runat="server" CssClass="txt"></asp:TextBox>
                        <asp:RequiredFieldValidator CssClass="valspan" ID="RequiredFieldValidator8" runat="server"
                            ErrorMessage="Immunization is a required." Text="*" ValidationGroup="addpetValGrp"
                            Display="Dynamic" ControlToValidate="txtimmu"></asp:RequiredFieldValidator>
                    </div>
                    <div class="ctrl note">
                        <label class="lbl">
                            Note:</label><textarea id="txtnote" style="width: 500px;" class="txt" cols="10" rows="5" runat="server"></textarea>
                    </div>
                    <div class="ctrl uploadatt">
                        <asp:ImageButton ID="btn_petphotoupload" runat="server" Text="Save Settings" ImageUrl="~/img/userprofile/btn_upp.jpg"
                            Style="float: left;" OnClick="btn_petphotoupload_Click" />
                        <asp:FileUpload ID="fu_petphotoupload" runat="server" style="display:none;" onchange="alert('you selected the file: '+ this.value)" />
                        <!-- petimagelist -->
                        <asp:ListView ID="petimagelist" runat="server">
                            <LayoutTemplate>
                                <ul class="attachmentlist" runat="server">
                                    <li id="itemPlaceholder" runat="server"></li>
                                </ul>
                            </LayoutTemplate>
                            <ItemTemplate>
                                <li runat="server">
                                    <img src="../attachmenthandler.ashx?id=<%# Container.DataItem %>" class="petphotoup" />
                                    <input type="hidden" value="<%# Container.DataItem %>" />
                                    <a href="#" onclick="deletepetphoto(<%# Container.DataItem %>,this);" class="btnattachmentdel">
                                    </a></li>
                            </ItemTemplate>
                        </asp:ListView>
                    </div>
                    <div class="ctrl uploadatt">
                        <asp:ImageButton ID="btn_petrecordupload" runat="server" Text="Save Settings" ImageUrl="~/img/userprofile/btn_upr.jpg"
                            Style="float: left;" OnClick="btn_petrecordupload_Click" />
                        <asp:ListView ID="petrecodelist" runat="server">
                            <LayoutTemplate>
                                <ul class="attachmentlist" runat="server">
                                    <li id="itemPlaceholder" runat="server"></li>
                                </ul>
                            </LayoutTemplate>
                            <ItemTemplate>
                                <li id="Li1" runat="server"><a href="../attachmenthandler.ashx?id=<%# Container.DataItem %>">
                                    <img src="../img/attachment_32.png" class="petrecordoup" />
                                    <input type="hidden" value="<%# Container.DataItem %>" />
                                </a><a href="#"  onclick="deleterecord(<%# Container.DataItem %>,this);" class="btnattachmentdel">
                                </a></li>
                            </ItemTemplate>
                        </asp:ListView>
                        <asp:FileUpload ID="fu_petrecordupload" runat="server" style="display:none;" />
                    </div>
                    <asp:ValidationSummary ID="ValidationSummary1" runat="server" ValidationGroup="addpetValGrp" CssClass="valsummary" />
                    <div style="clear: both;">
                    </div>
                    <div class="action">
                        <asp:ImageButton ID="btn_save" runat="server" Text="Save Settings" ImageUrl="~/img/userprofile/savebutton.jpg"
                            CommandArgument="clientsaved" Style="float: right;" ValidationGroup="addpetValGrp"
                            OnClick="btn_save_Click" />
                    </div>
                     <div style="clear: both;">
                    </div>
                     <span class="title" id="svrmsg" runat="server"></span>
                </div>
            </ContentTemplate>
            <Triggers>
                <asp:PostBackTrigger ControlID="btn_petphotoupload" />
                <asp:PostBackTrigger ControlID="btn_petrecordupload" />
            </Triggers>
        </asp:UpdatePanel>
    </div>
    <script type="text/javascript">
        
        var dateinputtext1 =  $('#' + "<%= txtdob.ClientID %>");
        function bindcalendertoctrl() {
            dateinputtext1 = $('#' + "<%= txtdob.ClientID %>");
            dateinputtext1.datepicker();
        }

        var button_petphotoupload = $('#' + "<%= btn_petphotoupload.ClientID %>");
        var button_petrecordupload = $('#' + "<%= btn_petrecordupload.ClientID %>");

        function bind_uploadevent() {

            button_petphotoupload = $('#' + "<%= btn_petphotoupload.ClientID %>");
            button_petrecordupload = $('#' + "<%= btn_petrecordupload.ClientID %>");
        }

        function closedialog() {
            if ($('#<%= svrmsg.ClientID %>')[0].innerHTML != "") {
                setTimeout(dlg_addclient.dialog('close'), 1000);
                __doPostBack('<%= up_grd_client.ClientID %>', '');
            }
        }

        $(document).ready(function () {
            bindcalendertoctrl();
        });

    </script>
    <script src="js/css_fix_clientscr.js" type="text/javascript"></script>
    <asp:Label ID="lblerror" runat="server" Text=""></asp:Label>
    <input type="hidden" id="hidf_clientsaved" runat="server" />
</asp:Content>
