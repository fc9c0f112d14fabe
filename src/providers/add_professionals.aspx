<%@ Page Language="C#" MasterPageFile="~/providers/providers_newlook.master" AutoEventWireup="true" CodeFile="add_professionals.aspx.cs" Inherits="providers_add_professionals" Title="" %>
<%@ Register Src="~/Controls/new_OfficeProfile.ascx" TagName="OfficeProfile" TagPrefix="uc9" %>
<asp:Content ID="Content21" ContentPlaceHolderID="head" runat="Server">
 <link href="css/provider_new_preactice.css" rel="stylesheet" media="screen"
        type="text/css" />

  <script src="js/professional_jsscripts.js" type="text/javascript"></script>
</asp:Content>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" Runat="Server">

    <div class="content fourcornerrnd">
        <ul class="wiardmenu fourcornerrnd">
            <li ><a href="signup.aspx"><% if (Session["petlogProvider"] != null){ %>1. Edit Practice<%} else { %> 1. Add New Practice<%} %><span>
              </span></a></li>
              
            </ul>
 
        <div class="mainContentOuter fourcornerrnd">
        
            <uc9:OfficeProfile ID="OfficeProfile1" Type="Create" runat="server" />
              
            </div>
        </div>
    </div>
</asp:Content>
