<%@ Control Language="C#" AutoEventWireup="true" CodeFile="new_OfficeAppointments.ascx.cs" Inherits="Controls_new_OfficeAppointments" %>
<div class="ctrl">
    <label class="lbl">
        Professional:</label>
    <asp:DropDownList ID="ddl_professional" runat="server" DataTextField="name" DataValueField="id"
        AutoPostBack="True" OnSelectedIndexChanged="ddl_professional_SelectedIndexChanged">
    </asp:DropDownList>
</div>
<div class="ctrl">
    <label class="lbl">
        Day (mm/dd/yyyy):</label><asp:TextBox ID="txtday" runat="server" CssClass="txt"></asp:TextBox>
    <label class="lbl">
        From (hh:mm):</label><asp:TextBox ID="txtstart" runat="server" CssClass="txt"></asp:TextBox>
    <label class="lbl">
        To (hh:mm):</label><asp:TextBox ID="txtfinish" runat="server" CssClass="txt"></asp:TextBox>
</div>
<asp:Button ID="btn_add" runat="server" Text="Open Appointment" OnClick="btn_add_Click" />
<asp:GridView ID="grd_appointments" runat="server" AutoGenerateColumns="False">
    <Columns>
        <asp:BoundField DataField="start" HeaderText="From" />
        <asp:BoundField DataField="finish" HeaderText="To" />
        <asp:CheckBoxField DataField="locked" HeaderText="Booked" />
    </Columns>
</asp:GridView>
