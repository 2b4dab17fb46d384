<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.Types.DeclaredTypeControl" %>
Declared Type <asp:DropDownList ID="cmbTypes" runat="server" /><br />
