<%@ Control Language="C#" AutoEventWireup="true" CodeFile="new_OfficeProfile.ascx.cs" Inherits="Controls_new_OfficeProfile" %>
<div class="ctrl">
    <label class="lbl">
        First Name:</label><asp:TextBox ID="txtfirstname" runat="server" CssClass="txt"></asp:TextBox>
</div>
<div class="ctrl">
    <label class="lbl">
        Last Name:</label><asp:TextBox ID="txtlastname" runat="server" CssClass="txt"></asp:TextBox>
</div>
<asp:Button ID="btn_add" runat="server" Text="Add Professional" OnClick="btn_add_Click" />
<asp:GridView ID="grd_professionals" runat="server" AutoGenerateColumns="False">
    <Columns>
        <asp:BoundField DataField="firstname" HeaderText="First Name" />
        <asp:BoundField DataField="lastname" HeaderText="Last Name" />
    </Columns>
</asp:GridView>
