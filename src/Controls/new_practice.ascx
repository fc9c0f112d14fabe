<%@ Control Language="C#" AutoEventWireup="true" CodeFile="new_practice.ascx.cs" Inherits="Controls_new_practice" %>
<div class="ctrl">
    <label class="lbl">
        Practice Name:</label><asp:TextBox ID="txtname" runat="server" CssClass="txt"></asp:TextBox>
    <asp:RequiredFieldValidator CssClass="valspan" ID="RequiredFieldValidator1" runat="server"
        ErrorMessage="Practice name is a required." Text="*" ValidationGroup="practiceValGrp"
        Display="Dynamic" ControlToValidate="txtname"></asp:RequiredFieldValidator>
</div>
<asp:Button ID="btn_save" runat="server" Text="Save Practice" ValidationGroup="practiceValGrp" OnClick="btn_save_Click" />
<span class="title" id="svrmsg" runat="server"></span>
