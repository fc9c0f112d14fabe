<%@ Page Title="" Language="C#" MasterPageFile="~/providers/providers_newlook.master" AutoEventWireup="true" CodeFile="signup.aspx.cs" Inherits="providers_signup" %>

<%@ Register Src="~/Controls/new_practice.ascx" TagName="new_practice" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
    <script src="js/signup_jsscripts.js" type="text/javascript"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div class="content fourcornerrnd">
        <ul class="wiardmenu fourcornerrnd">
            <li class="selected"><a href="signup.aspx"> 
            <% if (Session["petlogProvider"] != null) { Response.Write("1. Edit Practice"); } else { Response.Write(" 1. Add New Practice"); } %>
            </a></li>
            <li><a href='<% if (Session["petlogProvider"] != null) { Response.Write("add_professionals.aspx"); } else { Response.Write("#"); } %>'>2. Add Professionals to Practice </a></li>
            <li><a href="#">3. Open New Appoinments to Pet Owners </a></li>
        </ul>
        <div>
            <div class="container fourcornerrnd">
                <uc1:new_practice ID="new_practice1" runat="server" />
            </div>
        </div>
    </div>
</asp:Content>
