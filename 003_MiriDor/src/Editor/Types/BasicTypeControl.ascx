<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.Types.BasicTypeControl" %>
Basic Type <asp:DropDownList ID="cmbBasicType" runat="server" /><br />
