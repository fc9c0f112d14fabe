<%@ Page Title="" Language="C#" MasterPageFile="~/providers/OfficeMaster.master" AutoEventWireup="true" CodeFile="../officeData.aspx.cs" Inherits="OfficeData" MaintainScrollPositionOnPostBack="true" %>

<%@ Register Src="~/Controls/new_OfficeAppointments.ascx" TagName="OfficeAppointments" TagPrefix="uc1" %>
<%@ Register Src="~/Controls/new_OfficeProfile.ascx" TagName="OfficeProfile" TagPrefix="uc2" %>
<%@ Register Src="~/Controls/new_practice.ascx" TagName="OfficeInfo" TagPrefix="uc3" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <uc1:OfficeAppointments ID="officeAppointments" runat="server" Visible="false" />
    <uc2:OfficeProfile ID="officeProfile" runat="server" Visible="false" />
    <uc3:OfficeInfo ID="officeInfo" runat="server" Visible="false" />
</asp:Content>
