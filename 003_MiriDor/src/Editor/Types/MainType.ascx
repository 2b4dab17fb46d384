<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.Types.MainType" %>
Data Type <asp:DropDownList ID="cmbTypes" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbTypes_SelectedIndexChanged" /><br />
<asp:PlaceHolder ID="placeType" runat="server" />
