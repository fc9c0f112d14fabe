<%@ Page Language="C#" MasterPageFile="~/providers/provider_newlook_fullwidth.master" AutoEventWireup="true" CodeFile="add_appointments.aspx.cs" Inherits="add_appointments" Title="" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Src="~/Controls/new_OfficeAppointments.ascx" TagName="new_OfficeAppointments" TagPrefix="uc1" %>
 <asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">

 <script src="js/provider_new_appointment.js" type="text/javascript"></script>
</asp:Content>


<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" Runat="Server">
    <uc1:new_OfficeAppointments ID="officeAppointments" runat="server" Visible="true" />
</asp:Content>
