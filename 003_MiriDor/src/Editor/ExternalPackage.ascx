<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.ExternalPackage" %>
<h3>External Package</h3>
Reference <asp:TextBox ID="txtRef" runat="server" /><br />
Attribute Name <asp:TextBox ID="txtName" runat="server" /><br />
Attribute Value <asp:TextBox ID="txtValue" runat="server" /><br />
