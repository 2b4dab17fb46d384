<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.PackageList" %>
<asp:DropDownList ID="cmbIDs" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbIDs_SelectedIndexChanged" />
